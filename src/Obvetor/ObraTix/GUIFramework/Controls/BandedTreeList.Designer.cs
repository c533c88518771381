namespace Obvetor.ObraTix.GUIFramework.Controls {

	partial class BandedTreeList {
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Kod generowany przez Projektanta składników

		/// <summary>
		/// Wymagana metoda obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.xtraScrollableControlMain = new DevExpress.XtraEditors.XtraScrollableControl();
			this.treeListMain = new ObvetorTreeList( this.components );
			this.panelControlBands = new DevExpress.XtraEditors.PanelControl();
			this.xtraScrollableControlMain.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.treeListMain ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.panelControlBands ) ).BeginInit();
			this.SuspendLayout();
			// 
			// xtraScrollableControlMain
			// 
			this.xtraScrollableControlMain.AlwaysScrollActiveControlIntoView = false;
			this.xtraScrollableControlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.xtraScrollableControlMain.Controls.Add( this.treeListMain );
			this.xtraScrollableControlMain.Location = new System.Drawing.Point( 0, 23 );
			this.xtraScrollableControlMain.Name = "xtraScrollableControlMain";
			this.xtraScrollableControlMain.Size = new System.Drawing.Size( 459, 353 );
			this.xtraScrollableControlMain.TabIndex = 0;
			this.xtraScrollableControlMain.Scroll += new DevExpress.XtraEditors.XtraScrollEventHandler( this.XtraScrollableControlMain_Scroll );
			this.xtraScrollableControlMain.Resize += new System.EventHandler( this.XtraScrollableControlMain_Resize );
			// 
			// treeListMain
			// 
			this.treeListMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeListMain.ColumnPanelRowHeight = 22;
			this.treeListMain.Location = new System.Drawing.Point( 0, 0 );
			this.treeListMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.treeListMain.LookAndFeel.UseDefaultLookAndFeel = false;
			this.treeListMain.Name = "treeListMain";
			this.treeListMain.NodeChangeDelay = ( (short)( 1 ) );
			this.treeListMain.OptionsBehavior.Editable = false;
			this.treeListMain.OptionsMenu.EnableColumnMenu = false;
			this.treeListMain.OptionsMenu.EnableFooterMenu = false;
			this.treeListMain.OptionsPrint.AutoWidth = false;
			this.treeListMain.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeListMain.OptionsView.AutoWidth = false;
			this.treeListMain.OptionsView.ShowColumns = false;
			this.treeListMain.OptionsView.ShowIndicator = false;
			this.treeListMain.Size = new System.Drawing.Size( 459, 353 );
			this.treeListMain.TabIndex = 0;
			this.treeListMain.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler( this.TreeListMain_AfterCollapse );
			this.treeListMain.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler( this.TreeListMain_AfterExpand );
			this.treeListMain.MouseWheel += new System.Windows.Forms.MouseEventHandler( this.TreeListMain_MouseWheel );
			// 
			// panelControlBands
			// 
			this.panelControlBands.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControlBands.Appearance.Options.UseBackColor = true;
			this.panelControlBands.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlBands.Location = new System.Drawing.Point( 0, 0 );
			this.panelControlBands.Name = "panelControlBands";
			this.panelControlBands.Size = new System.Drawing.Size( 459, 23 );
			this.panelControlBands.TabIndex = 1;
			// 
			// BandedTreeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.xtraScrollableControlMain );
			this.Controls.Add( this.panelControlBands );
			this.Name = "BandedTreeList";
			this.Size = new System.Drawing.Size( 459, 376 );
			this.xtraScrollableControlMain.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.treeListMain ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.panelControlBands ) ).EndInit();
			this.ResumeLayout( false );

		}

		#endregion

		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlMain;
		private ObvetorTreeList treeListMain;
		private DevExpress.XtraEditors.PanelControl panelControlBands;
	}
}
