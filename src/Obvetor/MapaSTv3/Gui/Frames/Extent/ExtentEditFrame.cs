/*
 * Binds one MapExtent to a name box and a frozen check box. Setting Extent copies the extent's
 * name and flag into the controls. The accept action copies them back into that same object, so
 * the caller sees the edits on the instance it passed in. The constructor registers the not-blank
 * rule on the name box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using Obvetor.MapaSTv3.Gui.Frames.Common;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Extent
{
    /// <summary>
    /// Edits the name of a saved map extent and whether it is frozen (a frozen extent keeps the
    /// map view inside it). The edits are written to the extent when the frame is accepted; the
    /// name must not be blank.
    /// </summary>
    public class ExtentEditFrame : GeoFrame
    {
        #region Fields

        private MapExtent extent;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtName;
        private CheckEdit chkFrozen;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        #endregion

        #region Constructor

        public ExtentEditFrame()
        {
            InitializeComponent();

            // The hosting form opens centred over its parent.
            ParentFormStartPosition = FormStartPosition.CenterParent;

            ValidationProvider.SetValidationRule(txtName, new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ErrorText = "Proszę wpisać nazwę obszaru"
            });
        }

        #endregion

        #region Properties

        public MapExtent Extent
        {
            get { return extent; }
            set
            {
                // A null extent is stored, but the controls keep whatever they showed before.
                extent = value;
                if (extent != null)
                {
                    txtName.Text = extent.Name;
                    chkFrozen.Checked = extent.Frozen;
                }
            }
        }

        #endregion

        #region Overrides

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            // The edits reach the extent only on accept (after validation), so a cancelled
            // dialog leaves it as it was.
            if (action == GeoFrameAction.Accept && extent != null)
            {
                extent.Name = txtName.Text;
                extent.Frozen = chkFrozen.Checked;
            }
            // The base action runs after the copy, for both accept and cancel.
            base.ExecuteActionCore(action);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the name box and check box in two rows of a layout control that fills the
        /// container and cannot be customised at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.txtName = new TextEdit();
            this.chkFrozen = new CheckEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(300, 56);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.chkFrozen);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(300, 56);
            this.layoutControl.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(66, 6);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(228, 20);
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 1;
            // 
            // chkFrozen
            // 
            this.chkFrozen.Location = new Point(66, 30);
            this.chkFrozen.Name = "chkFrozen";
            this.chkFrozen.Text = "widok mapy nie wychodzi poza obszar";
            this.chkFrozen.Size = new Size(228, 20);
            this.chkFrozen.StyleController = this.layoutControl;
            this.chkFrozen.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new Size(300, 56);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtName;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(292, 24);
            this.layoutControlItem1.Text = "Nazwa";
            this.layoutControlItem1.TextSize = new Size(56, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkFrozen;
            this.layoutControlItem2.Location = new Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(292, 24);
            this.layoutControlItem2.Text = "Zamrożony";
            this.layoutControlItem2.TextSize = new Size(56, 13);
            // 
            // ExtentEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Edycja obszaru mapy";
            this.Name = "ExtentEditFrame";
            this.Size = new Size(300, 96);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
