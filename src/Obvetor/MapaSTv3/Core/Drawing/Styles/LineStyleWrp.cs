/*
 * Wraps a LineStyle, keeping wrapper copies of its center, inner and outer pens and of its nested
 * custom line styles, and pushes each change back onto the wrapped style. Pen setters and the
 * three OnXxxPenChanged hooks write a pen into the core, while OnStyleCoreChanged goes the other
 * way and rebuilds every wrapper from a new core. Edits to CustomLineStyles reach the core's list
 * through a ListChanged handler, which a flag mutes while the list is rebuilt from the core. In
 * Full mode XML serialization also writes and reads the pens, the pixel offsets and the nested
 * styles; in Simple mode only the base data is handled, and the predefined style is looked up in
 * the global line style list.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using ThinkGeo.MapSuite.Core;
using ConvertHelper = Obvetor.Geo.Common.Helpers.ConvertHelper;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class LineStyleWrp : StyleWrp
    {
        /// <summary>
        /// Pen wrappers are assigned straight from the core in OnStyleCoreChanged, bypassing the
        /// setters so nothing is written back during a rebuild.
        /// </summary>
        private GeoPenWrp centerPen;
        private GeoPenWrp innerPen;
        private GeoPenWrp outerPen;
        private readonly GeoList<LineStyleWrp> customLineStyles = new GeoList<LineStyleWrp>();
        /// <summary>
        /// While true, list changes are not mirrored to the core. This stops the Clear in
        /// OnStyleCoreChanged from clearing the core list that the lazy query there still has to
        /// enumerate.
        /// </summary>
        private bool suppressCustomStylesEvents;

        /// <summary>
        /// Creates a fresh id and an empty LineStyle, which ReadXmlCore relies on for nested custom
        /// styles.
        /// </summary>
        public LineStyleWrp() : this(Guid.NewGuid(), new LineStyle()) { }

        public LineStyleWrp(Guid id, LineStyle style) : base(id, style) { }

        /// <summary>
        /// Hides the base property with a typed view; it yields null when the base core is not a
        /// LineStyle.
        /// </summary>
        private new LineStyle StyleCore
        {
            get { return base.StyleCore as LineStyle; }
        }

        public GeoPenWrp CenterPen
        {
            get { return centerPen; }
            set
            {
                // Compares references, so assigning the same pen instance again does not rewrite
                // the core; ReadXmlCore calls the change hook directly for this reason.
                if (centerPen != value)
                {
                    centerPen = value;
                    OnCenterPenChanged(EventArgs.Empty);
                }
            }
        }

        public GeoPenWrp InnerPen
        {
            get { return innerPen; }
            set
            {
                if (innerPen != value)
                {
                    innerPen = value;
                    OnInnerPenChanged(EventArgs.Empty);
                }
            }
        }

        public GeoPenWrp OuterPen
        {
            get { return outerPen; }
            set
            {
                if (outerPen != value)
                {
                    outerPen = value;
                    OnOuterPenChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The offsets live only in the wrapped style and are read and written straight through it,
        /// with no change hook.
        /// </summary>
        public float XOffsetInPixel
        {
            get { return StyleCore.XOffsetInPixel; }
            set { StyleCore.XOffsetInPixel = value; }
        }

        public float YOffsetInPixel
        {
            get { return StyleCore.YOffsetInPixel; }
            set { StyleCore.YOffsetInPixel = value; }
        }

        /// <summary>
        /// The list instance never changes; Add, Insert, Remove, Clear and Replace on it are
        /// mirrored to the core by CustomLineStyles_ListChanged.
        /// </summary>
        public GeoList<LineStyleWrp> CustomLineStyles
        {
            get { return customLineStyles; }
        }

        public static LineStyleWrp CreateStyle(Guid id, LineStyle style)
        {
            // A null style gives a null result, and the named overloads pass that null on
            // unchanged.
            if (style == null)
                return null;
            return new LineStyleWrp(id, style);
        }

        public static LineStyleWrp CreateStyle(Guid id, string name, LineStyle style)
        {
            var result = CreateStyle(id, style);
            if (result != null)
            {
                result.Name = name;
            }
            return result;
        }

        /// <summary>
        /// Example: River passes LightSkyBlue width 1, which becomes center LightSkyBlue 1, inner
        /// Transparent 1 and outer Transparent 1.
        /// </summary>
        public static LineStyleWrp CreateStyle(Guid id, string name, GeoColor centerPenColor, float centerPenWidth)
        {
            return CreateStyle(id, name, centerPenColor, centerPenWidth, GeoColor.StandardColors.Transparent, 1);
        }

        public static LineStyleWrp CreateStyle(Guid id, string name, GeoColor centerPenColor, float centerPenWidth, GeoColor innerPenColor, float innerPenWidth)
        {
            return CreateStyle(id, name, centerPenColor, centerPenWidth, innerPenColor, innerPenWidth, GeoColor.StandardColors.Transparent, 1);
        }

        public static LineStyleWrp CreateStyle(Guid id, string name, GeoColor centerPenColor, float centerPenWidth, GeoColor innerPenColor, float innerPenWidth, GeoColor outerPenColor, float outerPenWidth)
        {
            // The LineStyle constructor takes outer, inner, center, the reverse of this method's
            // parameter order.
            var style = new LineStyle(
                new GeoPen(outerPenColor, outerPenWidth), 
                new GeoPen(innerPenColor, innerPenWidth), 
                new GeoPen(centerPenColor, centerPenWidth));

            return CreateStyle(id, name, style);
        }

        /// <summary>
        /// Returns the wrapped style object itself, so changes to it affect this wrapper; a null
        /// wrapper throws NullReferenceException.
        /// </summary>
        public static explicit operator LineStyle(LineStyleWrp style)
        {
            return style.StyleCore;
        }

        protected override void Initialize()
        {
            // Mirroring of custom style edits to the core depends on this subscription.
            customLineStyles.ListChanged += CustomLineStyles_ListChanged;
        }

        protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
        {
            base.WriteXmlCore(xmlElement, mode);

            // In Simple mode only the base data is written; the style is then resolved from its
            // predefined entry by name or id.
            if (mode == SerializationMode.Simple)
            { }
            else if (mode == SerializationMode.Full)
            {
                // Each pen wrapper is written into its own child element, so CenterPen, InnerPen
                // and OuterPen must be set in Full mode.
                var centerPenElement = new XElement("centerPen");
                CenterPen.WriteXml(centerPenElement);
                xmlElement.Add(centerPenElement);

                var innerPenElement = new XElement("innerPen");
                InnerPen.WriteXml(innerPenElement);
                xmlElement.Add(innerPenElement);

                var outerPenElement = new XElement("outerPen");
                OuterPen.WriteXml(outerPenElement);
                xmlElement.Add(outerPenElement);

                xmlElement.Add(new XElement("xOffsetInPixel", ConvertHelper.ToString(XOffsetInPixel)));

                xmlElement.Add(new XElement("yOffsetInPixel", ConvertHelper.ToString(YOffsetInPixel)));

                var customLineStylesElement = new XElement("customLineStyles");

                // Nested styles are written with the same mode as their parent, each inside a
                // "style" element.
                foreach (var lineStyle in CustomLineStyles)
                {
                    var element = new XElement("style");
                    lineStyle.WriteXml(element, mode);
                    customLineStylesElement.Add(element);
                }

                xmlElement.Add(customLineStylesElement);

            }

        }

        protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
        {
            base.ReadXmlCore(xmlElement, mode);

            if (mode == SerializationMode.Simple)
            { }
            else if (mode == SerializationMode.Full)
            {
                // The pen wrapper is filled in place and its reference does not change, so the
                // setter would skip the update; the hook is called to push the read pen into the
                // core.
                CenterPen.ReadXml(xmlElement.Element("centerPen"));
                OnCenterPenChanged(EventArgs.Empty);

                InnerPen.ReadXml(xmlElement.Element("innerPen"));
                OnInnerPenChanged(EventArgs.Empty);

                OuterPen.ReadXml(xmlElement.Element("outerPen"));
                OnOuterPenChanged(EventArgs.Empty);

                // These elements must be present in Full mode; a missing element throws a
                // NullReferenceException.
                XOffsetInPixel = xmlElement.Element("xOffsetInPixel").Value.ToSingle();

                YOffsetInPixel = xmlElement.Element("yOffsetInPixel").Value.ToSingle();

                // Clearing first drops old nested styles, and the handler mirrors both the clear
                // and each add to the core.
                customLineStyles.Clear();
                var customLineStylesElement = xmlElement.Element("customLineStyles");
                // A missing "customLineStyles" element throws here; an empty one leaves the list
                // empty.
                if (customLineStylesElement.HasElements)
                {
                    foreach (var element in customLineStylesElement.Elements())
                    {
                        var lineStyle = new LineStyleWrp();
                        lineStyle.ReadXml(element);
                        customLineStyles.Add(lineStyle);
                    }
                }

            }
        }

        protected override StyleWrp GetPredefinedStyle(string name)
        {
            // Used when a style is resolved from its predefined entry by name; the lookup goes
            // through the global configuration's line style list.
            return CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetByName(name, true);
        }

        protected override StyleWrp GetPredefinedStyle(Guid id)
        {
            return CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetById(id, true);
        }

        protected override void OnStyleCoreChanged(EventArgs args)
        {
            base.OnStyleCoreChanged(args);

            // The pens are rebuilt from the new core's pens, and each nested style gets a new
            // random Guid, so nested ids differ after every rebuild.
            if (StyleCore != null)
            {
                centerPen = GeoPenWrp.FromGeoPen(StyleCore.CenterPen);
                innerPen = GeoPenWrp.FromGeoPen(StyleCore.InnerPen);
                outerPen = GeoPenWrp.FromGeoPen(StyleCore.OuterPen);
                suppressCustomStylesEvents = true;
                var custom = (from item in StyleCore.CustomLineStyles
                              select CreateStyle(Guid.NewGuid(), item));
                customLineStyles.Clear();
                customLineStyles.AddRange(custom);
                suppressCustomStylesEvents = false;
            }
        }

        /// <summary>
        /// Writes the wrapper's pen into the core through its explicit GeoPen conversion, and is
        /// called after every pen change.
        /// </summary>
        protected virtual void OnCenterPenChanged(EventArgs args)
        {
            StyleCore.CenterPen = (GeoPen) centerPen;
        }

        protected virtual void OnInnerPenChanged(EventArgs args)
        {
            StyleCore.InnerPen = (GeoPen) innerPen;
        }

        protected virtual void OnOuterPenChanged(EventArgs args)
        {
            StyleCore.OuterPen = (GeoPen) outerPen;
        }

        /// <summary>
        /// Insert and Replace use only args.Index and the first item, while Add and Remove handle
        /// every item; Remove matches core entries by the wrapped style each item converts to.
        /// </summary>
        private void CustomLineStyles_ListChanged(object sender, GeoListChangedEventArgs<LineStyleWrp> args)
        {
            if (suppressCustomStylesEvents)
                return;

            switch (args.Action)
            {
                case GeoListAction.Add:
                    foreach (var item in args.Items)
                    {
                        StyleCore.CustomLineStyles.Add((LineStyle) item);
                    }
                    break;
                case GeoListAction.Insert:
                    StyleCore.CustomLineStyles.Insert(args.Index, (LineStyle) args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (var item in args.Items)
                    {
                        StyleCore.CustomLineStyles.Remove((LineStyle)item);
                    }
                    break;
                case GeoListAction.Clear:
                    StyleCore.CustomLineStyles.Clear();
                    break;
                case GeoListAction.Replace:
                    StyleCore.CustomLineStyles[args.Index] = (LineStyle) args.Items.First();
                    break;
                default:
                    break;
            }
        }

    }
}
