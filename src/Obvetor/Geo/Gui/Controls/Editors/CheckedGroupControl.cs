/*
 * Turns a DevExpress group box into an optional section: a caption check box switches the Enabled
 * state of every other direct child and then raises CheckedChanged. A blank caption image makes
 * room for that check box, and any control added later picks up the current checked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class CheckedGroupControl : GroupControl
    {
        /// <summary>
        /// Caption check box. It is the one child left out when Enabled is switched, so the user
        /// can always turn the group back on.
        /// </summary>
        CheckEdit checkEdit = new CheckEdit();

        public CheckedGroupControl()
        {
            // The 16x16 transparent image holds caption space where the check box sits at (5,2).
            CaptionImage = GetEmptyCaptionImage();

            Controls.Add(checkEdit);

            UseDisabledStatePainter = false;

            checkEdit.Text = string.Empty;
            checkEdit.Size = new Size(19, 19);
            checkEdit.Location = new Point(5, 2);

            checkEdit.CheckedChanged += CheckEdit_CheckedChanged;
        }

        public virtual bool Checked
        {
            get
            {
                return checkEdit.Checked;
            }
            set
            {
                checkEdit.Checked = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Image CaptionImage
        {
            get
            {
                return base.CaptionImage;
            }
            set
            {
                base.CaptionImage = value;
            }
        }

        /// <summary>
        /// Runs for every added child, including checkEdit from the constructor. CheckEdit starts
        /// unchecked, so children added before Checked is set to true start disabled.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            UpdateControlsAccordingToCheckEdit();
            base.OnControlAdded(e);
        }

        protected virtual void OnCheckedChanged(EventArgs args)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, args);
            }
        }

        private void UpdateControlsAccordingToCheckEdit()
        {
            foreach (var control in Controls)
            {
                if (control != checkEdit)
                {
                    ((Control)control).Enabled = checkEdit.Checked;
                }
            }
        }

        public event EventHandler CheckedChanged;

        private Bitmap GetEmptyCaptionImage()
        {
            Bitmap bitmap = new Bitmap(16, 16);
            Graphics gfx = Graphics.FromImage(bitmap);
            gfx.FillRectangle(new SolidBrush(Color.Transparent), new Rectangle(0, 0, 16, 16));
            gfx.Dispose();
            return bitmap;
        }


        /// <summary>
        /// Children are updated before subscribers are notified, so handlers see the new enabled
        /// state.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlsAccordingToCheckEdit();
            OnCheckedChanged(EventArgs.Empty);
        }


    }
}
