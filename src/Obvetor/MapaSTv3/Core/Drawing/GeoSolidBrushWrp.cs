/*
 * Wraps a solid brush so its single color can be edited through a GeoColorWrp and saved as XML, on
 * top of GeoBrushWrp. OnBrushCoreChanged rebuilds the color wrapper from the core brush, and the
 * Color setter pushes changes back through OnColorChanged. XML handling adds one nested color
 * element after the base content.
 */
using System;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;


namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoSolidBrushWrp : GeoBrushWrp
	{
		#region private fields

		private GeoColorWrp color;

		#endregion

		#region constructors

		public GeoSolidBrushWrp()
			:this(new GeoSolidBrush())
		{
		}

		internal GeoSolidBrushWrp(GeoSolidBrush brush)
			:base(brush)
		{
		}

		#endregion

		#region private & protected properties

		/// <summary>
		/// Typed view of the base BrushCore; the as cast yields null for any other brush type.
		/// </summary>
		protected new GeoSolidBrush SolidBrushCore
		{
			get { return this.BrushCore as GeoSolidBrush; }
		}

		#endregion

		#region public properties

		public GeoColorWrp Color
		{
			get
			{
				return color;
			}
			set
			{
				// Only a value that compares unequal runs OnColorChanged, which converts the
				// wrapper and stores it as the core brush's color.
				if (color != value)
				{
					color = value;
					OnColorChanged(EventArgs.Empty);
				}
			}
		}

		#endregion

		#region private & protected methods

		#region from base

		public override GeoBrushWrp CloneDeep()
		{
			return new GeoSolidBrushWrp(BrushCore.CloneDeep() as GeoSolidBrush);
		}

		protected override void WriteXmlCore(XElement xmlElement)
		{
			base.WriteXmlCore(xmlElement);
			XElement colorElement = new XElement("color");
			Color.WriteXml(colorElement);
			xmlElement.Add(colorElement);
		}

		protected override void ReadXmlCore(XElement xmlElement)
		{
			base.ReadXmlCore(xmlElement);
			// Reads into the existing wrapper, bypassing the setter, so OnColorChanged is called
			// directly to copy the color into the core brush.
			color.ReadXml(xmlElement.Element("color"));
			OnColorChanged(EventArgs.Empty);
		}

		protected override void OnBrushCoreChanged(EventArgs args)
		{
			if (BrushCore != null)
			{
				color = GeoColorWrp.FromGeoColor(SolidBrushCore.Color);
			}
		}


		#endregion

		#region own

		protected virtual void OnColorChanged(EventArgs args)
		{
			SolidBrushCore.Color = (GeoColor)color;
		}
		
		#endregion
		
		#endregion


		#region public methods

		#region static

		public static GeoSolidBrushWrp FromGeoSolidBrush(GeoSolidBrush brush)
		{
			if (brush == null)
				return null;
			return new GeoSolidBrushWrp(brush);
		}

		public static explicit operator GeoSolidBrush(GeoSolidBrushWrp brush)
		{
			return brush.SolidBrushCore;
		}

		#endregion

		#endregion
	}
}
