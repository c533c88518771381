namespace Obvetor.ObraTix.GUIFramework.Controls
{
    partial class ObvetorMediaPlayer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(ObvetorMediaPlayer));
            this.trackBarControlPosition = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlProgress = new DevExpress.XtraEditors.LabelControl();
            this.zoomTrackBarControlVolume = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.groupControlPlayer = new DevExpress.XtraEditors.GroupControl();
            this.panelControlPlayer = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonReverse = new DevExpress.XtraEditors.SimpleButton();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.simpleButtonStop = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPause = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPlay = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonForward = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPlayer)).BeginInit();
            this.groupControlPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPlayer)).BeginInit();
            this.panelControlPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarControlPosition
            // 
            this.trackBarControlPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarControlPosition.EditValue = null;
            this.trackBarControlPosition.Location = new System.Drawing.Point(5, 5);
            this.trackBarControlPosition.Name = "trackBarControlPosition";
            this.trackBarControlPosition.Properties.AllowFocused = false;
            this.trackBarControlPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControlPosition.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControlPosition.Size = new System.Drawing.Size(294, 45);
            this.trackBarControlPosition.TabIndex = 6;
            this.trackBarControlPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarControlPosition_MouseUp);
            this.trackBarControlPosition.ValueChanged += new System.EventHandler(this.TrackBarControlPosition_ValueChanged);
            this.trackBarControlPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBarControlPosition_MouseDown);
            // 
            // labelControlProgress
            // 
            this.labelControlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlProgress.Location = new System.Drawing.Point(299, 8);
            this.labelControlProgress.Name = "labelControlProgress";
            this.labelControlProgress.Size = new System.Drawing.Size(60, 13);
            this.labelControlProgress.TabIndex = 8;
            this.labelControlProgress.Text = "00:00/00:00";
            // 
            // zoomTrackBarControlVolume
            // 
            this.zoomTrackBarControlVolume.EditValue = null;
            this.zoomTrackBarControlVolume.Location = new System.Drawing.Point(150, 32);
            this.zoomTrackBarControlVolume.Name = "zoomTrackBarControlVolume";
            this.zoomTrackBarControlVolume.Properties.Maximum = 100;
            this.zoomTrackBarControlVolume.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControlVolume.Properties.ShowValueToolTip = true;
            this.zoomTrackBarControlVolume.Size = new System.Drawing.Size(144, 18);
            this.zoomTrackBarControlVolume.TabIndex = 9;
            this.zoomTrackBarControlVolume.EditValueChanged += new System.EventHandler(this.ZoomTrackBarControlVolume_EditValueChanged);
            // 
            // groupControlPlayer
            // 
            this.groupControlPlayer.Controls.Add(this.panelControlPlayer);
            this.groupControlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlPlayer.Location = new System.Drawing.Point(0, 0);
            this.groupControlPlayer.MinimumSize = new System.Drawing.Size(365, 100);
            this.groupControlPlayer.Name = "groupControlPlayer";
            this.groupControlPlayer.Size = new System.Drawing.Size(365, 100);
            this.groupControlPlayer.TabIndex = 12;
            this.groupControlPlayer.Text = "Panel odtwarzacza";
            // 
            // panelControlPlayer
            // 
            this.panelControlPlayer.Controls.Add(this.zoomTrackBarControlVolume);
            this.panelControlPlayer.Controls.Add(this.simpleButtonReverse);
            this.panelControlPlayer.Controls.Add(this.axWindowsMediaPlayer);
            this.panelControlPlayer.Controls.Add(this.simpleButtonStop);
            this.panelControlPlayer.Controls.Add(this.simpleButtonPause);
            this.panelControlPlayer.Controls.Add(this.labelControlProgress);
            this.panelControlPlayer.Controls.Add(this.simpleButtonPlay);
            this.panelControlPlayer.Controls.Add(this.simpleButtonForward);
            this.panelControlPlayer.Controls.Add(this.trackBarControlPosition);
            this.panelControlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlPlayer.Location = new System.Drawing.Point(2, 22);
            this.panelControlPlayer.Name = "panelControlPlayer";
            this.panelControlPlayer.Size = new System.Drawing.Size(361, 76);
            this.panelControlPlayer.TabIndex = 0;
            // 
            // simpleButtonReverse
            // 
            this.simpleButtonReverse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButtonReverse.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonReverse.Image")));
            this.simpleButtonReverse.Location = new System.Drawing.Point(34, 27);
            this.simpleButtonReverse.Name = "simpleButtonReverse";
            this.simpleButtonReverse.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonReverse.TabIndex = 2;
            this.simpleButtonReverse.Text = "<<";
            this.simpleButtonReverse.ToolTip = "Przewiń do tyłu";
            this.simpleButtonReverse.Click += new System.EventHandler(this.SimpleButtonReverse_Click);
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(341, 52);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(16, 12);
            this.axWindowsMediaPlayer.TabIndex = 0;
            this.axWindowsMediaPlayer.Visible = false;
            this.axWindowsMediaPlayer.OpenStateChange += new AxWMPLib._WMPOCXEvents_OpenStateChangeEventHandler(this.AxWindowsMediaPlayer_OpenStateChange);
            // 
            // simpleButtonStop
            // 
            this.simpleButtonStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonStop.Image")));
            this.simpleButtonStop.Location = new System.Drawing.Point(121, 27);
            this.simpleButtonStop.Name = "simpleButtonStop";
            this.simpleButtonStop.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonStop.TabIndex = 5;
            this.simpleButtonStop.Text = "O";
            this.simpleButtonStop.ToolTip = "Stop";
            this.simpleButtonStop.Click += new System.EventHandler(this.SimpleButtonStop_Click);
            // 
            // simpleButtonPause
            // 
            this.simpleButtonPause.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPause.Image")));
            this.simpleButtonPause.Location = new System.Drawing.Point(92, 27);
            this.simpleButtonPause.Name = "simpleButtonPause";
            this.simpleButtonPause.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonPause.TabIndex = 4;
            this.simpleButtonPause.Text = "||";
            this.simpleButtonPause.ToolTip = "Pauza";
            this.simpleButtonPause.Click += new System.EventHandler(this.SimpleButtonPause_Click);
            // 
            // simpleButtonPlay
            // 
            this.simpleButtonPlay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPlay.Image")));
            this.simpleButtonPlay.Location = new System.Drawing.Point(5, 27);
            this.simpleButtonPlay.Name = "simpleButtonPlay";
            this.simpleButtonPlay.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonPlay.TabIndex = 1;
            this.simpleButtonPlay.Text = ">";
            this.simpleButtonPlay.ToolTip = "Odtwórz";
            this.simpleButtonPlay.Click += new System.EventHandler(this.SimpleButtonPlay_Click);
            // 
            // simpleButtonForward
            // 
            this.simpleButtonForward.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButtonForward.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonForward.Image")));
            this.simpleButtonForward.Location = new System.Drawing.Point(63, 27);
            this.simpleButtonForward.Name = "simpleButtonForward";
            this.simpleButtonForward.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonForward.TabIndex = 3;
            this.simpleButtonForward.Text = ">>";
            this.simpleButtonForward.ToolTip = "Przewiń do przodu";
            this.simpleButtonForward.Click += new System.EventHandler(this.SimpleButtonForward_Click);
            // 
            // ObvetorMediaPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlPlayer);
            this.Name = "ObvetorMediaPlayer";
            this.Size = new System.Drawing.Size(365, 100);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPlayer)).EndInit();
            this.groupControlPlayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPlayer)).EndInit();
            this.panelControlPlayer.ResumeLayout(false);
            this.panelControlPlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPlay;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReverse;
        private DevExpress.XtraEditors.SimpleButton simpleButtonForward;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPause;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStop;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlPosition;
        private DevExpress.XtraEditors.LabelControl labelControlProgress;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControlVolume;
        private DevExpress.XtraEditors.GroupControl groupControlPlayer;
        private DevExpress.XtraEditors.PanelControl panelControlPlayer;
    }
}
