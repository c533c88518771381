/*
 * Provides a radio group that builds its items from a bound list. Assigning a new DataSource runs
 * OnDataSourceChanged, which reads DisplayMember and ValueMember from each element by reflection
 * and builds one RadioGroupItem per element. It then replaces all existing items in a single
 * update batch and raises DataSourceChanged. Changing the member names or DisplayMemberAsLower
 * later does not rebuild the items; only a different DataSource does.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Obvetor.Geo.Gui.Controls.Editors {
    public class BoundRadioGroup : RadioGroup {
        private object dataSource;
        private string displayMember;
        private string valueMember;
        private bool displayMemberAsLower;

        public event EventHandler DataSourceChanged;

        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataSource {
            get { return this.dataSource; }
            set {
                if (dataSource != value) {
                    dataSource = value;
                    this.OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue("")]
        public string DisplayMember {
            get { return this.displayMember; }
            set { this.displayMember = value; }
        }

        [DefaultValue("")]
        public string ValueMember {
            get { return this.valueMember; }
            set { this.valueMember = value; }
        }
        [DefaultValue(false)]
        public bool DisplayMemberAsLower {
            get { return displayMemberAsLower; }
            set { displayMemberAsLower = value; }
        }

        protected virtual void OnDataSourceChanged(EventArgs args) {
            // A source that is not IEnumerable leaves the current items untouched, but
            // DataSourceChanged is still raised.
            IEnumerable lst = dataSource as IEnumerable;
            if (lst != null) {
                // Items are collected first, so the existing ones are cleared only after every
                // element has been read.
                ArrayList radioItems = new ArrayList();
                foreach (object item in lst) {
                    Type type = item.GetType();
                    // Each element must have public instance properties named by DisplayMember and
                    // ValueMember, and the display value must be non-null.
                    String displayValue = type.GetProperty(displayMember, BindingFlags.Instance | BindingFlags.Public).GetValue(item, null).ToString();
                    // Lower-casing, which uses the current culture, applies only to the caption,
                    // so "Road" shows as "road" while the item's value stays unchanged.
                    RadioGroupItem radioItem = new RadioGroupItem(type.GetProperty(valueMember, BindingFlags.Instance | BindingFlags.Public).GetValue(item, null), displayMemberAsLower ? displayValue.ToLower() : displayValue);
                    radioItems.Add(radioItem);
                }
                base.Properties.Items.BeginUpdate();
                base.Properties.Items.Clear();
                foreach (RadioGroupItem newItem in radioItems) {
                    base.Properties.Items.Add(newItem);
                }
                base.Properties.Items.EndUpdate();
            }
            if (DataSourceChanged != null) {
                DataSourceChanged(this, args);
            }
        }
    }
}
