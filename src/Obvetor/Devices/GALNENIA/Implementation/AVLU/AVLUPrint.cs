/*
 * Sends a text with its title, body and priority to the printer of an AVLU terminal. It builds a
 * TextDataRequest aimed at PRINTER, serializes it to XML and passes it to the parent AVLU device.
 * Its shape matches the display text sender; only the destination differs.
 */
using System;
using System.Xml.Serialization;

using Obvetor.Devices.Abstract;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.AVLUniversal.XsdModel.Navi;
using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.XACCv3.Frames;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
	public class AVLUPrint : AbstractPrint
	{
		#region Constructors and Destructor

		public AVLUPrint(IDevice parentDevice)
		{
			this.ParentDevice = parentDevice;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Sent as Dev_ext_id. It is null until DeviceExtId is set and is copied by Clone.
		/// </summary>
		private String deviceExtId;

		#endregion

		#region Public Properties

		public String DeviceExtId
		{
			get { return deviceExtId; }
			set { deviceExtId = value; }
		}

		#endregion

		#region Method to override

		/// <summary>
		/// Returns -1 when printData, the parent or the parent's Id is missing. Otherwise it
		/// returns the value from MakeRequest.
		/// </summary>
		public override long SendPrint(ITextPrintData printData)
		{
			if (printData != null && ParentDevice != null && ParentDevice.Id.HasValue)
			{
				var requestTextData = new TextDataRequest();
				requestTextData.Dev_swd_id = ParentDevice.Id.Value.ToString();
				requestTextData.Dev_ext_id = deviceExtId;
				// The request time is the text's own TextTime, not the business time used for
				// navigation requests.
				requestTextData.RequestTime = printData.TextTime;
				requestTextData.TextDestination = TextDestinationType.PRINTER;
				// A missing priority is sent as Medium, while an unknown priority value throws in
				// ConvertTextPriority.
				requestTextData.TextPriority = printData.TextPriority.HasValue ? ConvertTextPriority(printData.TextPriority.Value) : TextPriorityType.MEDIUM;
				requestTextData.TextTitle = printData.TextTitle;
				requestTextData.TextValue = printData.TextBody;

				var serializedTextData = XMLSerializationUtility.SerializeObject<TextDataRequest>(requestTextData);
				// The parent must be an AbstractAVLUDevice. The label names the request type for
				// MakeRequest.
				return (ParentDevice as AbstractAVLUDevice).MakeRequest(serializedTextData, "TextDataRequest");
			}

			return -1L;
		}

		public override Object Clone()
		{
			var obj = new AVLUPrint(ParentDevice);
			CloneDeviceCapability(obj);
			// The external id is copied directly because the constructor only takes the parent.
			obj.deviceExtId = deviceExtId;

			return obj;
		}

		#endregion

		#region Additional methods

		/// <summary>
		/// Maps Low, Medium and High one to one. Any other value throws ArgumentException.
		/// </summary>
		TextPriorityType ConvertTextPriority(TextPriority textPriority)
		{
			if (textPriority == TextPriority.Low)
				return TextPriorityType.LOW;
			if (textPriority == TextPriority.Medium)
				return TextPriorityType.MEDIUM;
			if (textPriority == TextPriority.High)
				return TextPriorityType.HIGH;

			throw new ArgumentException("Błąd konwersji priorytetu komunikatu DevManager: " + textPriority, "textPriority");
		}

		#endregion
	}
}
