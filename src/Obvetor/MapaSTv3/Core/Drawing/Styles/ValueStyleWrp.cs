/*
 * Wraps a Map Suite ValueStyle with a list of ValueItemWrp wrappers kept in step both ways. A new
 * core style is unpacked into wrappers, with each item's styles wrapped through
 * StylesFactory.FromStyle, and each change of the wrapper list rebuilds the core's item list from
 * the wrapped items. The XML adds the column name and one valueItem element per item to the base
 * fields. There are no predefined value styles, so Simple mode writes and reads the same as Full.
 */
using System;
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
    /// Wraps a value style: the features are drawn with the styles of the value item whose value
    /// their column (ColumnName) holds. ValueItems is kept in step with the wrapped style's items.
    /// </summary>
    public class ValueStyleWrp : StyleWrp
    {
        /// <summary>
        /// Field initializers run before the base constructor, which sets the core and so calls
        /// OnStyleCoreChanged; that override fills this list, so the list must already exist.
        /// </summary>
        private readonly GeoList<ValueItemWrp> valueItems = new GeoList<ValueItemWrp>();
        private bool suppressValueItemsEvents;

        public ValueStyleWrp()
            : this(Guid.NewGuid(), new ValueStyle())
        {
        }

        public ValueStyleWrp(Guid id, ValueStyle style)
            : base(id, style)
        {
            // Subscribed only after construction has wrapped the core's items, so that first
            // wrapping does not write back into the core.
            valueItems.ListChanged += (sender, args) => SynchronizeCore();
        }

        public string ColumnName
        {
            get { return ValueStyleCore.ColumnName; }
            set { ValueStyleCore.ColumnName = value; }
        }

        public GeoList<ValueItemWrp> ValueItems
        {
            get { return valueItems; }
        }

        private ValueStyle ValueStyleCore
        {
            get { return (ValueStyle)StyleCore; }
        }

        /// <summary>A copy with the same id whose items are copies too.</summary>
        public override StyleWrp CloneDeep()
        {
            // Built around an empty core; adding the copied items fires the sync, which fills the
            // new core with the copies' items.
            var clone = new ValueStyleWrp(Id, new ValueStyle()) { Name = Name, IsActive = IsActive, IsVisible = IsVisible, IsModifiable = IsModifiable };
            clone.ColumnName = ColumnName;
            clone.ValueItems.AddRange(valueItems.Select(item => item.CloneDeep()));
            return clone;
        }

        private void SynchronizeCore()
        {
            // Skipped while OnStyleCoreChanged is wrapping, because clearing the list would
            // otherwise clear the core's own items before they are read.
            if (suppressValueItemsEvents) return;
            ValueStyleCore.ValueItems.Clear();
            foreach (ValueItemWrp item in valueItems)
                ValueStyleCore.ValueItems.Add(item.ValueItemCore);
        }

        /// <summary>Wraps the items of a new core style.</summary>
        protected override void OnStyleCoreChanged(EventArgs args)
        {
            suppressValueItemsEvents = true;
            valueItems.Clear();
            // Nested styles are wrapped with an empty id, and a nested style type that FromStyle
            // has no wrapper for throws NotSupportedException.
            valueItems.AddRange(ValueStyleCore.ValueItems.Select(item =>
                new ValueItemWrp(item, item.CustomStyles.Select(style => StylesFactory.FromStyle(Guid.Empty, style)).ToList())));
            suppressValueItemsEvents = false;
            base.OnStyleCoreChanged(args);
        }

        protected override void Initialize()
        {
        }

        protected override StyleWrp GetPredefinedStyle(string name)
        {
            return null;
        }

        protected override StyleWrp GetPredefinedStyle(Guid id)
        {
            return null;
        }

        protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
        {
            base.WriteXmlCore(xmlElement, mode);
            xmlElement.Add(new XElement("columnName", ColumnName));
            XElement itemsElement = new XElement("valueItems");
            foreach (ValueItemWrp item in valueItems)
            {
                XElement itemElement = new XElement("valueItem");
                item.WriteXml(itemElement);
                itemsElement.Add(itemElement);
            }
            xmlElement.Add(itemsElement);
        }

        protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
        {
            // The base part runs first, and since there are no predefined value styles it never
            // replaces the core.
            base.ReadXmlCore(xmlElement, mode);
            XElement columnNameElement = xmlElement.Element("columnName");
            if (columnNameElement != null)
                ColumnName = columnNameElement.Value;
            XElement itemsElement = xmlElement.Element("valueItems");
            // Without a valueItems element the current items stay; with one, the items are
            // replaced and each item added rebuilds the core's list.
            if (itemsElement != null)
            {
                valueItems.Clear();
                foreach (XElement itemElement in itemsElement.Elements("valueItem"))
                {
                    var item = new ValueItemWrp();
                    item.ReadXml(itemElement);
                    valueItems.Add(item);
                }
            }
        }
    }
}
