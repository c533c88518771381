using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing
{
    /// <summary>
    /// Układ ramek edycji pióra, pędzla, czcionki i stylów: wiersze z opisem i edytorem; otwiera
    /// ramki edycji pióra, pędzla i czcionki w oknie dialogowym.
    /// </summary>
    internal static class GeoEditFrameLayout
    {
        /// <summary>
        /// Tworzy tabelę wierszy wypełniającą kontener.
        /// </summary>
        public static TableLayoutPanel CreateTable(Control container)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = 2;
            table.Padding = new Padding(4);
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            container.Controls.Add(table);
            return table;
        }

        /// <summary>
        /// Dodaje wiersz: opis i edytor.
        /// </summary>
        public static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            int row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            table.Controls.Add(label, 0, row);
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            table.Controls.Add(editor, 1, row);
        }

        /// <summary>
        /// Dodaje przycisk otwierający edycję części stylu.
        /// </summary>
        public static SimpleButton AddButton(TableLayoutPanel table, string caption, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = "Zmień...";
            button.Click += click;
            AddRow(table, caption, button);
            return button;
        }

        /// <summary>
        /// Lista wyboru wartości wyliczenia, opisanych ich nazwami.
        /// </summary>
        public static ImageComboBoxEdit CreateEnumCombo(Type enumType)
        {
            ImageComboBoxEdit combo = new ImageComboBoxEdit();
            foreach (Enum value in Enum.GetValues(enumType))
            {
                combo.Properties.Items.Add(new ImageComboBoxItem(value.ToName(), value, -1));
            }
            return combo;
        }

        /// <summary>
        /// Wypełnia listę wyboru kolumny nazwami kolumn źródła danych; wpisana nazwa zostaje.
        /// </summary>
        public static void FillColumnsCombo(ComboBoxEdit combo, FeatureSource featureSource)
        {
            object value = combo.EditValue;
            combo.Properties.Items.Clear();
            foreach (FeatureSourceColumn column in featureSource.GetColumns())
            {
                combo.Properties.Items.Add(column.ColumnName);
            }
            combo.EditValue = value;
        }

        /// <summary>
        /// Edytuje kopię stylu w oknie dialogowym ramki TFrame; null, gdy edycję anulowano.
        /// </summary>
        public static TStyle EditStyle<TFrame, TStyle>(TStyle style) where TFrame : StyleEditFrame where TStyle : StyleWrp
        {
            IGeoForm<TFrame> form = GuiFramework.FormFactory.GetForm<TFrame>();
            if (style != null)
            {
                form.Frame.LoadStyle(style.CloneDeep());
            }
            return form.ShowDialog() == DialogResult.OK ? form.Frame.GetStyle() as TStyle : null;
        }

        /// <summary>
        /// Edytuje pióro w oknie dialogowym; null, gdy edycję anulowano.
        /// </summary>
        public static GeoPenWrp EditPen(GeoPenWrp pen)
        {
            IGeoForm<GeoPenEditFrame> form = GuiFramework.FormFactory.GetForm<GeoPenEditFrame>();
            form.Frame.LoadPen(pen ?? new GeoPenWrp());
            return form.ShowDialog() == DialogResult.OK ? form.Frame.GetPen() : null;
        }

        /// <summary>
        /// Edytuje pędzel w oknie dialogowym; null, gdy edycję anulowano.
        /// </summary>
        public static GeoSolidBrushWrp EditBrush(GeoSolidBrushWrp brush)
        {
            IGeoForm<GeoBrushEditFrame> form = GuiFramework.FormFactory.GetForm<GeoBrushEditFrame>();
            form.Frame.LoadBrush(brush ?? new GeoSolidBrushWrp());
            return form.ShowDialog() == DialogResult.OK ? form.Frame.GetBrush() : null;
        }

        /// <summary>
        /// Edytuje czcionkę w oknie dialogowym; null, gdy edycję anulowano.
        /// </summary>
        public static GeoFontWrp EditFont(GeoFontWrp font)
        {
            IGeoForm<GeoFontEditFrame> form = GuiFramework.FormFactory.GetForm<GeoFontEditFrame>();
            form.Frame.LoadFont(font ?? new GeoFontWrp());
            return form.ShowDialog() == DialogResult.OK ? form.Frame.GetFont() : null;
        }
    }
}
