/*
 * A DevExpress combo box repository item that fills its Items from any enumerable DataSource. Each
 * element is wrapped in a BoundComboBoxItemContent. Its text comes from the DisplayMember value
 * read through ReflectionHelper. GetValueMemberByItemContent and GetItemContentByValueMember
 * translate between an item and its ValueMember value. Items are rebuilt only when DataSource
 * changes to a different reference or RefreshDataSource is called, so set DisplayMember and
 * ValueMember before assigning the source.
 */
using Obvetor.Geo.Common.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Linq;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    [UserRepositoryItem("RegisterRepositoryItemBoundComboBox")]
    public class RepositoryItemBoundComboBox : RepositoryItemComboBox
    {
        /// <summary>
        /// Runs once before first use of the type, so the editor name is registered before any
        /// BoundComboBoxEdit is built.
        /// </summary>
        static RepositoryItemBoundComboBox()
        {
            RegisterRepositoryItemBoundComboBox();
        }

        private Object dataSource;
        private String displayMember;
        private String valueMember;

        public event EventHandler DataSourceChanged;

        public RepositoryItemBoundComboBox()
        {
        }

        public override String EditorTypeName
        {
            get
            {
                return "BoundComboBoxEdit";
            }
        }

        public Object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                // Object != compares references, so reassigning the same collection after editing
                // it does not rebuild Items; call RefreshDataSource instead.
                if (dataSource != value)
                {
                    dataSource = value;
                    RefreshDataSource();
                    // Raised after the rebuild, so handlers already see the new Items.
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        public String DisplayMember
        {
            get
            {
                return displayMember;
            }
            set
            {
                // Changing the member name does not rebuild existing items; the new name applies
                // only from the next RefreshDataSource.
                if (displayMember != value)
                {
                    displayMember = value;
                }
            }
        }

        public String ValueMember
        {
            get
            {
                return valueMember;
            }
            set
            {
                if (valueMember != value)
                {
                    valueMember = value;
                }
            }
        }

        public static void RegisterRepositoryItemBoundComboBox()
        {
            // Any existing entry under this name is removed before adding, so repeated
            // registration leaves one entry rather than a duplicate.
            var editorClassInfo = EditorRegistrationInfo.Default.Editors["BoundComboBoxEdit"];
            if (editorClassInfo != null)
                EditorRegistrationInfo.Default.Editors.Remove(editorClassInfo);

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                "BoundComboBoxEdit",
                typeof(BoundComboBoxEdit),
                typeof(RepositoryItemBoundComboBox),
                typeof(DevExpress.XtraEditors.ViewInfo.ComboBoxViewInfo),
                new DevExpress.XtraEditors.Drawing.ButtonEditPainter(),
                true,
                EditImageIndexes.ComboBoxEdit,
                typeof(DevExpress.Accessibility.ComboBoxEditAccessible)));
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            // Fields are copied directly rather than through the property setters, so no item
            // rebuild or DataSourceChanged event happens here.
            dataSource = (item as RepositoryItemBoundComboBox).dataSource;
            displayMember = (item as RepositoryItemBoundComboBox).displayMember;
            valueMember = (item as RepositoryItemBoundComboBox).valueMember;
        }

        public void RefreshDataSource()
        {
            // Clearing comes before the null check, so a null source leaves an empty list rather
            // than stale items.
            Items.Clear();
            if (dataSource == null)
                return;

            BeginUpdate();
            // A source that is not IEnumerable produces no items, but the Begin/EndUpdate pair
            // still runs.
            var enumerableData = dataSource as IEnumerable;
            if (enumerableData != null)
            {
                foreach (Object dataItem in enumerableData)
                {
                    var itemContent = new BoundComboBoxItemContent(dataItem);
                    if (!String.IsNullOrEmpty(displayMember))
                    {
                        var displayValue = ReflectionHelper.GetObjectMemberValue(dataItem, displayMember);
                        // When DisplayMember is empty or its value is null, DisplayValue keeps
                        // whatever BoundComboBoxItemContent set by default.
                        if (displayValue != null)
                            itemContent.DisplayValue = displayValue.ToString();
                    }

                    ComboBoxItem dataComboBoxItem = new ComboBoxItem(itemContent);
                    Items.Add(dataComboBoxItem);
                }
            }
            EndUpdate();
        }

        internal Object GetValueMemberByItemContent(BoundComboBoxItemContent itemContent)
        {
            return ReflectionHelper.GetObjectMemberValue(itemContent.Value, valueMember);
        }

        internal BoundComboBoxItemContent GetItemContentByValueMember(Object itemValue)
        {
            // Entries may be ComboBoxItem wrappers or raw objects, so wrappers are unwrapped to
            // their Value first. Anything that is not BoundComboBoxItemContent is skipped. The
            // first match wins on duplicates. Object.Equals on boxed values is type-sensitive: a
            // member holding int 5 does not match an itemValue of long 5.
            if (itemValue != null)
                return Items.Cast<Object>().Select(entry => entry is ComboBoxItem ? ((ComboBoxItem)entry).Value : entry).OfType<BoundComboBoxItemContent>().FirstOrDefault(item => Object.Equals(ReflectionHelper.GetObjectMemberValue(item.Value, valueMember), itemValue));
            return null;
        }

        protected virtual void OnDataSourceChanged(EventArgs args)
        {
            if (DataSourceChanged != null)
                DataSourceChanged(this, args);
        }
    }
}
