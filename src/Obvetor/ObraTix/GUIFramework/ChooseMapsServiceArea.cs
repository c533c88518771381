/*
 * Modal dialog that collects a travel time in minutes and a choice between taking speed from a
 * layer or using one average speed. The caller shows it, checks for OK, then reads TimeInMinutes
 * and AverageSpeed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework
{
    public class ChooseMapsServiceArea : ObvetorForm
    {
        private DevExpress.XtraEditors.SimpleButton simpleButtonChoose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditSpeedFromLayer;
        private DevExpress.XtraEditors.CheckEdit checkEditAverageSpeed;
        private DevExpress.XtraEditors.SpinEdit spinEditSpeed;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.ComponentModel.IContainer components = null;

        public ChooseMapsServiceArea()
        {
            InitializeComponent();
        }

        public override int FormType
        {
            get { return -17; }
        }

        public int TimeInMinutes
        {
            get { return (int)spinEditTime.Value; }
        }

        /// <summary>
        /// Returns 0 in layer-speed mode. In average-speed mode the spin editor's minimum of 1
        /// keeps the result from being 0, so 0 alone marks layer mode.
        /// </summary>
        public int AverageSpeed
        {
            get
            {
                if (!checkEditAverageSpeed.Checked)
                    return 0;
                return (int)spinEditSpeed.Value;
            }
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Setting DialogResult closes a dialog shown with ShowDialog and hands OK back to the
        /// caller.
        /// </summary>
        private void SimpleButtonChoose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Both radio options share one radio group and this handler, so the speed editor is
        /// enabled only while average speed is selected. It starts disabled to match the default
        /// layer option.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            spinEditSpeed.Enabled = checkEditAverageSpeed.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButtonChoose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTime = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSpeedFromLayer = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAverageSpeed = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpeedFromLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAverageSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSpeed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonChoose
            // 
            this.simpleButtonChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonChoose.Location = new System.Drawing.Point(71, 97);
            this.simpleButtonChoose.Name = "simpleButtonChoose";
            this.simpleButtonChoose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonChoose.TabIndex = 3;
            this.simpleButtonChoose.Text = "Wybierz";
            this.simpleButtonChoose.Click += new System.EventHandler(this.SimpleButtonChoose_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(152, 97);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Czas dojazdu";
            // 
            // spinEditTime
            // 
            this.spinEditTime.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTime.Location = new System.Drawing.Point(82, 9);
            this.spinEditTime.Name = "spinEditTime";
            this.spinEditTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTime.Properties.IsFloatValue = false;
            this.spinEditTime.Properties.Mask.EditMask = "N00";
            this.spinEditTime.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinEditTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTime.Size = new System.Drawing.Size(67, 20);
            this.spinEditTime.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(155, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "[min.]";
            // 
            // checkEditSpeedFromLayer
            // 
            this.checkEditSpeedFromLayer.EditValue = true;
            this.checkEditSpeedFromLayer.Location = new System.Drawing.Point(12, 38);
            this.checkEditSpeedFromLayer.Name = "checkEditSpeedFromLayer";
            this.checkEditSpeedFromLayer.Properties.Caption = "Pobierz pole prędkości z warstwy";
            this.checkEditSpeedFromLayer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSpeedFromLayer.Properties.RadioGroupIndex = 1;
            this.checkEditSpeedFromLayer.Size = new System.Drawing.Size(187, 19);
            this.checkEditSpeedFromLayer.TabIndex = 7;
            this.checkEditSpeedFromLayer.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // checkEditAverageSpeed
            // 
            this.checkEditAverageSpeed.Location = new System.Drawing.Point(12, 63);
            this.checkEditAverageSpeed.Name = "checkEditAverageSpeed";
            this.checkEditAverageSpeed.Properties.Caption = "Średnia prędkość";
            this.checkEditAverageSpeed.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditAverageSpeed.Properties.RadioGroupIndex = 1;
            this.checkEditAverageSpeed.Size = new System.Drawing.Size(103, 19);
            this.checkEditAverageSpeed.TabIndex = 8;
            this.checkEditAverageSpeed.TabStop = false;
            this.checkEditAverageSpeed.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // spinEditSpeed
            // 
            this.spinEditSpeed.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSpeed.Enabled = false;
            this.spinEditSpeed.Location = new System.Drawing.Point(121, 63);
            this.spinEditSpeed.Name = "spinEditSpeed";
            this.spinEditSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSpeed.Properties.IsFloatValue = false;
            this.spinEditSpeed.Properties.Mask.EditMask = "N00";
            this.spinEditSpeed.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinEditSpeed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSpeed.Size = new System.Drawing.Size(67, 20);
            this.spinEditSpeed.TabIndex = 9;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(194, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(31, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "[km/h]";
            // 
            // ChooseMapsServiceArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 132);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.spinEditSpeed);
            this.Controls.Add(this.checkEditAverageSpeed);
            this.Controls.Add(this.checkEditSpeedFromLayer);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spinEditTime);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButtonChoose);
            this.Controls.Add(this.simpleButtonCancel);
            FormLoaded = false;
            this.MaximumSize = new System.Drawing.Size(255, 170);
            this.MinimumSize = new System.Drawing.Size(255, 170);
            this.Name = "ChooseMapsServiceArea";
            this.Text = "Wybierz czas dojazdu";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpeedFromLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAverageSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSpeed.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
