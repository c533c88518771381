/*
 * Wraps a ThinkGeo GeoTextureBrush and keeps wrapper objects for its drawing rectangle and image
 * next to the core brush. OnBrushCoreChanged rebuilds both wrappers from the core. Assigning
 * DrawingRectangle pushes the converted rectangle back into the core, and WrapMode reads and
 * writes the core directly. XML serialization writes drawingRectangle, geoImage and wrapMode child
 * elements after the base content, and reads them back in the same order.
 */
using System;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoTextureBrushWrp : GeoBrushWrp
	{
		#region Fields

		private DrawingRectangleFWrp drawingRectangle;
		private GeoImageWrp geoImage;

		#endregion

		#region Constructors

		/// <summary>
		/// Starts from a core brush that holds a new, empty GeoImage.
		/// </summary>
		public GeoTextureBrushWrp()
			: this( new GeoTextureBrush( new GeoImage() ) )
		{
		}

		internal GeoTextureBrushWrp( GeoTextureBrush brush )
			: base( brush )
		{
		}

		#endregion

		#region Properties

		protected GeoTextureBrush BrushCore { get { return base.BrushCore as GeoTextureBrush; } }

		public DrawingRectangleFWrp DrawingRectangle
		{
			get { return drawingRectangle; }
			set
			{
				// The core brush is updated only when the assigned value differs from the stored
				// one.
				if ( drawingRectangle != value )
				{
					drawingRectangle = value;
					OnDrawingRectangleChanged( EventArgs.Empty );
				}
			}
		}

		public GeoImageWrp GeoImage { get { return geoImage; } }

		public GeoWrapMode WrapMode
		{
			get { return BrushCore.GeoWrapMode; }
			set { BrushCore.GeoWrapMode = value; }
		}

		#endregion

		#region Methods

		public override GeoBrushWrp CloneDeep()
		{
			return new GeoTextureBrushWrp( BrushCore.CloneDeep() as GeoTextureBrush );
		}

		protected override void WriteXmlCore( XElement xmlElement )
		{
			base.WriteXmlCore( xmlElement );
			XElement drawingRectangleElement = new XElement( "drawingRectangle" );
			DrawingRectangle.WriteXml( drawingRectangleElement );
			xmlElement.Add( drawingRectangleElement );

			XElement geoImageElement = new XElement( "geoImage" );
			GeoImage.WriteXml( geoImageElement );
			xmlElement.Add( geoImageElement );

			xmlElement.Add( new XElement( "wrapMode", ConvertHelper.ToString( WrapMode, true ) ) );
		}

		protected override void ReadXmlCore( XElement xmlElement )
		{
			base.ReadXmlCore( xmlElement );
			// The existing rectangle wrapper is filled in place, so the DrawingRectangle setter
			// never runs. The explicit change call that follows is what copies the values it read
			// into the core brush.
			drawingRectangle.ReadXml( xmlElement.Element( "drawingRectangle" ) );
			OnDrawingRectangleChanged( EventArgs.Empty );
			GeoImage.ReadXml( xmlElement.Element( "geoImage" ) );
			WrapMode = xmlElement.Element( "wrapMode" ).Value.ToEnum<GeoWrapMode>();
		}

		protected override void OnBrushCoreChanged( EventArgs args )
		{
			// Skipped when the core is not a GeoTextureBrush, because the cast property then
			// yields null.
			if ( BrushCore != null )
			{
				drawingRectangle = DrawingRectangleFWrp.FromDrawingRectangleF( BrushCore.DrawingRectangleF );
				geoImage = GeoImageWrp.FromGeoImage( BrushCore.GeoImage );
			}
		}

		protected virtual void OnDrawingRectangleChanged( EventArgs args )
		{
			BrushCore.DrawingRectangleF = (DrawingRectangleF)drawingRectangle;
		}

		#endregion

		#region Static Methods

		public static new GeoTextureBrushWrp FromGeoTextureBrush( GeoTextureBrush brush )
		{
			// A null brush gives a null wrapper instead of an exception.
			if ( brush == null )
				return null;

			return new GeoTextureBrushWrp( brush );
		}

		#endregion

		#region Operators

		public static explicit operator GeoTextureBrush( GeoTextureBrushWrp brush )
		{
			// Returns the wrapped core brush itself, so changes made through it also show in this
			// wrapper's WrapMode.
			return brush.BrushCore;
		}

		#endregion
	}
}
