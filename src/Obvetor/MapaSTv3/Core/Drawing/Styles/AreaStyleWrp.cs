/*
 * Wraps a ThinkGeo AreaStyle so its fill brush, outline pen, advanced settings and nested custom
 * area styles can be edited and saved as XML. When the base class reports a new core style,
 * OnStyleCoreChanged rebuilds the wrapper fields from it. After that, the FillSolidBrush and
 * OutlinePen setters and any change to CustomAreaStyles are pushed back into the core, keeping
 * both sides in step. WriteXmlCore and ReadXmlCore extend the base XML with the full style in Full
 * mode only.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;

using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
	public class AreaStyleWrp : StyleWrp
	{
		/// <summary>
		/// Wrapper copies of the core's brush, pen and advanced settings, rebuilt in
		/// OnStyleCoreChanged. The brush and pen reach StyleCore again only through their setters
		/// or the explicit calls in ReadXmlCore.
		/// </summary>
		private GeoSolidBrushWrp fillSolidBrush;
		private GeoPenWrp outlinePen;
		private AreaStyleAdvancedWrp advanced;

		/// <summary>
		/// Starts with a fresh random Guid and an empty AreaStyle; ReadXmlCore creates each nested
		/// style this way and then fills it from XML.
		/// </summary>
		public AreaStyleWrp()
			: this(Guid.NewGuid(), new AreaStyle())
		{
		}

		/// <summary>
		/// C# runs this initializer before the base constructor, so the list already exists if base
		/// construction calls Initialize or OnStyleCoreChanged, both of which use it.
		/// </summary>
		private GeoList<AreaStyleWrp> customAreaStyles = new GeoList<AreaStyleWrp>();

		public AreaStyleWrp(Guid id, AreaStyle style)
			: base(id, style)
		{
		}

		private AreaStyle StyleCore
		{
			get { return base.StyleCore as AreaStyle; }
		}

		public GeoSolidBrushWrp FillSolidBrush
		{
			get { return this.fillSolidBrush; }
			set
			{
				if (this.fillSolidBrush != value)
				{
					this.fillSolidBrush = value;
					OnFillSolidBrushChanged(EventArgs.Empty);
				}
			}
		}

		public GeoPenWrp OutlinePen
		{
			get { return this.outlinePen; }
			set
			{
				if (this.outlinePen != value)
				{
					this.outlinePen = value;
					OnOutlinePenChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Converts by casting between PenBrushDrawingOrderEx and the library's
		/// PenBrushDrawingOrder, so a member maps correctly only if both enums share its underlying
		/// value.
		/// </summary>
		public PenBrushDrawingOrderEx PenBrushDrawingOrder
		{
			get { return (PenBrushDrawingOrderEx)this.StyleCore.PenBrushDrawingOrder; }
			set { this.StyleCore.PenBrushDrawingOrder = (PenBrushDrawingOrder)value; }
		}

		public float XOffsetInPixel
		{
			get { return this.StyleCore.XOffsetInPixel; }
			set { this.StyleCore.XOffsetInPixel = value; }
		}

		public float YOffsetInPixel
		{
			get { return this.StyleCore.YOffsetInPixel; }
			set { this.StyleCore.YOffsetInPixel = value; }
		}

		public AreaStyleAdvancedWrp Advanced
		{
			get { return this.advanced; }
		}

		public GeoList<AreaStyleWrp> CustomAreaStyles
		{
			get { return this.customAreaStyles; }
		}

		public static AreaStyleWrp CreateStyle(Guid id, AreaStyle style)
		{
			// A null core style gives a null wrapper, which the named overload passes on without
			// setting a name.
			if (style == null) return null;
			var AreaStyle = new AreaStyleWrp(id, style);
			return AreaStyle;
		}

		public static AreaStyleWrp CreateStyle(Guid id, string name, AreaStyle style)
		{
			var AreaStyle = CreateStyle(id, style);

			if (AreaStyle != null)
				AreaStyle.Name = name;

			return AreaStyle;
		}

		public static AreaStyleWrp CreateStyle(Guid id, string name, GeoColor brushColor)
		{
			return CreateStyle(id, name, brushColor, GeoColor.StandardColors.Transparent, 1);
		}

		public static AreaStyleWrp CreateStyle(Guid id, string name, GeoColor brushColor, GeoColor penColor, float penWidth)
		{
			return CreateStyle(id, name, brushColor, penColor, penWidth, DrawingLineCap.Flat, DrawingLineCap.Flat, DrawingLineJoin.Round, LineDashStyle.Solid, GeoDashCap.Flat);
		}

		public static AreaStyleWrp CreateStyle(Guid id, string name, GeoColor brushColor, GeoColor penColor, float penWidth,
			DrawingLineCap penStartCap, DrawingLineCap penEndCap, DrawingLineJoin penLineJoin, LineDashStyle penDashStyle, GeoDashCap penDashCap)
		{
			// The pen and brush are created first, and the remaining pen attributes are set on
			// style.OutlinePen afterwards. The finished AreaStyle is then wrapped and named.
			var style = new AreaStyle(new GeoPen(penColor, penWidth), new GeoSolidBrush(brushColor));
			style.OutlinePen.StartCap = penStartCap;
			style.OutlinePen.EndCap = penEndCap;
			style.OutlinePen.LineJoin = penLineJoin;
			style.OutlinePen.DashStyle = penDashStyle;
			style.OutlinePen.DashCap = penDashCap;

			return CreateStyle(id, name, style);
		}

		public static explicit operator AreaStyle(AreaStyleWrp style)
		{
			return style.StyleCore;
		}

		protected override void Initialize()
		{
			this.customAreaStyles.ListChanged += CustomAreaStyles_ListChanged;
		}

		protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
		{
			base.WriteXmlCore(xmlElement, mode);

			// Simple mode writes only what the base class writes; the full style is written only
			// in Full mode.
			if (mode == SerializationMode.Simple) { }
			else if (mode == SerializationMode.Full)
			{
				var fillSolidBrushElem = new XElement("fillSolidBrush");
				this.FillSolidBrush.WriteXml(fillSolidBrushElem);
				xmlElement.Add(fillSolidBrushElem);

				var outlinePenElem = new XElement("outlinePen");
				this.OutlinePen.WriteXml(outlinePenElem);
				xmlElement.Add(outlinePenElem);

				xmlElement.Add(new XElement("penBrushDrawingOrder", ConvertHelper.ToString(this.PenBrushDrawingOrder, true)));
				xmlElement.Add(new XElement("xOffsetInPixel", ConvertHelper.ToString(this.XOffsetInPixel)));
				xmlElement.Add(new XElement("yOffsetInPixel", ConvertHelper.ToString(this.YOffsetInPixel)));

				var advancedElem = new XElement("advanced");
				this.Advanced.WriteXml(advancedElem);
				xmlElement.Add(advancedElem);

				// Nested styles are written with the same mode, each under its own style element,
				// so a Full write recurses through them.
				var customAreaStylesElem = new XElement("customAreaStyles");
				foreach (var customAreaStyle in this.CustomAreaStyles)
				{
					var customAreaStyleElem = new XElement("style");
					customAreaStyle.WriteXml(customAreaStyleElem, mode);
					customAreaStylesElem.Add(customAreaStyleElem);
				}
				xmlElement.Add(customAreaStylesElem);
			}
		}

		protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
		{
			base.ReadXmlCore(xmlElement, mode);

			if (mode == SerializationMode.Simple) { }
			else if (mode == SerializationMode.Full)
			{
				this.FillSolidBrush.ReadXml(xmlElement.Element("fillSolidBrush"));
				// ReadXml fills the existing brush wrapper in place instead of assigning the
				// property, so the setter does not run; this call copies the result into the core.
				// The pen below is handled the same way.
				OnFillSolidBrushChanged(EventArgs.Empty);

				this.OutlinePen.ReadXml(xmlElement.Element("outlinePen"));
				OnOutlinePenChanged(EventArgs.Empty);

				// Each Element(...).Value is read directly, so these three elements must be
				// present in Full-mode XML.
				this.PenBrushDrawingOrder = ConvertHelper.ToEnum<PenBrushDrawingOrderEx>(xmlElement.Element("penBrushDrawingOrder").Value);
				this.XOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("xOffsetInPixel").Value);
				this.YOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("yOffsetInPixel").Value);
				
				this.Advanced.ReadXml(xmlElement.Element("advanced"));

				// The custom brush is copied to the core only when one was read; otherwise the
				// core keeps its current custom brush.
				if (this.Advanced.FillCustomBrush != null)
				{
					this.StyleCore.Advanced.FillCustomBrush = (GeoBrush)this.Advanced.FillCustomBrush;
				}

                // With suppression off, Clear and each Add below raise ListChanged, so the core's
                // CustomAreaStyles is cleared and refilled to match.
                this.customAreaStyles.Clear();

                var customAreaStylesElem = xmlElement.Element("customAreaStyles");
                if (customAreaStylesElem.HasElements)
                {
                    foreach (var customAreaStyleElem in customAreaStylesElem.Elements())
                    {
                        var customAreaStyle = new AreaStyleWrp();
                        customAreaStyle.ReadXml(customAreaStyleElem);
                        this.customAreaStyles.Add(customAreaStyle);
                    }
                }
			}
		}

		protected override StyleWrp GetPredefinedStyle(string name)
		{
			return CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetByName(name, true);
		}

		protected override StyleWrp GetPredefinedStyle(Guid id)
		{
			return CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetById(id, true);
		}

		protected override void OnStyleCoreChanged(EventArgs args)
		{
			base.OnStyleCoreChanged(args);

			// The wrappers are assigned to the fields directly, bypassing the setters, because
			// they were just built from the core and need not be written back.
			if (this.StyleCore != null)
			{
				this.fillSolidBrush = GeoSolidBrushWrp.FromGeoSolidBrush(this.StyleCore.FillSolidBrush);
				this.outlinePen = GeoPenWrp.FromGeoPen(this.StyleCore.OutlinePen);
				this.advanced = AreaStyleAdvancedWrp.FromAreaStyleAdvanced(this.StyleCore.Advanced);

				// Suppression is needed because Select is lazy. If the Clear were mirrored, it
				// would empty the core list before AddRange enumerates it, and the rebuilt wrapper
				// list would come out empty. Each nested wrapper also gets a new Guid on every
				// rebuild.
				this.suppressCustomStylesEvents = true;
				var items = this.StyleCore.CustomAreaStyles.Select((item) => CreateStyle(Guid.NewGuid(), item));
				this.customAreaStyles.Clear();
				this.customAreaStyles.AddRange(items);
				this.suppressCustomStylesEvents = false;
			}
		}

		protected virtual void OnFillSolidBrushChanged(EventArgs args)
		{
			this.StyleCore.FillSolidBrush = (GeoSolidBrush)this.fillSolidBrush;
		}

		protected virtual void OnOutlinePenChanged(EventArgs args)
		{
			this.StyleCore.OutlinePen = (GeoPen)this.outlinePen;
		}

		private bool suppressCustomStylesEvents;

		/// <summary>
		/// Mirrors wrapper-list changes into StyleCore.CustomAreaStyles. An Insert carries one item
		/// placed at args.Index, and any action not handled here leaves the core list unchanged.
		/// </summary>
		private void CustomAreaStyles_ListChanged(object sender, GeoListChangedEventArgs<AreaStyleWrp> args)
		{
			if (this.suppressCustomStylesEvents) return;

			switch (args.Action)
			{
				case GeoListAction.Add:
					// Each wrapper is converted through Style to its core AreaStyle before being
					// added.
					foreach (StyleWrp item in args.Items)
						this.StyleCore.CustomAreaStyles.Add((AreaStyle)(Style)item);

					break;

				case GeoListAction.Insert:
					this.StyleCore.CustomAreaStyles.Insert(args.Index, (AreaStyle)args.Items.First());
					break;

				case GeoListAction.Remove:
					foreach (StyleWrp item in args.Items)
						this.StyleCore.CustomAreaStyles.Remove((AreaStyle)(Style)item);
					break;

				case GeoListAction.Clear:
					this.StyleCore.CustomAreaStyles.Clear();
					break;
			}
		}
	}
}
