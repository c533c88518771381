/*
 * Dialog frame that edits four text properties of a DbLayerConfig. Setting the property stores the
 * object and copies its Name, TableName, IdColumnName and SpatialColumnName into four text boxes.
 * Reading it writes the boxes' text back into that same stored object and returns it. The frame
 * therefore changes the object it was given, and each read overwrites those four properties with
 * the current box text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    /// <summary>
    /// Edits a database layer's name, table and id/geometry column names (opened by the database
    /// layers manager on a deep clone of the layer's config).
    /// </summary>
    public class DbLayerEditFrame : GeoFrame
    {
        /// <summary>
        /// The object last assigned through the property, and the one the getter writes into. It is
        /// null until a config is set.
        /// </summary>
        private DbLayerConfig dbLayerConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtName;
        private TextEdit txtTableName;
        private TextEdit txtIdColumnName;
        private TextEdit txtSpatialColumnName;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;

        public DbLayerEditFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // One rule object serves all four boxes, so any change to it affects every field.
            var validationRule = new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ErrorText = "Proszę wpisać wartość"
            };

            ValidationProvider.SetValidationRule(txtName, validationRule);
            ValidationProvider.SetValidationRule(txtTableName, validationRule);
            ValidationProvider.SetValidationRule(txtIdColumnName, validationRule);
            ValidationProvider.SetValidationRule(txtSpatialColumnName, validationRule);
        }

        /// <summary>
        /// The layer config being edited; reading it writes the editors' values into it.
        /// </summary>
        public DbLayerConfig DbLayerConfig
        {
            get
            {
                // With no config set, the getter writes nothing, returns null and drops the box
                // text.
                if (dbLayerConfig != null)
                {
                    dbLayerConfig.Name = txtName.Text;
                    dbLayerConfig.TableName = txtTableName.Text;
                    dbLayerConfig.IdColumnName = txtIdColumnName.Text;
                    dbLayerConfig.SpatialColumnName = txtSpatialColumnName.Text;
                }

                return dbLayerConfig;
            }
            set
            {
                // Assigning null leaves whatever text the boxes already had.
                dbLayerConfig = value;

                if (dbLayerConfig != null)
                {
                    txtName.Text = dbLayerConfig.Name;
                    txtTableName.Text = dbLayerConfig.TableName;
                    txtIdColumnName.Text = dbLayerConfig.IdColumnName;
                    txtSpatialColumnName.Text = dbLayerConfig.SpatialColumnName;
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

        /// <summary>
        /// Name, table, id column and geometry column take tab order 1 to 4, ahead of Ok at 99 and
        /// Cancel at 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.txtName = new TextEdit();
            this.txtTableName = new TextEdit();
            this.txtIdColumnName = new TextEdit();
            this.txtSpatialColumnName = new TextEdit();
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
            this.pnlContainer.Size = new Size(300, 110);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.txtTableName);
            this.layoutControl.Controls.Add(this.txtIdColumnName);
            this.layoutControl.Controls.Add(this.txtSpatialColumnName);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(300, 110);
            // 
            // editors
            // 
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 1;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.TabIndex = 2;
            this.txtIdColumnName.Name = "txtIdColumnName";
            this.txtIdColumnName.TabIndex = 3;
            this.txtSpatialColumnName.Name = "txtSpatialColumnName";
            this.txtSpatialColumnName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItems
            // 
            this.layoutControlItem1.Control = this.txtName;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Nazwa";
            this.layoutControlItem2.Control = this.txtTableName;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Tabela";
            this.layoutControlItem3.Control = this.txtIdColumnName;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Kolumna ID";
            this.layoutControlItem4.Control = this.txtSpatialColumnName;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Kolumna GEOM";
            // 
            // DbLayerEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Warstwa SQL";
            this.Name = "DbLayerEditFrame";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
