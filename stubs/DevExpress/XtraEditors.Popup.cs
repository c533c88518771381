// Stand-in for DevExpress.XtraEditors.Popup (the drop-down windows of the DevExpress WinForms editors),
// which no registry serves. The colour popup is a borderless form with two tabs: a grid of colour cells
// (predefined ones, then custom ones) and a list of the web colours; picking one sets the owner's colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraTab;

namespace DevExpress.XtraEditors.Popup
{
    public static class ColorListBoxViewInfo
    {
        /// <summary>The named, non-system colours, by name.</summary>
        public static readonly Color[] WebColors = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
            .Select(Color.FromKnownColor).Where(color => !color.IsSystemColor).ToArray();
    }

    /// <summary>Cell layout of the colour cells: predefined cells first, then the custom ones, row by row.</summary>
    public class ColorCellsControlViewInfo
    {
        public const int Columns = 8;
        public const int CellSize = 18;
        public const int CellSpacing = 3;

        public static readonly Color[] CellColors = BuildCellColors();

        private readonly Color[] customColors = Enumerable.Repeat(Color.White, 16).ToArray();

        public Color[] CustomColors { get { return customColors; } }
        public int CellCount { get { return CellColors.Length + customColors.Length; } }

        /// <summary>Five rows of eight: grey shades, then four lightness rows of seven hues plus a grey.</summary>
        private static Color[] BuildCellColors()
        {
            List<Color> colors = new List<Color>();
            for (int i = 0; i < Columns; i++)
            {
                int v = 255 * i / (Columns - 1);
                colors.Add(Color.FromArgb(v, v, v));
            }
            float[] hues = { 0f, 30f, 60f, 120f, 180f, 240f, 300f };
            foreach (float light in new[] { 0.8f, 0.6f, 0.45f, 0.3f })
            {
                foreach (float hue in hues)
                    colors.Add(FromHsl(hue, 1f, light));
                int grey = (int)(255 * light);
                colors.Add(Color.FromArgb(grey, grey, grey));
            }
            return colors.ToArray();
        }

        private static Color FromHsl(float hue, float saturation, float light)
        {
            float c = (1 - Math.Abs(2 * light - 1)) * saturation;
            float x = c * (1 - Math.Abs(hue / 60f % 2 - 1));
            float m = light - c / 2;
            float r = 0, g = 0, b = 0;
            if (hue < 60) { r = c; g = x; }
            else if (hue < 120) { r = x; g = c; }
            else if (hue < 180) { g = c; b = x; }
            else if (hue < 240) { g = x; b = c; }
            else if (hue < 300) { r = x; b = c; }
            else { r = c; b = x; }
            return Color.FromArgb((int)((r + m) * 255), (int)((g + m) * 255), (int)((b + m) * 255));
        }

        public Rectangle GetCellBounds(int index)
        {
            int step = CellSize + CellSpacing;
            return new Rectangle(CellSpacing + index % Columns * step, CellSpacing + index / Columns * step, CellSize, CellSize);
        }

        /// <summary>The cell under the point, or -1.</summary>
        public int GetCellIndex(Point point)
        {
            for (int i = 0; i < CellCount; i++)
                if (GetCellBounds(i).Contains(point))
                    return i;
            return -1;
        }

        public Color GetCellColor(int index)
        {
            return index < CellColors.Length ? CellColors[index] : customColors[index - CellColors.Length];
        }
    }

    /// <summary>Draws the colour cells; a left click picks a cell's colour for the owner editor.</summary>
    public class ColorCellsControl : Control
    {
        private readonly ColorEdit ownerEdit;
        private ColorCellsControlViewInfo viewInfo = new ColorCellsControlViewInfo();
        private bool lockFocus;

        public ColorCellsControl(ColorEdit ownerEdit)
        {
            this.ownerEdit = ownerEdit;
            DoubleBuffered = true;
            Rectangle last = viewInfo.GetCellBounds(viewInfo.CellCount - 1);
            Size = new Size(ColorCellsControlViewInfo.Columns * (ColorCellsControlViewInfo.CellSize + ColorCellsControlViewInfo.CellSpacing) + ColorCellsControlViewInfo.CellSpacing, last.Bottom + ColorCellsControlViewInfo.CellSpacing);
        }

        /// <summary>While set, the popup stays open when it loses the focus (a modal dialog is open over it).</summary>
        internal bool LockFocus { get { return lockFocus; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < viewInfo.CellCount; i++)
            {
                Rectangle bounds = viewInfo.GetCellBounds(i);
                using (Brush brush = new SolidBrush(viewInfo.GetCellColor(i)))
                    e.Graphics.FillRectangle(brush, bounds);
                e.Graphics.DrawRectangle(Pens.Gray, bounds);
            }
        }

        /// <summary>
        /// Only a left click picks a colour here. In DevExpress, a right click on a custom cell
        /// also opens a dialog for choosing that cell's colour.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = viewInfo.GetCellIndex(e.Location);
            if (e.Button == MouseButtons.Left && index >= 0)
                OnEnterColor(index);
        }

        private void OnEnterColor(int cellIndex)
        {
            Invalidate();
            if (ownerEdit != null)
            {
                ownerEdit.Color = viewInfo.GetCellColor(cellIndex);
                ownerEdit.ClosePopup();
            }
        }
    }

    public class PopupColorBuilder
    {
        public PopupColorBuilder(ColorCellsControl cellsControl) { CellsControl = cellsControl; }

        public ColorCellsControl CellsControl { get; private set; }
    }

    public class PopupColorEditForm : PopupBaseForm
    {
        private readonly ColorEdit ownerEdit;
        private readonly XtraTabControl tabControl = new XtraTabControl();
        private readonly PopupColorBuilder popupColorBuilder;

        public PopupColorEditForm(ColorEdit ownerEdit)
        {
            this.ownerEdit = ownerEdit;
            popupColorBuilder = new PopupColorBuilder(new ColorCellsControl(ownerEdit));

            // This stub builds only the Custom and Web tabs. The DevExpress colour popup also has
            // a third tab of system colours.
            TabPage cellsPage = new TabPage("Custom");
            cellsPage.Controls.Add(popupColorBuilder.CellsControl);
            TabPage webPage = new TabPage("Web");
            ListBox webList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (Color color in ColorListBoxViewInfo.WebColors)
                webList.Items.Add(color.Name);
            webList.Click += (s, e) =>
            {
                if (webList.SelectedIndex >= 0 && ownerEdit != null)
                {
                    ownerEdit.Color = ColorListBoxViewInfo.WebColors[webList.SelectedIndex];
                    ownerEdit.ClosePopup();
                }
            };
            webPage.Controls.Add(webList);
            tabControl.TabPages.Add(cellsPage);
            tabControl.TabPages.Add(webPage);
            tabControl.Dock = DockStyle.Fill;
            Controls.Add(tabControl);
            ClientSize = new Size(popupColorBuilder.CellsControl.Width + 12, popupColorBuilder.CellsControl.Height + 60);
        }

        public ColorEdit OwnerEdit { get { return ownerEdit; } }
        public XtraTabControl TabControl { get { return tabControl; } }
        public PopupColorBuilder PopupColorBuilder { get { return popupColorBuilder; } }

        protected override bool KeepOpen { get { return popupColorBuilder.CellsControl.LockFocus; } }
    }
}
