/*
 * Binds a layer template to four editors. Setting PredefinedLayerConfig copies the template's
 * category, name, description and icon into them. Reading it copies the editors back into that
 * same object before returning it. The object is changed in place, so a caller that reads the
 * property has already altered the template it passed in, even if it then discards the result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Edits a layer template's category, name, description and icon (opened by the layer
    /// templates manager on a deep clone of the template).
    /// </summary>
    public class LayerTemplateEditFrame : GeoFrame
    {
        private ILayerTemplateConfig predefinedLayerConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtCategoryName;
        private TextEdit txtName;
        private MemoEdit txtDescription;
        private PictureEdit picIcon;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;

        public LayerTemplateEditFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // The rule is attached to txtName only, so category and description may be left blank.
            var validationRule = new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ErrorText = "Proszę wpisać wartość"
            };

            ValidationProvider.SetValidationRule(txtName, validationRule);
        }

        /// <summary>
        /// The template being edited; reading it writes the editors' values into it.
        /// </summary>
        public ILayerTemplateConfig PredefinedLayerConfig
        {
            get
            {
                // With no template set, the getter returns null and the editors' contents are
                // dropped.
                if (predefinedLayerConfig != null)
                {
                    predefinedLayerConfig.CategoryName = txtCategoryName.Text;
                    predefinedLayerConfig.Name = txtName.Text;
                    predefinedLayerConfig.Description = txtDescription.Text;
                    // The as cast gives null when the editor holds no image or an image that is
                    // not a Bitmap, so in either case the icon is cleared rather than causing a
                    // failure.
                    predefinedLayerConfig.Icon = picIcon.Image as Bitmap;
                }

                return predefinedLayerConfig;
            }
            set
            {
                predefinedLayerConfig = value;

                // Setting null leaves whatever the editors already show.
                if (predefinedLayerConfig != null)
                {
                    txtCategoryName.Text = predefinedLayerConfig.CategoryName;
                    txtName.Text = predefinedLayerConfig.Name;
                    txtDescription.Text = predefinedLayerConfig.Description;
                    // The template's own Icon object is handed to the editor; no copy is made
                    // here.
                    picIcon.Image = predefinedLayerConfig.Icon;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.txtCategoryName = new TextEdit();
            this.txtName = new TextEdit();
            this.txtDescription = new MemoEdit();
            this.picIcon = new PictureEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(320, 180);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtCategoryName);
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.txtDescription);
            this.layoutControl.Controls.Add(this.picIcon);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(320, 180);
            // 
            // editors
            // 
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.TabIndex = 1;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 2;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 3;
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(320, 180);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItems
            // 
            this.layoutControlItem1.Control = this.txtCategoryName;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(310, 24);
            this.layoutControlItem1.Text = "Kategoria";
            this.layoutControlItem1.TextSize = new Size(60, 13);
            this.layoutControlItem2.Control = this.txtName;
            this.layoutControlItem2.Location = new Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(310, 24);
            this.layoutControlItem2.Text = "Nazwa";
            this.layoutControlItem2.TextSize = new Size(60, 13);
            this.layoutControlItem3.Control = this.txtDescription;
            this.layoutControlItem3.Location = new Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(310, 84);
            this.layoutControlItem3.Text = "Opis";
            this.layoutControlItem3.TextSize = new Size(60, 13);
            this.layoutControlItem4.Control = this.picIcon;
            this.layoutControlItem4.Location = new Point(0, 132);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(102, 40);
            this.layoutControlItem4.Text = "Ikona";
            this.layoutControlItem4.TextSize = new Size(60, 13);
            // 
            // LayerTemplateEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Szablon warstwy";
            this.Name = "LayerTemplateEditFrame";
            this.Size = new Size(320, 210);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
