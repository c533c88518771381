/*
 * Holds a map's background colour and three rendering quality settings as one named configuration
 * section. Each property setter stores a new value and raises the base section's change
 * notification only when the value actually differs. WriteXmlCore stores the colour as four
 * separate channel elements and the enum settings as their integer values. ReadXmlCore reads the
 * same element names back and assigns the fields directly, so loading raises no change
 * notifications.
 */
using System;
using System.Xml.Linq;
using System.Drawing;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
	public class MapAppearanceConfig : MapConfigSection
	{
		/// <summary>
		/// Stays transparent until a setter or ReadXmlCore assigns it; the other three fields start
		/// at their enums' zero values.
		/// </summary>
		private Color backgroundColor = Color.Transparent;
		private ThinkGeo.MapSuite.Core.DrawingQuality drawingQuality;
		private System.Drawing.Drawing2D.CompositingQuality compositingQuality;
		private System.Drawing.Drawing2D.SmoothingMode smoothingMode;

		public MapAppearanceConfig(string sectionName)
			: base(sectionName)
		{ }

		public System.Drawing.Color BackgroundColor
		{
			get { return this.backgroundColor; }
			set
			{
				// Assigning an equal colour does nothing, so listeners hear only of real changes;
				// the other three setters follow the same rule.
				if (this.backgroundColor != value)
				{
					this.backgroundColor = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		public ThinkGeo.MapSuite.Core.DrawingQuality DrawingQuality
		{
			get { return this.drawingQuality; }
			set
			{
				if (this.drawingQuality != value)
				{
					this.drawingQuality = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		public System.Drawing.Drawing2D.CompositingQuality CompositingQuality
		{
			get { return this.compositingQuality; }
			set
			{
				if (this.compositingQuality != value)
				{
					this.compositingQuality = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		public System.Drawing.Drawing2D.SmoothingMode SmoothingMode
		{
			get { return this.smoothingMode; }
			set
			{
				if (this.smoothingMode != value)
				{
					this.smoothingMode = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		protected override void WriteXmlCore(XElement xmlElement)
		{
			// Each ARGB channel gets its own element; for example, opaque red is written as 255,
			// 255, 0, 0 under the A, R, G and B names.
			xmlElement.Add(new XElement("backgroundColorA", this.backgroundColor.A));
			xmlElement.Add(new XElement("backgroundColorR", this.backgroundColor.R));
			xmlElement.Add(new XElement("backgroundColorG", this.backgroundColor.G));
			xmlElement.Add(new XElement("backgroundColorB", this.backgroundColor.B));
			xmlElement.Add(new XElement("drawingQuality", (int)this.drawingQuality));
			xmlElement.Add(new XElement("compositingQuality", (int)this.compositingQuality));
			xmlElement.Add(new XElement("smoothingMode", (int)this.smoothingMode));
		}

		protected override void ReadXmlCore(XElement xmlElement)
		{
			var backgroundColorA = Int32.Parse(xmlElement.Element("backgroundColorA").Value);
			var backgroundColorR = Int32.Parse(xmlElement.Element("backgroundColorR").Value);
			var backgroundColorG = Int32.Parse(xmlElement.Element("backgroundColorG").Value);
			var backgroundColorB = Int32.Parse(xmlElement.Element("backgroundColorB").Value);
			// Rebuilds the colour from the four parsed channels in the same A, R, G, B order used
			// when writing.
			this.backgroundColor = Color.FromArgb(backgroundColorA, backgroundColorR, backgroundColorG, backgroundColorB);
			this.drawingQuality = Obvetor.Geo.Common.Helpers.ConvertHelper.ToEnum<ThinkGeo.MapSuite.Core.DrawingQuality>(xmlElement.Element("drawingQuality").Value);
			this.compositingQuality = Obvetor.Geo.Common.Helpers.ConvertHelper.ToEnum<System.Drawing.Drawing2D.CompositingQuality>(xmlElement.Element("compositingQuality").Value);
			this.smoothingMode = Obvetor.Geo.Common.Helpers.ConvertHelper.ToEnum<System.Drawing.Drawing2D.SmoothingMode>(xmlElement.Element("smoothingMode").Value);
		}
	}
}
