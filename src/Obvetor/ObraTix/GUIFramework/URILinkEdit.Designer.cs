namespace Obvetor.ObraTix.GUIFramework
{
	partial class URILinkEdit
	{
		/// <summary>
		/// Kontener komponentów formularza.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <inheritdoc />
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.dxValidationProviderURILink = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.labelControlUnitType = new DevExpress.XtraEditors.LabelControl();
			this.boundComboBoxKind = new Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox(this.components);
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlFullName = new DevExpress.XtraEditors.LabelControl();
			this.labelControlName = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditValue = new DevExpress.XtraEditors.ButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderURILink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.boundComboBoxKind.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditValue.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditName
			// 
			this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textEditName.Location = new System.Drawing.Point(12, 31);
			this.textEditName.Name = "textEditName";
			this.textEditName.Properties.MaxLength = 255;
			this.textEditName.Size = new System.Drawing.Size(320, 20);
			this.textEditName.TabIndex = 30;
			// 
			// labelControlUnitType
			// 
			this.labelControlUnitType.Location = new System.Drawing.Point(12, 57);
			this.labelControlUnitType.Name = "labelControlUnitType";
			this.labelControlUnitType.Size = new System.Drawing.Size(33, 13);
			this.labelControlUnitType.TabIndex = 31;
			this.labelControlUnitType.Text = "Rodzaj";
			// 
			// boundComboBoxKind
			// 
			this.boundComboBoxKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.boundComboBoxKind.DataSource = null;
			this.boundComboBoxKind.DictionaryValueMode = true;
			this.boundComboBoxKind.DisplayMember = "Name";
			this.boundComboBoxKind.ItemChangeDelay = 1;
			this.boundComboBoxKind.Location = new System.Drawing.Point(12, 76);
			this.boundComboBoxKind.Name = "boundComboBoxKind";
			this.boundComboBoxKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.boundComboBoxKind.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
			this.boundComboBoxKind.Properties.DisplayMember = "Name";
			this.boundComboBoxKind.Properties.DropDownRows = 1;
			this.boundComboBoxKind.Properties.NullText = "Proszę wybrać wartość";
			this.boundComboBoxKind.Properties.ShowFooter = false;
			this.boundComboBoxKind.Properties.ShowHeader = false;
			this.boundComboBoxKind.Properties.ValueMember = "Id";
			this.boundComboBoxKind.Size = new System.Drawing.Size(320, 20);
			this.boundComboBoxKind.TabIndex = 32;
			this.boundComboBoxKind.UseContainsFilter = false;
			this.boundComboBoxKind.ValueMember = "Id";
			this.boundComboBoxKind.EditValueChanged += new System.EventHandler(this.BoundComboBoxKind_EditValueChanged);
			// 
			// simpleButtonSave
			// 
			this.simpleButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonSave.Location = new System.Drawing.Point(188, 153);
			this.simpleButtonSave.Name = "simpleButtonSave";
			this.simpleButtonSave.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonSave.TabIndex = 35;
			this.simpleButtonSave.Text = "Zapisz";
			this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Location = new System.Drawing.Point(263, 153);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonCancel.TabIndex = 36;
			this.simpleButtonCancel.Text = "Anuluj";
			this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
			// 
			// labelControlFullName
			// 
			this.labelControlFullName.Location = new System.Drawing.Point(12, 102);
			this.labelControlFullName.Name = "labelControlFullName";
			this.labelControlFullName.Size = new System.Drawing.Size(40, 13);
			this.labelControlFullName.TabIndex = 33;
			this.labelControlFullName.Text = "Wartość";
			// 
			// labelControlName
			// 
			this.labelControlName.Location = new System.Drawing.Point(12, 12);
			this.labelControlName.Name = "labelControlName";
			this.labelControlName.Size = new System.Drawing.Size(32, 13);
			this.labelControlName.TabIndex = 29;
			this.labelControlName.Text = "Nazwa";
			// 
			// buttonEditValue
			// 
			this.buttonEditValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditValue.Location = new System.Drawing.Point(13, 122);
			this.buttonEditValue.Name = "buttonEditValue";
			this.buttonEditValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
			this.buttonEditValue.Size = new System.Drawing.Size(319, 20);
			this.buttonEditValue.TabIndex = 37;
			this.buttonEditValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditValue_ButtonClick);
			// 
			// URILinkEdit
			// 
			this.AcceptButton = this.simpleButtonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCancel;
			this.ClientSize = new System.Drawing.Size(344, 188);
			this.Controls.Add(this.buttonEditValue);
			this.Controls.Add(this.labelControlUnitType);
			this.Controls.Add(this.boundComboBoxKind);
			this.Controls.Add(this.simpleButtonSave);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.labelControlFullName);
			this.Controls.Add(this.textEditName);
			this.Controls.Add(this.labelControlName);
			this.FormLoaded = false;
			this.MaximumSize = new System.Drawing.Size(1000, 227);
			this.MinimumSize = new System.Drawing.Size(360, 227);
			this.Name = "URILinkEdit";
			this.Text = "URILinkEdit";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.URILinkEdit_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderURILink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.boundComboBoxKind.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditValue.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderURILink;
		private DevExpress.XtraEditors.LabelControl labelControlUnitType;
		private Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox boundComboBoxKind;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.LabelControl labelControlFullName;
		private DevExpress.XtraEditors.TextEdit textEditName;
		private DevExpress.XtraEditors.LabelControl labelControlName;
		private DevExpress.XtraEditors.ButtonEdit buttonEditValue;
	}
}
