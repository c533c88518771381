/*
 * A named group of items, tagged with an info kind and an id. InfoContent groups sections by kind
 * and name. Its text is each item's text, joined by two formatter new lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Info.Formatter;

namespace Obvetor.MapaSTv3.Core.Info
{
    public class InfoSection : IInfoFormattable
    {
        private InfoKind infoKind;
        private Guid id;
        private string name;
        private List<InfoSectionItem> items = new List<InfoSectionItem>();

        public InfoSection(InfoKind infoKind, Guid id, string name) : this(infoKind, id, name, null) { }

        /// <summary>
        /// A null items argument leaves the list empty. Otherwise the items are copied into this
        /// section's own list.
        /// </summary>
        public InfoSection(InfoKind infoKind, Guid id, string name, IEnumerable<InfoSectionItem> items)
        {
            this.infoKind = infoKind;
            this.id = id;
            this.name = name;
            if (items != null)
            {
                this.items.AddRange(items);
            }
        }

        public InfoKind InfoKind
        {
            get
            {
                return infoKind;
            }
            set
            {
                infoKind = value;
            }
        }
        public Guid Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public List<InfoSectionItem> Items
        {
            get
            {
                return items;
            }
        }

        public virtual string GetFormattedText(IInfoFormatter formatter)
        {
            List<string> itemsFormatted = new List<string>(items.Count);
            string newLineFormatted = InfoElement.NewLine.GetFormattedText(formatter);
            foreach (var item in items)
            {
                string itemFormatted = item.GetFormattedText(formatter);
                itemsFormatted.Add(itemFormatted);
            }
            // Aggregate without a seed throws on an empty sequence, so the case with no items
            // returns an empty string here first.
            if (itemsFormatted.Any())
            {
                // For example, items A, B and C in HTML give A<br /><br />B<br /><br />C, with no
                // separator after the last one. An item that returns empty text is still joined,
                // which leaves extra new lines.
                return itemsFormatted.Aggregate((item1, item2) => String.Format("{0}{2}{2}{1}", item1, item2, newLineFormatted));
            }
            return String.Empty;
        }
    }
}
