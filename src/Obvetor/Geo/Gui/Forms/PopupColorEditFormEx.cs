/*
 * Extends a color editor's popup so users can choose custom colors in a color dialog. The
 * constructor adds a header button to the popup's tab control and handles mouse-downs on the color
 * cells. Both handlers reach private members of ColorCellsControl by reflection: the lockFocus
 * field, the viewInfo field and the OnEnterColor method. Each handler locks focus and hides
 * shadows while a modal dialog is open, stores the chosen color in a custom slot, and passes that
 * slot's cell index to OnEnterColor. Focus and shadows are restored in a finally block.
 */
using DevExpress.XtraEditors.Popup;
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Win;

namespace Obvetor.Geo.Gui.Forms
{
    public class PopupColorEditFormEx : PopupColorEditForm
    {        
        /// <summary>
        /// Wires the header button and the cell mouse-down handler once, when the popup is built.
        /// </summary>
        public PopupColorEditFormEx(ColorEdit ownerEdit)
            : base(ownerEdit)
        {
            var button = new CustomHeaderButton(ButtonPredefines.Glyph);
            button.ImageLocation = ImageLocation.MiddleLeft;
            button.Image = Properties.Resources.PageColor_16;
            button.ToolTip = "Własny";
            button.Enabled = true;
            this.TabControl.CustomHeaderButtonClick += TabControl_CustomHeaderButtonClick;
            this.TabControl.CustomHeaderButtons.Add(button);
            this.PopupColorBuilder.CellsControl.MouseDown += CellsControl_MouseDown;            
        }

        /// <summary>
        /// Sets the cells control's private lockFocus flag by reflection, so the popup's focus
        /// handling is held while a dialog owns the screen.
        /// </summary>
        private void LockFocus(bool state)
        {
            typeof(ColorCellsControl).GetField("lockFocus", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.PopupColorBuilder.CellsControl, state);
        }

        private void TabControl_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {            
            LockFocus(true);
            this.HideShadows();
            try
            {
                Type type = typeof(ColorCellsControl);
                FieldInfo viewInfoField = type.GetField("viewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo enterColorMethod = type.GetMethod("OnEnterColor", BindingFlags.Instance | BindingFlags.NonPublic);
                // A null viewInfo here makes the next lines throw, but the finally block still
                // releases focus and shadows.
                ColorCellsControlViewInfo viewInfo = viewInfoField.GetValue(this.PopupColorBuilder.CellsControl) as ColorCellsControlViewInfo;                
                var colorDialog = new ColorDialogEx();
                colorDialog.Color = Color.White;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // The header button always fills the first custom slot, whose cell index is
                    // CellColors.Length because custom cells follow the fixed palette.
                    viewInfo.CustomColors[0] = colorDialog.Color;
                    enterColorMethod.Invoke(this.PopupColorBuilder.CellsControl, new object[] { ColorCellsControlViewInfo.CellColors.Length });
                }
            }
            finally
            {
                // Runs even when the dialog is cancelled or a reflection call throws, so the popup
                // is never left locked.
                LockFocus(false);
                this.ShowHideShadows();
            }
        }

        private void CellsControl_MouseDown(object sender, MouseEventArgs e)
        {
            Type type = typeof(ColorCellsControl);
            FieldInfo viewInfoField = type.GetField("viewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo enterColorMethod = type.GetMethod("OnEnterColor", BindingFlags.Instance | BindingFlags.NonPublic);
            ColorCellsControlViewInfo viewInfo = viewInfoField.GetValue(this.PopupColorBuilder.CellsControl) as ColorCellsControlViewInfo;            
            int cellIndex = viewInfo.GetCellIndex(new Point(e.X, e.Y));
            // Only right-clicks on custom cells react; clicks on fixed palette cells do nothing in
            // this handler.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0 && cellIndex >= ColorCellsControlViewInfo.CellColors.Length)
            {
                var colorDialog = new ColorDialog();
                colorDialog.FullOpen = true;
                colorDialog.Color = viewInfo.GetCellColor(cellIndex);
                LockFocus(true);             
                this.HideShadows();
                try
                {
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Converts the cell index to a slot, for example with 40 fixed cells, cell
                        // 42 writes CustomColors[2].
                        viewInfo.CustomColors[cellIndex - ColorCellsControlViewInfo.CellColors.Length] = colorDialog.Color;
                        enterColorMethod.Invoke(this.PopupColorBuilder.CellsControl, new object[] { cellIndex });
                    }
                }
                finally
                {
                    LockFocus(false);                    
                    this.ShowHideShadows();
                }
            }
        }

    }
}
