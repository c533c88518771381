/*
 * Wraps a linear gradient brush so its start and end colors, direction angle and wrap mode can be
 * edited and saved as XML, on top of GeoBrushWrp. The two colors are kept as GeoColorWrp fields
 * that OnBrushCoreChanged fills from the core brush. The color setters push changes back through
 * hooks, while angle and wrap mode pass straight through to the core brush. Reading finds each
 * value by element name after the base class restores its own part.
 */
using System;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;


namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoLinearGradientBrushWrp : GeoBrushWrp
	{
		#region private fields

		private GeoColorWrp startColor;
		private GeoColorWrp endColor;

		#endregion

		#region constructors

		public GeoLinearGradientBrushWrp()
			:this(new GeoLinearGradientBrush(new GeoColor(), new GeoColor(), GeoLinearGradientDirection.LeftToRight))
		{
		}

		internal GeoLinearGradientBrushWrp(GeoLinearGradientBrush brush)
			:base(brush)
		{
		}

		#endregion

		#region private & protected properties

		/// <summary>
		/// Typed view of the base brush; the as cast gives null when the base holds another brush
		/// type.
		/// </summary>
		protected new GeoLinearGradientBrush BrushCore
		{
			get { return base.BrushCore as GeoLinearGradientBrush; }
		}

		#endregion

		#region public properties

		public GeoColorWrp StartColor
		{
			get
			{
				return startColor;
			}
			set
			{
				// Only a value that compares unequal runs the hook, which converts the wrapper
				// with its explicit GeoColor cast and stores it as the core brush's start color.
				if (startColor != value)
				{
					startColor = value;
					OnStartColorChanged(EventArgs.Empty);
				}
			}
		}

		public GeoColorWrp EndColor
		{
			get
			{
				return endColor;
			}
			set
			{
				if (endColor != value)
				{
					endColor = value;
					OnEndColorChanged(EventArgs.Empty);
				}
			}
		}

		public float DirectionAngle
		{
			get { return BrushCore.DirectionAngle; }
			set { BrushCore.DirectionAngle = value; }
		}

		public GeoWrapMode WrapMode
		{
			get { return BrushCore.WrapMode; }
			set { BrushCore.WrapMode = value; }
		}

		#endregion

		#region private & protected methods

		#region from base

		public override GeoBrushWrp CloneDeep()
		{
			return new GeoLinearGradientBrushWrp(BrushCore.CloneDeep() as GeoLinearGradientBrush);
		}

		protected override void WriteXmlCore(XElement xmlElement)
		{
			// Base content is written first into the same parent; lookups on reading go by element
			// name, so these names must not clash with any the base writes.
			base.WriteXmlCore(xmlElement);
			XElement startColorElement = new XElement("startColor");
			StartColor.WriteXml(startColorElement);
			xmlElement.Add(startColorElement);
			XElement endColorElement = new XElement("endColor");
			EndColor.WriteXml(endColorElement);
			xmlElement.Add(endColorElement);
			xmlElement.Add(new XElement("directionAngle", ConvertHelper.ToString(DirectionAngle)));
			xmlElement.Add(new XElement("wrapMode", ConvertHelper.ToString(WrapMode)));
		}

		protected override void ReadXmlCore(XElement xmlElement)
		{
			base.ReadXmlCore(xmlElement);
			// Loads into the existing wrappers, which leaves the setters unused, so each hook is
			// called directly to copy the read color into the core brush.
			startColor.ReadXml(xmlElement.Element("startColor"));
			OnStartColorChanged(EventArgs.Empty);
			endColor.ReadXml(xmlElement.Element("endColor"));
			OnEndColorChanged(EventArgs.Empty);
			// These go through the pass-through properties straight into the core brush.
			DirectionAngle = ConvertHelper.ToSingle(xmlElement.Element("directionAngle").Value);
			WrapMode = ConvertHelper.ToEnum<GeoWrapMode>(xmlElement.Element("wrapMode").Value);
		}

		protected override void OnBrushCoreChanged(EventArgs args)
		{
			if (BrushCore != null)
			{
				startColor = GeoColorWrp.FromGeoColor(BrushCore.StartColor);
				endColor = GeoColorWrp.FromGeoColor(BrushCore.EndColor);
			}
		}

		#endregion

		#region own

		protected virtual void OnStartColorChanged(EventArgs args)
		{
			BrushCore.StartColor = (GeoColor)startColor;
		}

		protected virtual void OnEndColorChanged(EventArgs args)
		{
			BrushCore.EndColor = (GeoColor)endColor;
		}

		#endregion

		#endregion


		#region public methods

		#region static

		public static GeoLinearGradientBrushWrp FromGeoLinearGradientBrush(GeoLinearGradientBrush brush)
		{
			if (brush == null)
				return null;
			return new GeoLinearGradientBrushWrp(brush);
		}

		public static explicit operator GeoLinearGradientBrush(GeoLinearGradientBrushWrp brush)
		{
			return brush.BrushCore;
		}

		#endregion

		#endregion

   }
}
