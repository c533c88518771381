namespace Obvetor.Geo.Gui.Dialogs
{
    partial class MemoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit memoContent;
        private DevExpress.XtraEditors.SimpleButton btnCopyToClipboard;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            memoContent = new DevExpress.XtraEditors.MemoEdit();
            btnCopyToClipboard = new DevExpress.XtraEditors.SimpleButton();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)memoContent.Properties).BeginInit();
            SuspendLayout();
            // 
            // memoContent
            // 
            memoContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoContent.Location = new System.Drawing.Point(5, 5);
            memoContent.Name = "memoContent";
            memoContent.Size = new System.Drawing.Size(374, 227);
            memoContent.TabIndex = 0;
            // 
            // btnCopyToClipboard
            // 
            btnCopyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCopyToClipboard.Location = new System.Drawing.Point(5, 238);
            btnCopyToClipboard.Name = "btnCopyToClipboard";
            btnCopyToClipboard.Size = new System.Drawing.Size(110, 23);
            btnCopyToClipboard.TabIndex = 1;
            btnCopyToClipboard.Text = "Kopiuj do schowka";
            btnCopyToClipboard.Click += BtnCopyToClipboard_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(304, 238);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Zamknij";
            btnClose.Click += BtnClose_Click;
            // 
            // MemoDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 266);
            Controls.Add(btnClose);
            Controls.Add(btnCopyToClipboard);
            Controls.Add(memoContent);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "MemoDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "MemoDialog";
            ((System.ComponentModel.ISupportInitialize)memoContent.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
