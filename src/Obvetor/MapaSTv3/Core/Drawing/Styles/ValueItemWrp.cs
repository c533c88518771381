/*
 * Pairs a Map Suite ValueItem with a list of style wrappers. Each change the list reports clears
 * the item's own style list and refills it with the Map Suite styles behind the wrappers, so the
 * item draws with what the list holds. Copying and XML reading both work through that list. The
 * XML stores the value and the style wrappers inside a customStyles element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// One value of a value style and the styles that draw the features holding it. CustomStyles
    /// is kept in step with the wrapped item's own style list.
    /// </summary>
    public class ValueItemWrp : ICloneableDeep<ValueItemWrp>, IXmlSerializable
    {
        private readonly ValueItem valueItemCore;
        private readonly GeoList<StyleWrp> customStyles = new GeoList<StyleWrp>();

        public ValueItemWrp()
            : this(new ValueItem(), new StyleWrp[0])
        {
        }

        internal ValueItemWrp(ValueItem valueItem, IEnumerable<StyleWrp> styles)
        {
            valueItemCore = valueItem;
            customStyles.AddRange(styles);
            // Subscribed after the initial styles are added, so those styles reach the item's list
            // only through the next reported change; ValueStyleWrp passes wrappers of styles the
            // item already holds.
            customStyles.ListChanged += (sender, args) => SynchronizeCore();
        }

        public string Value
        {
            get { return valueItemCore.Value; }
            set { valueItemCore.Value = value; }
        }

        public GeoList<StyleWrp> CustomStyles
        {
            get { return customStyles; }
        }

        internal ValueItem ValueItemCore
        {
            get { return valueItemCore; }
        }

        private void SynchronizeCore()
        {
            // Rebuilt in full on every change rather than edited step by step, so the item's
            // styles always match the list in content and order.
            valueItemCore.CustomStyles.Clear();
            foreach (StyleWrp style in customStyles)
                valueItemCore.CustomStyles.Add((Style)style);
        }

        public ValueItemWrp CloneDeep()
        {
            var clone = new ValueItemWrp { Value = Value };
            // Adding to the clone's list fires its sync, so the clone's new ValueItem gets the
            // copied styles.
            clone.CustomStyles.AddRange(customStyles.Select(item => item.CloneDeep()));
            return clone;
        }

        public void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("value", Value));
            XElement stylesElement = new XElement("customStyles");
            XmlSerializationHelper.WriteXml(stylesElement, customStyles.Cast<IXmlWritable>());
            xmlElement.Add(stylesElement);
        }

        public void ReadXml(XElement xmlElement)
        {
            Value = xmlElement.Element("value").Value;
            var styles = new List<StyleWrp>();
            XmlSerializationHelper.ReadXml(xmlElement.Element("customStyles"), styles);
            // Clearing and then adding each fire the sync, leaving the item with exactly the
            // styles read.
            customStyles.Clear();
            customStyles.AddRange(styles);
        }
    }
}
