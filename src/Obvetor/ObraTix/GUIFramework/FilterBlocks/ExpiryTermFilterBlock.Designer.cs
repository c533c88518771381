namespace Obvetor.ObraTix.GUIFramework.FilterBlocks {
    partial class ExpiryTermFilterBlock {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEditWithoutDate;
        private DevExpress.XtraEditors.CheckEdit checkEditDateTo;
        private DevExpress.XtraEditors.CheckEdit checkEditExpired;
        private DevExpress.XtraEditors.CheckEdit checkEditShowWithdraw;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.CheckEdit checkEditAvailable;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.checkEditWithoutDate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDateTo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExpired = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowWithdraw = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.checkEditAvailable = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithoutDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWithdraw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAvailable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditWithoutDate
            // 
            this.checkEditWithoutDate.Location = new System.Drawing.Point( 3, 72 );
            this.checkEditWithoutDate.Name = "checkEditWithoutDate";
            this.checkEditWithoutDate.Properties.Caption = "Bez daty ważności lub badań";
            this.checkEditWithoutDate.Properties.CheckStyle = ( (DevExpress.XtraEditors.Controls.CheckStyles) ( ( ( ( ( ( ( ( ( ( ( DevExpress.XtraEditors.Controls.CheckStyles.Default
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio01 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio02 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio03 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio04 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio05 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio06 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio07 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio08 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio09 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio10 ) ) );
            this.checkEditWithoutDate.Size = new System.Drawing.Size( 172, 19 );
            this.checkEditWithoutDate.TabIndex = 0;
            this.checkEditWithoutDate.CheckedChanged += new System.EventHandler( this.CheckEditShowAll_CheckedChanged );
            // 
            // checkEditDateTo
            // 
            this.checkEditDateTo.Location = new System.Drawing.Point( 3, 37 );
            this.checkEditDateTo.Name = "checkEditDateTo";
            this.checkEditDateTo.Properties.Caption = "Termin upływa z dniem";
            this.checkEditDateTo.Properties.CheckStyle = ( (DevExpress.XtraEditors.Controls.CheckStyles) ( ( ( ( ( ( ( ( ( ( ( DevExpress.XtraEditors.Controls.CheckStyles.Default
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio01 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio02 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio03 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio04 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio05 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio06 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio07 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio08 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio09 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio10 ) ) );
            this.checkEditDateTo.Size = new System.Drawing.Size( 138, 19 );
            this.checkEditDateTo.TabIndex = 1;
            this.checkEditDateTo.CheckedChanged += new System.EventHandler( this.CheckEditDateTo_CheckedChanged );
            // 
            // checkEditExpired
            // 
            this.checkEditExpired.EditValue = true;
            this.checkEditExpired.Location = new System.Drawing.Point( 3, 3 );
            this.checkEditExpired.Name = "checkEditExpired";
            this.checkEditExpired.Properties.Caption = "Termin upłynął";
            this.checkEditExpired.Properties.CheckStyle = ( (DevExpress.XtraEditors.Controls.CheckStyles) ( ( ( ( ( ( ( ( ( ( ( DevExpress.XtraEditors.Controls.CheckStyles.Default
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio01 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio02 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio03 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio04 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio05 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio06 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio07 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio08 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio09 )
                       | DevExpress.XtraEditors.Controls.CheckStyles.Radio10 ) ) );
            this.checkEditExpired.Size = new System.Drawing.Size( 105, 19 );
            this.checkEditExpired.TabIndex = 2;
            this.checkEditExpired.CheckedChanged += new System.EventHandler( this.CheckEditExpired_CheckedChanged );
            // 
            // checkEditShowWithdraw
            // 
            this.checkEditShowWithdraw.Location = new System.Drawing.Point( 36, 128 );
            this.checkEditShowWithdraw.Name = "checkEditShowWithdraw";
            this.checkEditShowWithdraw.Properties.Caption = "Wycofane";
            this.checkEditShowWithdraw.Size = new System.Drawing.Size( 105, 19 );
            this.checkEditShowWithdraw.TabIndex = 4;
            //
            // dateEdit
            //
            this.dateEdit.EditValue = null;
            this.dateEdit.Enabled = false;
            this.dateEdit.Location = new System.Drawing.Point(137, 37);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Properties.DisplayFormat.FormatString = "{0:dd-MM-yyyy}";
            this.dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.Properties.EditFormat.FormatString = "{0:dd-MM-yyyy}";
            this.dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit.Size = new System.Drawing.Size(104, 20);
            this.dateEdit.TabIndex = 5;
            //
            // checkEditAvailable
            //
            this.checkEditAvailable.EditValue = true;
            this.checkEditAvailable.Location = new System.Drawing.Point( 36, 103 );
            this.checkEditAvailable.Name = "checkEditAvailable";
            this.checkEditAvailable.Properties.Caption = "W podziale";
            this.checkEditAvailable.Size = new System.Drawing.Size( 105, 19 );
            this.checkEditAvailable.TabIndex = 6;
            // 
            // ExpiryTermFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.checkEditAvailable );
            this.Controls.Add( this.dateEdit );
            this.Controls.Add( this.checkEditShowWithdraw );
            this.Controls.Add( this.checkEditExpired );
            this.Controls.Add( this.checkEditDateTo );
            this.Controls.Add( this.checkEditWithoutDate );
            this.Name = "ExpiryTermFilterBlock";
            this.Size = new System.Drawing.Size( 244, 164 );
            ( (System.ComponentModel.ISupportInitialize)( this.checkEditWithoutDate.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.checkEditDateTo.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.checkEditExpired.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.checkEditShowWithdraw.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEdit.Properties.VistaTimeProperties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dateEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.checkEditAvailable.Properties ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

    }
}
