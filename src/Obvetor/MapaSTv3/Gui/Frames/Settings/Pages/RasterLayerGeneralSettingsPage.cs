/*
 * Lets the user edit a raster layer's name and whether it is printed. The constructor attaches a
 * validation rule that rejects a blank name. LoadSettingsCore fills the name box and print check
 * box from the layer, and SaveSettingsCore writes them back after the base page has done its own
 * work.
 */
using System.ComponentModel;

using Obvetor.Geo.Gui.Validation;

using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podstawowych warstwy rastrowej: nazwa i drukowanie.
    /// </summary>
    [ToolboxItem(false)]
    public class RasterLayerGeneralSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        public RasterLayerGeneralSettingsPage()
            : this(null)
        {
        }

        public RasterLayerGeneralSettingsPage(RasterLayerWrp rasterLayer)
            : base(rasterLayer)
        {
            InitializeComponent();

            // With IsNotBlank, an empty or blank name fails validation and shows this message; the
            // rule is registered with the page's ValidationProvider for txtName only.
            var nameRule = new ConditionValidationRuleEx();
            nameRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
            nameRule.ErrorText = "Proszę podać nazwę warstwy";
            ValidationProvider.SetValidationRule(txtName, nameRule);
        }

        #endregion

        #region Metody (protected)

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // Layer comes from the base page and is used without a check, so the page needs a
            // layer when settings are loaded or saved.
            txtName.Text = Layer.Name;
            chckPrintable.Checked = Layer.IsPrintable;
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // The name is written as typed; the blank-name rule set in the constructor is what
            // keeps an empty name out.
            Layer.Name = txtName.Text;
            Layer.IsPrintable = chckPrintable.Checked;
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.CheckEdit chckPrintable;
        private DevExpress.XtraLayout.LayoutControlItem itmName;
        private DevExpress.XtraLayout.LayoutControlItem itmPrintable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.chckPrintable = new DevExpress.XtraEditors.CheckEdit();
            this.itmName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmPrintable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 0;
            // 
            // chckPrintable
            // 
            this.chckPrintable.Name = "chckPrintable";
            this.chckPrintable.Properties.Caption = "Warstwa drukowana";
            this.chckPrintable.StyleController = this.layoutControl;
            this.chckPrintable.TabIndex = 1;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.chckPrintable);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itmName,
            this.itmPrintable});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmName
            // 
            this.itmName.Control = this.txtName;
            this.itmName.Location = new System.Drawing.Point(0, 0);
            this.itmName.Name = "itmName";
            this.itmName.Size = new System.Drawing.Size(780, 24);
            this.itmName.Text = "Nazwa";
            this.itmName.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmPrintable
            // 
            this.itmPrintable.Control = this.chckPrintable;
            this.itmPrintable.Location = new System.Drawing.Point(0, 24);
            this.itmPrintable.Name = "itmPrintable";
            this.itmPrintable.Size = new System.Drawing.Size(780, 23);
            this.itmPrintable.TextVisible = false;
            // 
            // RasterLayerGeneralSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "RasterLayerGeneralSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
