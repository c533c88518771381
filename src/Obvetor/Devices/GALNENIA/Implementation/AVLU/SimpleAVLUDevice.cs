/*
 * Models an AVLU terminal configured either from DeviceConfig objects or from a pair of XML
 * configuration strings. It builds its capabilities and child terminals from templates. Both
 * config paths fill the identity fields, clone capability templates found by kind, and update the
 * availability state. They then recurse into children whose ParentId equals this device's Id,
 * wiring the children's change and text events to this device's handlers. When the device ends up
 * configured, capabilities receive its ExtId and it subscribes to AVL message frames through XACC;
 * a Config change event is then raised. MakeConfig does nothing and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;

using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3;
using Obvetor.Devices.Attributes;
using Obvetor.DBAccess.Facade;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
	/// <summary>
	/// These attributes name the XACC, database access and parent that the constructor receives.
	/// </summary>
	[DeviceNeedsXACC()]
	[DeviceNeedsDBAccess()]
	[DeviceNeedsParent()]
	public class SimpleAVLUDevice : AbstractAVLUDevice
	{
		#region Constructors and Destructors

		public SimpleAVLUDevice(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess, SimpleAVLUDevice parentDevice)
		{
			// Default info data; both LoadConfig paths replace it with values from configuration.
			this.InfoData = new DeviceInfoData("AVLU", "Terminal", "1.0");
			this.Manager = manager;
			this.XACC = xacc;
			this.DbAccess = dbAccess;
			this.ParentDevice = parentDevice;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Set from VirtualDevice. The XML path treats only "Y", in any case, as true.
		/// </summary>
		bool isVirtual;

		/// <summary>
		/// Stays ElteAvluTerm until configuration sets it. It drives the state returned by
		/// GetDeviceStateAfterConfiguration.
		/// </summary>
		DeviceKind kind = DeviceKind.ElteAvluTerm;
		/// <summary>
		/// Configuration version. It is 0 when a DeviceConfig has none and is not set by the XML
		/// path.
		/// </summary>
		long dbVersion;

		#endregion

		#region Public Properties

		public override bool IsLeaf
		{
			// A device with a parent is a leaf, so children created from the template are leaves
			// and a root device is not.
			get { return ParentDevice != null; }
		}

		public override bool IsVirtual
		{
			get { return isVirtual; }
		}

		public override DeviceKind Kind
		{
			get { return kind; }
		}

		public override bool IsFromMyDB
		{
			get { return false; }
		}

		public long DBVersion
		{
			get { return dbVersion; }
		}

		#endregion

		#region ICloneable Members

		public override Object Clone()
		{
			SimpleAVLUDevice obj;

			// The constructor takes only a SimpleAVLUDevice parent; any other parent type becomes
			// null in the clone.
			obj = new SimpleAVLUDevice(Manager, XACC, DbAccess, ParentDevice as SimpleAVLUDevice);
			obj.kind = kind;
			obj.isVirtual = isVirtual;
			obj.dbVersion = dbVersion;

			// CloneDevice copies the base state after this class's own fields are set.
			CloneDevice(obj);

			return obj;
		}

		#endregion

		#region IDevice Members

		public override Boolean MakeConfig(List<IDevice> otherDevices)
		{
			return false;
		}

		/// <summary>
		/// Config path driven by DeviceConfig objects. Only terminal kinds are accepted; any other
		/// kind, or a null config, marks the device Unconfigured.
		/// </summary>
		public void LoadConfig(DeviceConfig config, List<DeviceConfig> childrenDeviceConfig)
		{
			if (config != null && (config.Kind == DeviceKind.ElteAvluTerm || config.Kind == DeviceKind.DTGAvluTerm || config.Kind == DeviceKind.AndroidTerm))
			{
				Id = config.Id;
				// A missing version is stored as 0.
				dbVersion = config.Version.HasValue == false ? 0L : config.Version.Value;
				kind = config.Kind;
				ExtId = config.DeviceExtId;
				Name = config.Name;
				isVirtual = config.VirtualDevice;
				Info = config.Info;
				InfoData = new DeviceInfoData(config.Brand, config.Model, config.FirmwareVersion, config.SpecificData);

				// Each capability config is matched to a template by kind. Only GPS is cloned,
				// loaded and added; other matching kinds are skipped.
				foreach (DeviceCapabilityConfig capabilityConfig in config.CapabilityList)
				{
					// Takes the first template of that kind; a kind with no template is ignored.
					var capability = CapabilityTemplateList.FirstOrDefault(o => o.Kind == capabilityConfig.Kind);

					if (capability != null)
					{
						switch (capability.Kind)
						{
							case DeviceCapabilityKind.GPS:
								var gpsCapability = capability.Clone() as SimpleAVLUGPS;
								if (gpsCapability != null)
								{
									gpsCapability.LoadConfig(capabilityConfig);
									CapabilityList.Add(gpsCapability);
								}
								break;
						}
					}
				}

				// ORs the post-configuration state into the current flags rather than replacing
				// them, so flags set earlier stay set.
				AvaibilityState = AvaibilityState | GetDeviceStateAfterConfiguration();
			}
			else
			{
				AvaibilityState = DeviceAvailabilityState.Unconfigured;
			}

			// The whole children list is passed to every level, so each child picks out its own
			// children by ParentId.
			if (Id.HasValue && childrenDeviceConfig != null)
			{
				for (int i = 0; i < childrenDeviceConfig.Count; i++)
				{
					// Only the first child template is used; with no templates, no children are
					// created.
					if (ChildDevicesTemplates.Count > 0)
					{
						if (childrenDeviceConfig[i].ParentId.HasValue)
						{
							if (childrenDeviceConfig[i].ParentId.Value == Id.Value)
							{
								var childDevice = ChildDevicesTemplates[0].Clone() as SimpleAVLUDevice;
								if (childDevice != null)
								{
									childDevice.LoadConfig(childrenDeviceConfig[i], childrenDeviceConfig);
									ChildDevices.Add(childDevice);
									// Child changes and text updates are forwarded through this
									// device's handlers.
									childDevice.OnDeviceChanged += OnDeviceChangedEventHandler;
									childDevice.OnTextDataUpdated += OnTextDataUpdatedEventHandler;
								}
							}
						}
					}
				}
			}

			// Capabilities get the ExtId and the frame subscription only if configuration
			// succeeded.
			if (IsConfigured)
				ConfigureCapabilities();

			// Raised on every call, including when the device ended up Unconfigured.
			RaiseDeviceChanged(this, DeviceChangeKind.Config, true);
		}

		public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
		{
			ConfigureCapabilities();
		}

		/// <summary>
		/// Both XML strings must be non-empty to configure the device. The private document is
		/// parsed but only passed to LoadExtraConfig, which does not read it.
		/// </summary>
		public override void LoadConfig(string publicXmlConfig, string privateXmlConfig, List<string> childrenPublicXmlConfig, List<string> childrenPrivateXmlConfig)
		{
			XmlDocument publicConfig = new XmlDocument();
			XmlDocument privateConfig = new XmlDocument();

			if (!String.IsNullOrEmpty(publicXmlConfig) && !String.IsNullOrEmpty(privateXmlConfig))
			{
				publicConfig.LoadXml(publicXmlConfig);
				privateConfig.LoadXml(privateXmlConfig);

				//DeviceProto config
				XmlNode dataNode = publicConfig.SelectSingleNode("/DeviceConfiguration/Id");
				// Id is required and parsed as a long; ExtId, Name, VirtualDevice, Brand, Model
				// and FirmwareVersion are also read directly.
				Id = long.Parse(dataNode.InnerText);

				dataNode = publicConfig.SelectSingleNode("/DeviceConfiguration/Kind");
				if (dataNode != null && !String.IsNullOrEmpty(dataNode.InnerText))
				{
					// Kind is optional. When present, its text is parsed as a short and cast to
					// DeviceKind; otherwise the current kind stays.
					kind = (DeviceKind)short.Parse(dataNode.InnerText);
				}

				dataNode = publicConfig.SelectSingleNode("/DeviceConfiguration/ExtId");
				ExtId = dataNode.InnerText;

				dataNode = publicConfig.SelectSingleNode("/DeviceConfiguration/Name");
				Name = dataNode.InnerText;

				dataNode = publicConfig.SelectSingleNode("/DeviceConfiguration/VirtualDevice");
				isVirtual = "Y".Equals(dataNode.InnerText, StringComparison.OrdinalIgnoreCase);

				InfoData = new DeviceInfoData(publicConfig.SelectSingleNode("/DeviceConfiguration/Brand").InnerText, publicConfig.SelectSingleNode("/DeviceConfiguration/Model").InnerText, publicConfig.SelectSingleNode("/DeviceConfiguration/FirmwareVersion").InnerText);

				//LogicalDevice config
				foreach (XmlNode node in publicConfig.SelectNodes("//Capability"))
				{
					dataNode = node.SelectSingleNode("Kind");
					if (dataNode != null && !String.IsNullOrEmpty(dataNode.InnerText))
					{
						var capability = CapabilityTemplateList.FirstOrDefault(o => (int)o.Kind == short.Parse(dataNode.InnerText));
						if (capability != null)
						{
							var capabilityClone = capability.Clone() as AbstractDeviceCapability;
							if (capabilityClone != null)
							{
								capabilityClone.LoadConfig(node);
								CapabilityList.Add(capabilityClone);
							}
						}
					}
				}

				AvaibilityState = AvaibilityState | GetDeviceStateAfterConfiguration();
			}
			else
			{
				AvaibilityState = DeviceAvailabilityState.Unconfigured;
			}

			//Child device config
			if (Id.HasValue)
			{
				// The two child lists are indexed in parallel, so the private list needs at least
				// as many entries as the public one.
				for (int i = 0; i < childrenPublicXmlConfig.Count; i++)
				{
					if (!String.IsNullOrEmpty(childrenPublicXmlConfig[i]) && !String.IsNullOrEmpty(childrenPrivateXmlConfig[i]))
					{
						XmlDocument publicChildConfig = new XmlDocument();
						XmlDocument privateChildConfig = new XmlDocument();

						publicChildConfig.LoadXml(childrenPublicXmlConfig[i]);
						privateChildConfig.LoadXml(childrenPrivateXmlConfig[i]);

						XmlNode dataNode = publicChildConfig.SelectSingleNode("/DeviceConfiguration/ParentId");
						if (dataNode != null && !String.IsNullOrEmpty(dataNode.InnerText))
						{
							// Only children whose ParentId equals this Id are built, each from a
							// clone of the first template. They receive the full lists so they can
							// find their own children.
							if (long.Parse(dataNode.InnerText) == Id.Value && ChildDevicesTemplates.Count > 0)
							{
								var childDevice = (IDevice)ChildDevicesTemplates[0].Clone();
								childDevice.LoadConfig(childrenPublicXmlConfig[i], childrenPrivateXmlConfig[i], childrenPublicXmlConfig, childrenPrivateXmlConfig);
								ChildDevices.Add(childDevice);
								childDevice.OnDeviceChanged += OnDeviceChangedEventHandler;
								childDevice.OnTextDataUpdated += OnTextDataUpdatedEventHandler;
							}
						}
					}
				}
			}

			if (IsConfigured)
				LoadExtraConfig(publicConfig, privateConfig);

			RaiseDeviceChanged(this, DeviceChangeKind.Config, true);
		}

		#endregion

		#region Protected Abstract Members

		/// <summary>
		/// Every kind starts Offline after configuration (the MPK and WAYNET kinds that started
		/// Active are not among the device kinds).
		/// </summary>
		protected override DeviceAvailabilityState GetDeviceStateAfterConfiguration()
		{
			return DeviceAvailabilityState.Offline;
		}

		protected override void ReadCapabilitiesTemplates()
		{
			CapabilityTemplateList = new List<IDeviceCapability>();

			// GPS is the only capability template, so GPS is the only capability either config
			// path can create.
			CapabilityTemplateList.Add(new SimpleAVLUGPS(this, DbAccess));
		}

		protected override void ReadChildDevicesTemplates()
		{
			ChildDevicesTemplates = new List<IDevice>();
			// The single child template is another SimpleAVLUDevice with this device as its
			// parent, so children share this type and count as leaves.
			ChildDevicesTemplates.Add(new SimpleAVLUDevice(Manager, XACC, DbAccess, this));
		}

		protected override void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
		{
		}

		protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Pushes ExtId into GPS, IOPort and Text capabilities so their requests carry it, then
		/// subscribes to frames.
		/// </summary>
		void ConfigureCapabilities()
		{
			foreach (IDeviceCapability capability in CapabilityList)
			{
				switch (capability.Kind)
				{
					case DeviceCapabilityKind.GPS:
						(capability as AVLUGPS).DeviceExtId = ExtId;
						break;

					case DeviceCapabilityKind.IOPort:
						(capability as AVLUIOPort).DeviceExtId = ExtId;
						break;

					case DeviceCapabilityKind.Text:
						(capability as AVLUText).DeviceExtId = ExtId;
						break;
				}
			}

			// Routes incoming AVL message frames from XACC to ProcessFrame.
			XACC.AddSubscription(XCommandClass.AvlMessage, new ACCNewFrameEventHandler(ProcessFrame), false);
		}

		#endregion
	}
}
