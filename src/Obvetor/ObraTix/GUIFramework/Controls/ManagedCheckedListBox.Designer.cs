namespace Obvetor.ObraTix.GUIFramework.Controls
{
  partial class ManagedCheckedListBox
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(ManagedCheckedListBox));
      this.checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDeselectAll = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonInvertSelection = new DevExpress.XtraEditors.SimpleButton();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
      this.panelControl2.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkedListBoxControl
      // 
      this.checkedListBoxControl.CheckOnClick = true;
      this.checkedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.checkedListBoxControl.HorizontalScrollbar = true;
      this.checkedListBoxControl.Location = new System.Drawing.Point(2, 2);
      this.checkedListBoxControl.Name = "checkedListBoxControl";
      this.checkedListBoxControl.Size = new System.Drawing.Size(135, 262);
      this.checkedListBoxControl.TabIndex = 0;
      // 
      // simpleButtonSelectAll
      // 
      this.simpleButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSelectAll.Image")));
      this.simpleButtonSelectAll.Location = new System.Drawing.Point(5, 3);
      this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
      this.simpleButtonSelectAll.Size = new System.Drawing.Size(35, 23);
      this.simpleButtonSelectAll.TabIndex = 1;
      this.simpleButtonSelectAll.ToolTip = "Wybierz wszystkie";
      this.simpleButtonSelectAll.Click += new System.EventHandler(this.SimpleButtonSelectAll_Click);
      // 
      // simpleButtonDeselectAll
      // 
      this.simpleButtonDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeselectAll.Image")));
      this.simpleButtonDeselectAll.Location = new System.Drawing.Point(87, 3);
      this.simpleButtonDeselectAll.Name = "simpleButtonDeselectAll";
      this.simpleButtonDeselectAll.Size = new System.Drawing.Size(35, 23);
      this.simpleButtonDeselectAll.TabIndex = 2;
      this.simpleButtonDeselectAll.ToolTip = "Odznacz wszystkie";
      this.simpleButtonDeselectAll.Click += new System.EventHandler(this.SimpleButtonDeselectAll_Click);
      // 
      // simpleButtonInvertSelection
      // 
      this.simpleButtonInvertSelection.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInvertSelection.Image")));
      this.simpleButtonInvertSelection.Location = new System.Drawing.Point(46, 3);
      this.simpleButtonInvertSelection.Name = "simpleButtonInvertSelection";
      this.simpleButtonInvertSelection.Size = new System.Drawing.Size(35, 23);
      this.simpleButtonInvertSelection.TabIndex = 3;
      this.simpleButtonInvertSelection.ToolTip = "Odwróć zaznaczenie";
      this.simpleButtonInvertSelection.Click += new System.EventHandler(this.SimpleButtonInvertSelection_Click);
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.simpleButtonSelectAll);
      this.panelControl1.Controls.Add(this.simpleButtonDeselectAll);
      this.panelControl1.Controls.Add(this.simpleButtonInvertSelection);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 266);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(139, 31);
      this.panelControl1.TabIndex = 4;
      // 
      // panelControl2
      // 
      this.panelControl2.Controls.Add(this.checkedListBoxControl);
      this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl2.Location = new System.Drawing.Point(0, 0);
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new System.Drawing.Size(139, 266);
      this.panelControl2.TabIndex = 5;
      // 
      // ManagedCheckedListBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelControl2);
      this.Controls.Add(this.panelControl1);
      this.Name = "ManagedCheckedListBox";
      this.Size = new System.Drawing.Size(139, 297);
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
      this.panelControl2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDeselectAll;
    private DevExpress.XtraEditors.SimpleButton simpleButtonInvertSelection;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.PanelControl panelControl2;
  }
}
