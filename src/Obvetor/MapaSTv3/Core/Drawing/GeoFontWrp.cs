/*
 * Wraps a map-library GeoFont as a read-only view and saves it to and loads it from XML elements.
 * Every public property reads straight from the held font. After construction, the font changes
 * only through ReadXml, which builds a new GeoFont from the stored name, size and four style
 * flags. ReadXml then swaps that font in through the FontCore setter, which fires the
 * OnFontCoreChanged hook for subclasses.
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
	public class GeoFontWrp : IXmlSerializable
	{
		#region private fields

		/// <summary>
		/// The wrapped font that every public property reads from, so it must be non-null before
		/// they are used; it is replaced only through the FontCore setter.
		/// </summary>
		private GeoFont fontCore;

		#endregion

		#region constructors

		public GeoFontWrp()
			:this(new GeoFont())
		{
		}

		internal GeoFontWrp(GeoFont font)
		{
			// Goes through the setter so the change hook runs; fontCore starts null, so any
			// non-null font counts as a change, while a null font leaves the hook uncalled.
			FontCore = font;
		}

		#endregion

		#region private & protected properties

		protected GeoFont FontCore 
		{
			get
			{
				return fontCore;
			}
			private set
			{
				if (fontCore != value)
				{
					fontCore = value;
					OnFontCoreChanged(EventArgs.Empty);
				}
			}
		}

		#endregion

		#region public properties

		public string FontName
		{
			get { return fontCore.FontName; }
		}

		public float Size
		{
			get { return fontCore.Size; }
		}

		public DrawingFontStyles Style
		{
			get { return fontCore.Style; }
		}

		public bool IsBold
		{
			get { return fontCore.IsBold; }
		}

		public bool IsItalic
		{
			get { return fontCore.IsItalic; }
		}

		public bool IsStrikeout
		{
			get { return fontCore.IsStrikeout; }
		}

		public bool IsUnderline
		{
			get { return fontCore.IsUnderline; }
		}
		
		#endregion

		#region public methods

		/// <summary>
		/// Returns null for null input instead of wrapping it, whereas the explicit cast below
		/// dereferences its argument, so a null wrapper throws there.
		/// </summary>
		public static GeoFontWrp FromGeoFont(GeoFont font)
		{
			if (font == null)
				return null;
			return new GeoFontWrp(font);
		}

		public static explicit operator GeoFont(GeoFontWrp font)
		{
			return font.fontCore;
		}

		#endregion

		#region IXmlSerializable Members

		public void WriteXml(XElement xmlElement)
		{
			WriteXmlCore(xmlElement);
		}

		protected virtual void WriteXmlCore(XElement xmlElement)
		{
			// XElement stores the Type as its full-name text, and only the assembly's file name,
			// without folder, is written next to it.
			xmlElement.Add(new XElement("coreType", fontCore.GetType()));
			string coreAssemblyFile = Path.GetFileName(fontCore.GetType().Assembly.Location);
			xmlElement.Add(new XElement("coreAssembly", coreAssemblyFile));

			xmlElement.Add(new XElement("name", FontName));
			xmlElement.Add(new XElement("size", ConvertHelper.ToString(Size)));
			xmlElement.Add(new XElement("isBold", ConvertHelper.ToString(IsBold)));
			xmlElement.Add(new XElement("isItalic", ConvertHelper.ToString(IsItalic)));
			xmlElement.Add(new XElement("isStrikeout", ConvertHelper.ToString(IsStrikeout)));
			xmlElement.Add(new XElement("isUnderline", ConvertHelper.ToString(IsUnderline)));
		}

		public void ReadXml(XElement xmlElement)
		{
			ReadXmlCore(xmlElement);
		}

		protected virtual void ReadXmlCore(XElement xmlElement)
		{
			string coreType = xmlElement.Element("coreType").Value;
			string coreAssemblyFile = xmlElement.Element("coreAssembly").Value;
			string coreAssemblyFilePath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, coreAssemblyFile);

			string name = xmlElement.Element("name").Value;
			float size = ConvertHelper.ToSingle(xmlElement.Element("size").Value);
			// Rebuilds the style from the four flags, starting at Regular. With isBold true and
			// the rest false, the first line gives Regular|Bold, and each false flag ORs style
			// with itself, leaving it unchanged.
			DrawingFontStyles style = DrawingFontStyles.Regular;
			style |= ConvertHelper.ToBool(xmlElement.Element("isBold").Value) ? DrawingFontStyles.Bold : style;
			style |= ConvertHelper.ToBool(xmlElement.Element("isItalic").Value) ? DrawingFontStyles.Italic : style;
			style |= ConvertHelper.ToBool(xmlElement.Element("isStrikeout").Value) ? DrawingFontStyles.Strikeout : style;
			style |= ConvertHelper.ToBool(xmlElement.Element("isUnderline").Value) ? DrawingFontStyles.Underline : style;
			FontCore = new GeoFont(name, size, style);
		}

		#endregion


		#region protected methods

		protected virtual void OnFontCoreChanged(EventArgs args)
		{
		}

		#endregion
	}
}
