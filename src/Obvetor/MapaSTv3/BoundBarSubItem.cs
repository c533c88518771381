/*
 * Rebuilds the sub menu whenever DataSource is set, making one BarCheckItem per item: the display
 * member becomes its caption and the value member is kept in its Tag. EditValue is the state
 * shared by the items and the owner. A click assigns the item's Tag to EditValue, whose setter
 * rechecks the items and raises EditValueChanged, and a refresh rechecks the items against the
 * current value. DisplayMember and ValueMember are read only during a refresh, so changing them
 * later takes effect only after RefreshDataSource is called again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// A sub menu whose items are the items of a data source (captioned by DisplayMember, valued by
    /// ValueMember); the item of the current EditValue is checked, and clicking an item makes its
    /// value the EditValue.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BoundBarSubItem : BarSubItem
    {
        private object dataSource;
        private object editValue;

        public event EventHandler EditValueChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        [DefaultValue(null)]
        public string DisplayMember { get; set; }

        [DefaultValue(null)]
        public string ValueMember { get; set; }

        [DefaultValue(null)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                // The static Equals handles nulls. An equal value leads to no recheck and no
                // event, so clicking the item that is already checked raises nothing.
                if (Equals(editValue, value)) return;
                editValue = value;
                CheckItemOfEditValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void RefreshDataSource()
        {
            // ItemLinks is copied because RemoveLink changes the collection during the loop.
            foreach (BarItemLink link in ItemLinks.ToList())
                RemoveLink(link);
            // A null or non-enumerable source leaves the menu empty.
            if (!(dataSource is IEnumerable items)) return;
            foreach (object item in items)
            {
                var checkItem = new BarCheckItem { Caption = Convert.ToString(GetMemberValue(item, DisplayMember)), Tag = GetMemberValue(item, ValueMember) };
                // Each handler captures its own checkItem, because checkItem is declared inside
                // the loop.
                checkItem.ItemClick += (sender, args) => EditValue = checkItem.Tag;
                AddItem(checkItem);
            }
            CheckItemOfEditValue();
        }

        private void CheckItemOfEditValue()
        {
            // Values are compared by their string forms, so a Tag of int 5 matches an EditValue of
            // "5". A null EditValue unchecks every item.
            foreach (BarItemLink link in ItemLinks)
                if (link.Item is BarCheckItem checkItem)
                    checkItem.Checked = editValue != null && Equals(Convert.ToString(checkItem.Tag), Convert.ToString(editValue));
        }

        private static object GetMemberValue(object item, string member)
        {
            // An empty member name, or a property the item lacks, yields the item itself.
            if (string.IsNullOrEmpty(member)) return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[member];
            return property != null ? property.GetValue(item) : item;
        }
    }
}
