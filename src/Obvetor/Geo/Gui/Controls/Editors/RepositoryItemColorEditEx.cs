/*
 * A DevExpress color editor variant that appends a glyph button, which opens ColorDialogEx. The
 * chosen color is written back to the owning ColorEditEx only when the dialog returns OK.
 * Displayed color text is produced after ColorHelper.TryConvertToKnownColor has had a chance to
 * replace the color value. Which button opens the dialog is decided by ColorDialogButtonIndex, not
 * by the button itself. Keep that index in line with where CreateDefaultButton places the new
 * button.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Gui.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    [UserRepositoryItem("RegisterRepositoryItemColorEditEx")]
    public class RepositoryItemColorEditEx : RepositoryItemColorEdit
    {
        static RepositoryItemColorEditEx()
        {
            RegisterRepositoryItemColorEditEx();
        }

        /// <summary>
        /// Defaults to 1, which is the position of the appended dialog button only when the base
        /// created exactly one button before it.
        /// </summary>
        private int colorDialogButtonIndex = 1;

        public RepositoryItemColorEditEx()
        {
        }

        [DefaultValue(1)]
        public int ColorDialogButtonIndex 
        {
            get
            {
                return colorDialogButtonIndex;
            }

            set
            {
                colorDialogButtonIndex = value;
            }
        }

        public new ColorEditEx OwnerEdit
        {
            get
            {
                // Null when the repository item is not hosted by a ColorEditEx, for example when
                // it is used standalone.
                return base.OwnerEdit as ColorEditEx;
            }
        }

        public static void RegisterRepositoryItemColorEditEx()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("ColorEditEx", typeof(ColorEditEx), typeof(RepositoryItemColorEditEx), typeof(ColorEditViewInfo), new ColorEditPainter(), true, null));
        }

        public override string EditorTypeName
        {
            get
            {
                return "ColorEditEx";
            }
        }

        public override void CreateDefaultButton()
        {
            // The dialog button is appended after the base buttons, so its index is the count of
            // base buttons.
            base.CreateDefaultButton();
            EditorButton dialogButton = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
            dialogButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            dialogButton.Image = Properties.Resources.ColorWheel_14;
            dialogButton.ToolTip = "Własny";
            dialogButton.IsDefaultButton = true;
            Buttons.Add(dialogButton);
        }

        protected override string GetColorDisplayText(Color editValue)
        {
            // Boxed so TryConvertToKnownColor can swap the value through ref; the result is cast
            // back to Color.
            Object objColor = editValue;
            ColorHelper.TryConvertToKnownColor(ref objColor);
            return base.GetColorDisplayText((Color)objColor);
        }

        protected override void RaiseButtonClick(ButtonPressedEventArgs e)
        {
            // The base click handling runs first for every button; the dialog opens only for the
            // configured index.
            base.RaiseButtonClick(e);
            if (e.Button.Index == colorDialogButtonIndex)
            {
                var dialog = new ColorDialogEx();
                // Falls back to white when no ColorEditEx owns this item.
                dialog.Color = OwnerEdit != null ? OwnerEdit.Color : Color.White;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Without an owning ColorEditEx, a confirmed choice is discarded.
                    if (OwnerEdit != null)
                        OwnerEdit.Color = dialog.Color;
                }
            }
        }
    }
}
