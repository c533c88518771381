/*
 * Wraps a GeoImage, passing size, file and stream queries straight through, and saves the image as
 * XML by embedding its bytes as text. Writing draws the image stream through a new GDI+ canvas,
 * reads the whole stream and turns the bytes into a string with ConvertHelper. Reading turns that
 * string back into bytes, wraps them in a MemoryStream and builds a new GeoImage. The new image
 * replaces the old one through the ImageCore setter, which fires OnImageCoreChanged.
 */
using System;
using System.IO;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Framework;


namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoImageWrp : IDisposable, IXmlSerializable
	{
		#region private fields

		private GeoImage imageCore;

		#endregion

		#region constructors

		public GeoImageWrp()
			: this(new GeoImage())
		{
		}

		internal GeoImageWrp(GeoImage image)
		{
			ImageCore = image;
		}

		#endregion

		#region private & protected properties

		protected GeoImage ImageCore
		{
			get
			{
				return imageCore;
			}
			private set
			{
				if (imageCore != value)
				{
					imageCore = value;
					OnImageCoreChanged(EventArgs.Empty);
				}
			}
		}

		#endregion

		#region public properties
		
		public string FileName
		{
			get { return imageCore.FileName; }
		}

		public string FilePath
		{
			get { return imageCore.PathFilename; }
		}

		public Guid CanvasImageFormat
		{
			get { return imageCore.CanvasImageFormat; }
			set { imageCore.CanvasImageFormat = value; }
		}

		#endregion

		#region public methods

		public int GetHeight()
		{
			return imageCore.GetHeight();
		}

		public int GetWidth()
		{
			return imageCore.GetWidth();
		}

		public Stream GetImageStream(GeoCanvas canvas)
		{
			return imageCore.GetImageStream(canvas);
		}

		#region static

		public static GeoImageWrp FromGeoImage(GeoImage image)
		{
			if (image == null)
				return null;
			return new GeoImageWrp(image);
		}

		public static explicit operator GeoImage(GeoImageWrp image)
		{
			return image.imageCore;
		}

		#endregion

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Disposes the wrapped image itself; the wrapper holds the same reference that was given
		/// to FromGeoImage or is returned by the explicit cast, so those references see the
		/// disposal too.
		/// </summary>
		public void Dispose()
		{
			imageCore.Dispose();
		}

		#endregion

		#region IXmlSerializable Members

		public void WriteXml(XElement xmlElement)
		{
			WriteXmlCore(xmlElement);
		}

		public void ReadXml(XElement xmlElement)
		{
			ReadXmlCore(xmlElement);
		}

		protected virtual void WriteXmlCore(XElement xmlElement)
		{
			xmlElement.Add(new XElement("coreType", imageCore.GetType()));
			string coreAssemblyFile = Path.GetFileName(imageCore.GetType().Assembly.Location);
			xmlElement.Add(new XElement("coreAssembly", coreAssemblyFile));

			GeoCanvas canvas = new GdiPlusGeoCanvas();
			// The canvas serves only to obtain the stream, and the byte count read is taken from
			// the stream's Length.
			Stream imageStream = GetImageStream(canvas);
			string imageStreamStr = ConvertHelper.ToString(new BinaryReader(imageStream).ReadBytes((int)imageStream.Length));
			xmlElement.Add(new XElement("imageStream", imageStreamStr));
		}

		protected virtual void ReadXmlCore(XElement xmlElement)
		{
			string coreType = xmlElement.Element("coreType").Value;
			string coreAssemblyFile = xmlElement.Element("coreAssembly").Value;
			string coreAssemblyFilePath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, coreAssemblyFile);
			
			// ToByteArray must undo the ToString conversion used when writing, so the two calls
			// have to stay paired.
			MemoryStream imageStream = new MemoryStream(ConvertHelper.ToByteArray(xmlElement.Element("imageStream").Value));
			// Assigning through the setter, not the field, makes OnImageCoreChanged fire for the
			// loaded image.
			ImageCore = new GeoImage(imageStream);
		}

		#endregion

		#region object overrided methods

		public override string ToString()
		{
			return imageCore.ToString();
		}

		#endregion
		
		#region protected methods

		protected virtual void OnImageCoreChanged(EventArgs args)
		{
		}

		#endregion
	}
}
