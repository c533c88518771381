/*
 * Holds the settings behind ZoomLevelCombo. It turns a list of zoom level wrappers into drop-down
 * rows headed by a "Brak" entry and registers the editor under the name "ZoomLevelCombo". When one
 * combo's value changes, it narrows the linked LimitedZoomLevelsCombo to levels whose scale is at
 * least as large. DataSource must be an IList of ZoomLevelWrp; anything else clears the rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace Obvetor.MapaSTv3.Gui.Controls.ZoomLevel
{
    [UserRepositoryItem("RegisterRepositoryItemZoomLevelCombo")]
    public class RepositoryItemZoomLevelCombo : RepositoryItemLookUpEdit
    {
        private const string EMPTY_ZOOM_LEVEL_NAME = "Brak";

        private IList<ZoomLevelWrp> zoomLevels;
        private List<ZoomLevelComboItem> items;

        static RepositoryItemZoomLevelCombo()
        {
            // Registration runs before any instance exists, so the editor name resolves to this
            // type and to ZoomLevelCombo.
            RegisterRepositoryItemZoomLevelCombo();
        }

        public RepositoryItemZoomLevelCombo()
        {
            ShowHeader = false;
            ShowFooter = false;
            // Rows are ZoomLevelComboItem objects: the shown text is their Name and the edit value
            // is their ZoomLevelWrp, which RaiseEditValueChanging relies on when it casts values.
            base.DisplayMember = "Name";
            base.ValueMember = "ZoomLevel";
            NullText = EMPTY_ZOOM_LEVEL_NAME;
        }

        public override string EditorTypeName
        {
            get { return "ZoomLevelCombo"; }
        }

        public object DataSource
        {
            get { return zoomLevels; }
            set
            {
                // This property hides the base DataSource: it keeps the wrapper list for filtering
                // and hands the base only the built rows.
                zoomLevels = value as IList<ZoomLevelWrp>;
                if (zoomLevels != null && zoomLevels.Any())
                {
                    items = new List<ZoomLevelComboItem> {new ZoomLevelComboItem(EMPTY_ZOOM_LEVEL_NAME, string.Empty, 0)};
                    // The "Brak" row takes number 0 and levels are numbered from 1 in list order,
                    // so three levels give "Brak", "Poziom 1", "Poziom 2", "Poziom 3".
                    items.AddRange(zoomLevels.Select(item => new ZoomLevelComboItem(item, zoomLevels.IndexOf(item) + 1)));
                    base.DataSource = items;
                }
                else
                {
                    base.DataSource = null;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public sealed override string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        #region Static Methods

        public static void RegisterRepositoryItemZoomLevelCombo()
        {
            // An existing entry is removed first, so calls from both static constructors leave a
            // single registration.
            var existClassInfo = EditorRegistrationInfo.Default.Editors["ZoomLevelCombo"];
            if (existClassInfo != null)
            {
                EditorRegistrationInfo.Default.Editors.Remove(existClassInfo);
            }

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                "ZoomLevelCombo",
                typeof (ZoomLevelCombo), typeof (RepositoryItemZoomLevelCombo),
                typeof (DevExpress.XtraEditors.ViewInfo.LookUpEditViewInfo),
                new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, (EditImageIndexes) 14,
                typeof (DevExpress.Accessibility.ComboBoxEditAccessible)));
        }

        #endregion

        #region Properties

        public ZoomLevelCombo OwnerEdit
        {
            get { return base.OwnerEdit as ZoomLevelCombo; }
        }

        public LookUpEdit OwnerEditBase
        {
            get { return base.OwnerEdit; }
        }

        #endregion

        #region Events

        protected override void RaiseEditValueChanging(ChangingEventArgs e)
        {
            base.RaiseEditValueChanging(e);
            // Nothing is narrowed when no combo is linked or the change was cancelled.
            if (e.Cancel || OwnerEdit.LimitedZoomLevelsCombo == null) return;

            // A null value, as from the "Brak" row, counts as scale 0.
            int lowerZoomLevelScale = OwnerEdit.LimitedZoomLevelsCombo.EditValue != null ? (int) (OwnerEdit.LimitedZoomLevelsCombo.EditValue as ZoomLevelWrp).Scale : 0;
            int upperZoomLevelScale = e.NewValue != null ? (int) (e.NewValue as ZoomLevelWrp).Scale : 0;

            if (upperZoomLevelScale == 0)
            {
                OwnerEdit.LimitedZoomLevelsCombo.Properties.DataSource = zoomLevels;
            }
            else
            {
                // Example: scales 1000, 5000 and 10000 with a new value of 5000 leave 5000 and
                // 10000 in the linked combo.
                OwnerEdit.LimitedZoomLevelsCombo.Properties.DataSource = zoomLevels.Where(item => item.Scale >= upperZoomLevelScale).ToList();
            }

            // The linked value is reset to its first row, the "Brak" entry, when this combo is
            // cleared or the linked scale is smaller, for example 1000 against 5000.
            if (upperZoomLevelScale == 0 || lowerZoomLevelScale < upperZoomLevelScale)
            {
                OwnerEdit.LimitedZoomLevelsCombo.EditValue = OwnerEdit.LimitedZoomLevelsCombo.Properties.items.First().ZoomLevel;
            }
        }

        protected override void OnDataSourceChanged(object sender, EventArgs e)
        {
            base.OnDataSourceChanged(sender, e);
            Columns.Clear();
            Columns.Add(new LookUpColumnInfo("Name", 15, "Poziom"));
            Columns.Add(new LookUpColumnInfo("Scale", 20, "Skala"));
            // DataSource here is this class's own property, so the check is on the stored wrapper
            // list.
            var dataSourceItems = DataSource as IEnumerable;
            if (dataSourceItems != null)
            {
                dataSourceItems.Cast<object>().Count();
                // The drop-down is made tall enough for every row, the "Brak" entry included.
                DropDownRows = items.Count;
            }
        }

        #endregion
    }
}
