/*
 * Draws a check box as a report panel: a grey-bordered square that shows a check image only when
 * CheckState is Checked, followed by CheckText in CheckFont. Checked is a bool view over
 * CheckState. At render time, CreateBrick builds the panel brick and adds any child bricks, then
 * PutStateToBrick adds the square and the text brick, both sized from the panel brick's rectangle.
 * Designers cannot drop other controls into it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Design.TypeConverters;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    [ToolboxItem(true), DefaultBindableProperty("CheckState"), DefaultProperty("Checked")]
    public class CheckBox : XRPanel
    {
        [Localizable(true), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(FontTypeConverter))]
        public Font CheckFont { get; set; }

        [Bindable(true), DefaultValue(""), Localizable(true)]
        public string CheckText { get; set; }

        [Bindable(true), DefaultValue(CheckState.Unchecked), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(ExternalEnumTypeConverter))]
        public CheckState CheckState { get; set; }

        [DefaultValue(false), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(BooleanTypeConverter))]
        public bool Checked
        {
            get
            {
                // Indeterminate reads as true here, yet only the Checked state draws the check
                // image.
                return CheckState != CheckState.Unchecked;
            }
            set
            {
                // Any set replaces an Indeterminate state with Checked or Unchecked.
                CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        protected override VisualBrick CreateBrick(VisualBrick[] childrenBricks)
        {
            VisualBrick panelBrick = new PanelBrick(this);
            foreach (VisualBrick brick in childrenBricks)
            {
                panelBrick.Bricks.Add(brick);
            }
            return panelBrick;
        }

        protected override bool CanAddControl(Type componentType, XRControl control)
        {
            // Returning false for every type keeps child controls out, so the panel's content
            // comes from the bricks added in PutStateToBrick.
            return false;
        }

        protected override void PutStateToBrick(VisualBrick brick, PrintingSystemBase ps)
        {
            base.PutStateToBrick(brick, ps);

            // The brick here is the PanelBrick built in CreateBrick.
            PanelBrick panelBrick = brick as PanelBrick;

            ImageBrick imageBrick = new ImageBrick();
            imageBrick.Sides = BorderSide.All;
            imageBrick.BorderWidth = .75f;
            // Insets the square by three border widths (2.25) from the top-left corner.
            imageBrick.Location = new PointF(imageBrick.BorderWidth * 3, imageBrick.BorderWidth * 3);
            // The side is the panel height minus six border widths, which leaves equal margins
            // above and below. Example: a height of 20 gives a 15.5 square at 2.25, with 2.25 left
            // below it.
            imageBrick.Size = new SizeF(panelBrick.Rect.Height - imageBrick.BorderWidth * 6, panelBrick.Rect.Height - imageBrick.BorderWidth * 6);
            imageBrick.BorderColor = Color.FromArgb(128, 128, 128);
            imageBrick.SizeMode = ImageSizeMode.ZoomImage;
            imageBrick.Image = CheckState == CheckState.Checked ? Properties.Resources.CheckBox : null;
            panelBrick.Bricks.Add(imageBrick);

            TextBrick textBrick = new TextBrick();
            textBrick.Sides = BorderSide.None;
            textBrick.Text = CheckText;
            textBrick.Font = CheckFont;
            // The text starts 7.5 past a square slot as wide as the panel is high. With a height
            // of 20, the text sits at x 27.5 and is the panel width minus 27.5 wide.
            textBrick.Location = new PointF(panelBrick.Rect.Height + 7.5f, 0);
            textBrick.Size = new SizeF(panelBrick.Rect.Width - panelBrick.Rect.Height - 7.5f, panelBrick.Rect.Height);
            textBrick.VertAlignment = DevExpress.Utils.VertAlignment.Center;
            textBrick.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            panelBrick.Bricks.Add(textBrick);
        }
    }
}
