/*
 * Wraps a hatch brush so its hatch style and two colors can be edited and saved as XML, on top of
 * GeoBrushWrp. The colors are held in GeoColorWrp fields that OnBrushCoreChanged rebuilds from the
 * core brush. Setting either color property fires a hook that writes the converted color back into
 * the core brush, keeping wrapper and brush in step. XML handling extends the base element with a
 * hatchStyle value and nested foregroundColor and backgroundColor elements.
 */
using System;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;


namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoHatchBrushWrp : GeoBrushWrp
	{
		#region private fields

		private GeoColorWrp foregroundColor;
		private GeoColorWrp backgroundColor;

		#endregion

		#region constructors

		public GeoHatchBrushWrp()
			:this(new GeoHatchBrush(GeoHatchStyle.Horizontal, new GeoColor()))
		{
		}

		internal GeoHatchBrushWrp(GeoHatchBrush brush)
			:base(brush)
		{
		}

		#endregion

		#region private & protected properties

		/// <summary>
		/// Hides the base property with a typed view; the as cast gives null if the base holds a
		/// brush of another type.
		/// </summary>
		protected new GeoHatchBrush BrushCore
		{
			get { return base.BrushCore as GeoHatchBrush; }
		}

		#endregion

		#region public properties

		public GeoHatchStyle HatchStyle
		{
			get { return BrushCore.HatchStyle; }
			set { BrushCore.HatchStyle = value; }
		}

		public GeoColorWrp ForegroundColor
		{
			get
			{
				return foregroundColor;
			}
			set
			{
				// Only a value that compares unequal runs the hook, which converts the wrapper
				// with its explicit GeoColor cast and stores it in the core brush.
				if (foregroundColor != value)
				{
					foregroundColor = value;
					OnForegroundColorChanged(EventArgs.Empty);
				}
			}
		}

		public GeoColorWrp BackgroundColor
		{
			get
			{
				return backgroundColor;
			}
			set
			{
				if (backgroundColor != value)
				{
					backgroundColor = value;
					OnBackgroundColorChanged(EventArgs.Empty);
				}
			}
		}

		#endregion
		
		#region private & protected methods

		#region from base

		public override GeoBrushWrp CloneDeep()
		{
			// Clones the core brush and wraps the copy, so the new wrapper does not share a core
			// brush with this one.
			return new GeoHatchBrushWrp(BrushCore.CloneDeep() as GeoHatchBrush);
		}

		protected override void WriteXmlCore(XElement xmlElement)
		{
			// Base content comes first, and derived elements go into the same parent; reading
			// looks each one up by name, so these names must not clash with any the base writes.
			base.WriteXmlCore(xmlElement);
			xmlElement.Add(new XElement("hatchStyle", ConvertHelper.ToString(HatchStyle)));
			XElement foreColorElement = new XElement("foregroundColor");
			ForegroundColor.WriteXml(foreColorElement);
			xmlElement.Add(foreColorElement);
			XElement backColorElement = new XElement("backgroundColor");
			BackgroundColor.WriteXml(backColorElement);
			xmlElement.Add(backColorElement);
		}

		protected override void ReadXmlCore(XElement xmlElement)
		{
			base.ReadXmlCore(xmlElement);
			HatchStyle = ConvertHelper.ToEnum<GeoHatchStyle>(xmlElement.Element("hatchStyle").Value);
			// Reads into the existing color wrappers instead of assigning new ones, so the
			// setters' hooks do not fire; each hook is called by hand to copy the read color into
			// the core brush.
			foregroundColor.ReadXml(xmlElement.Element("foregroundColor"));
			OnForegroundColorChanged(EventArgs.Empty);
			backgroundColor.ReadXml(xmlElement.Element("backgroundColor"));
			OnBackgroundColorChanged(EventArgs.Empty);
		}

		protected override void OnBrushCoreChanged(EventArgs args)
		{
			if (BrushCore != null)
			{
				foregroundColor = GeoColorWrp.FromGeoColor(BrushCore.ForegroundColor);
				backgroundColor = GeoColorWrp.FromGeoColor(BrushCore.BackgroundColor);
			}
		}

		#endregion

		#region own

		protected virtual void OnForegroundColorChanged(EventArgs args)
		{
			BrushCore.ForegroundColor = (GeoColor)foregroundColor;
		}

		protected virtual void OnBackgroundColorChanged(EventArgs args)
		{
			BrushCore.BackgroundColor = (GeoColor)backgroundColor;
		}

		#endregion

		#endregion


		#region public methods

		#region static

		public static GeoHatchBrushWrp FromGeoHatchBrush(GeoHatchBrush brush)
		{
			if (brush == null)
				return null;
			return new GeoHatchBrushWrp(brush);
		}

		public static explicit operator GeoHatchBrush(GeoHatchBrushWrp brush)
		{
			return brush.BrushCore;
		}

		#endregion

		#endregion

   }
}
