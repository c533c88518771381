namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class IncidentLocalizationFilterBlock
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditFloorDescription = new DevExpress.XtraEditors.TextEdit();
            this.IncidentLocalizationFilterBlockLayout = new DevExpress.XtraLayout.LayoutControl();
            this.textEditFloor = new DevExpress.XtraEditors.TextEdit();
            this.textEditIncidentDescription = new DevExpress.XtraEditors.TextEdit();
            this.textEditObject = new DevExpress.XtraEditors.TextEdit();
            this.textEditStreet = new DevExpress.XtraEditors.TextEdit();
            this.textEditCity = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupLocalization = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFloorDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFloor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemIncidentDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemObject = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStreet = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCity = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFloorDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentLocalizationFilterBlockLayout)).BeginInit();
            this.IncidentLocalizationFilterBlockLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFloor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIncidentDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLocalization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFloorDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIncidentDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCity)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditFloorDescription
            // 
            this.textEditFloorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditFloorDescription.Location = new System.Drawing.Point(241, 50);
            this.textEditFloorDescription.Name = "textEditFloorDescription";
            this.textEditFloorDescription.Properties.MaxLength = 240;
            this.textEditFloorDescription.Size = new System.Drawing.Size(79, 20);
            this.textEditFloorDescription.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditFloorDescription.TabIndex = 27;
            this.textEditFloorDescription.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // IncidentLocalizationFilterBlockLayout
            // 
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditFloorDescription);
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditFloor);
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditIncidentDescription);
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditObject);
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditStreet);
            this.IncidentLocalizationFilterBlockLayout.Controls.Add(this.textEditCity);
            this.IncidentLocalizationFilterBlockLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IncidentLocalizationFilterBlockLayout.Location = new System.Drawing.Point(0, 0);
            this.IncidentLocalizationFilterBlockLayout.Name = "IncidentLocalizationFilterBlockLayout";
            this.IncidentLocalizationFilterBlockLayout.Root = this.layoutControlGroupLocalization;
            this.IncidentLocalizationFilterBlockLayout.Size = new System.Drawing.Size(322, 73);
            this.IncidentLocalizationFilterBlockLayout.TabIndex = 28;
            // 
            // textEditFloor
            // 
            this.textEditFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditFloor.Location = new System.Drawing.Point(241, 26);
            this.textEditFloor.Name = "textEditFloor";
            this.textEditFloor.Properties.MaxLength = 240;
            this.textEditFloor.Size = new System.Drawing.Size(79, 20);
            this.textEditFloor.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditFloor.TabIndex = 25;
            this.textEditFloor.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // textEditIncidentDescription
            // 
            this.textEditIncidentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditIncidentDescription.Location = new System.Drawing.Point(241, 2);
            this.textEditIncidentDescription.Name = "textEditIncidentDescription";
            this.textEditIncidentDescription.Properties.MaxLength = 240;
            this.textEditIncidentDescription.Size = new System.Drawing.Size(79, 20);
            this.textEditIncidentDescription.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditIncidentDescription.TabIndex = 23;
            this.textEditIncidentDescription.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // textEditObject
            // 
            this.textEditObject.Location = new System.Drawing.Point(80, 50);
            this.textEditObject.Name = "textEditObject";
            this.textEditObject.Properties.MaxLength = 240;
            this.textEditObject.Size = new System.Drawing.Size(79, 20);
            this.textEditObject.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditObject.TabIndex = 21;
            this.textEditObject.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // textEditStreet
            // 
            this.textEditStreet.Location = new System.Drawing.Point(80, 26);
            this.textEditStreet.Name = "textEditStreet";
            this.textEditStreet.Properties.MaxLength = 240;
            this.textEditStreet.Size = new System.Drawing.Size(79, 20);
            this.textEditStreet.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditStreet.TabIndex = 19;
            this.textEditStreet.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // textEditCity
            // 
            this.textEditCity.Location = new System.Drawing.Point(80, 2);
            this.textEditCity.Name = "textEditCity";
            this.textEditCity.Properties.MaxLength = 240;
            this.textEditCity.Size = new System.Drawing.Size(79, 20);
            this.textEditCity.StyleController = this.IncidentLocalizationFilterBlockLayout;
            this.textEditCity.TabIndex = 17;
            this.textEditCity.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // layoutControlGroupLocalization
            // 
            this.layoutControlGroupLocalization.CustomizationFormText = "layoutControlGroupLocalization";
            this.layoutControlGroupLocalization.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupLocalization.GroupBordersVisible = false;
            this.layoutControlGroupLocalization.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFloorDescription,
            this.layoutControlItemFloor,
            this.layoutControlItemIncidentDescription,
            this.layoutControlItemObject,
            this.layoutControlItemStreet,
            this.layoutControlItemCity});
            this.layoutControlGroupLocalization.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLocalization.Name = "layoutControlGroupLocalization";
            this.layoutControlGroupLocalization.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupLocalization.Size = new System.Drawing.Size(322, 73);
            this.layoutControlGroupLocalization.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupLocalization.Text = "layoutControlGroupLocalization";
            this.layoutControlGroupLocalization.TextVisible = false;
            // 
            // layoutControlItemFloorDescription
            // 
            this.layoutControlItemFloorDescription.Control = this.textEditFloorDescription;
            this.layoutControlItemFloorDescription.CustomizationFormText = "Opis piętra:";
            this.layoutControlItemFloorDescription.Location = new System.Drawing.Point(161, 48);
            this.layoutControlItemFloorDescription.Name = "layoutControlItemFloorDescription";
            this.layoutControlItemFloorDescription.Size = new System.Drawing.Size(161, 25);
            this.layoutControlItemFloorDescription.Text = "Opis piętra:";
            this.layoutControlItemFloorDescription.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemFloor
            // 
            this.layoutControlItemFloor.Control = this.textEditFloor;
            this.layoutControlItemFloor.CustomizationFormText = "Piętro:";
            this.layoutControlItemFloor.Location = new System.Drawing.Point(161, 24);
            this.layoutControlItemFloor.Name = "layoutControlItemFloor";
            this.layoutControlItemFloor.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItemFloor.Text = "Piętro:";
            this.layoutControlItemFloor.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemIncidentDescription
            // 
            this.layoutControlItemIncidentDescription.Control = this.textEditIncidentDescription;
            this.layoutControlItemIncidentDescription.CustomizationFormText = "Opis zdarzenia:";
            this.layoutControlItemIncidentDescription.Location = new System.Drawing.Point(161, 0);
            this.layoutControlItemIncidentDescription.Name = "layoutControlItemIncidentDescription";
            this.layoutControlItemIncidentDescription.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItemIncidentDescription.Text = "Opis zdarzenia:";
            this.layoutControlItemIncidentDescription.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemObject
            // 
            this.layoutControlItemObject.Control = this.textEditObject;
            this.layoutControlItemObject.CustomizationFormText = "Obiekt:";
            this.layoutControlItemObject.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemObject.Name = "layoutControlItemObject";
            this.layoutControlItemObject.Size = new System.Drawing.Size(161, 25);
            this.layoutControlItemObject.Text = "Obiekt:";
            this.layoutControlItemObject.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemStreet
            // 
            this.layoutControlItemStreet.Control = this.textEditStreet;
            this.layoutControlItemStreet.CustomizationFormText = "Adres:";
            this.layoutControlItemStreet.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemStreet.Name = "layoutControlItemStreet";
            this.layoutControlItemStreet.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItemStreet.Text = "Adres:";
            this.layoutControlItemStreet.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemCity
            // 
            this.layoutControlItemCity.Control = this.textEditCity;
            this.layoutControlItemCity.CustomizationFormText = "Miejscowość:";
            this.layoutControlItemCity.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCity.Name = "layoutControlItemCity";
            this.layoutControlItemCity.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItemCity.Text = "Miejscowość:";
            this.layoutControlItemCity.TextSize = new System.Drawing.Size(74, 13);
            // 
            // IncidentLocalizationFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IncidentLocalizationFilterBlockLayout);
            this.MinimumSize = new System.Drawing.Size(322, 73);
            this.Name = "IncidentLocalizationFilterBlock";
            this.Size = new System.Drawing.Size(322, 73);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFloorDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentLocalizationFilterBlockLayout)).EndInit();
            this.IncidentLocalizationFilterBlockLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFloor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIncidentDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLocalization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFloorDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIncidentDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditFloorDescription;
        private DevExpress.XtraEditors.TextEdit textEditFloor;
        private DevExpress.XtraEditors.TextEdit textEditIncidentDescription;
        private DevExpress.XtraEditors.TextEdit textEditObject;
        private DevExpress.XtraEditors.TextEdit textEditStreet;
        private DevExpress.XtraEditors.TextEdit textEditCity;
        private DevExpress.XtraLayout.LayoutControl IncidentLocalizationFilterBlockLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLocalization;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFloorDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFloor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIncidentDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemObject;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStreet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCity;
    }
}
