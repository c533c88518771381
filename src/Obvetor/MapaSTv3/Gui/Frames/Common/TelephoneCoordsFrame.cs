using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Validation;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    /// <summary>
    /// Odczytuje położenie dzwoniącego z kodu zgłoszenia na numer alarmowy, np.
    /// "CIRCULARAREA (N49.809, E18.992), radius: 620": szerokość (N/S) i długość (E/W) w stopniach
    /// dziesiętnych oraz opcjonalny promień w metrach.
    /// </summary>
    public class TelephoneCoordsFrame : GeoFrame
    {
        #region Fields

        /// <summary>
        /// \b means the letter must start a word. In "CIRCULARAREA (N49.809" the E inside AREA is
        /// skipped, and N49.809 gives group 1 "N" and group 2 "49.809".
        /// </summary>
        private static readonly Regex LatitudeRegex = new Regex(@"\b([NS])\s*(\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// The number carries no sign; only the letter decides it, e.g. E18.992 gives "E" and
        /// "18.992".
        /// </summary>
        private static readonly Regex LongitudeRegex = new Regex(@"\b([EW])\s*(\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// The colon and spaces are optional, so "radius: 620", "radius 620" and "RADIUS:620" all
        /// give 620.
        /// </summary>
        private static readonly Regex RadiusRegex = new Regex(@"radius\s*:?\s*(\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem itmCode;
        private MemoEdit txtCode;

        #endregion

        #region Constructor

        public TelephoneCoordsFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // Blank text fails. Non-blank text that has no coordinates still passes this rule.
            ValidationProvider.SetValidationRule(txtCode, new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ErrorText = "Proszę wpisać kod"
            });
        }

        #endregion

        #region Properties

        /// <summary>
        /// Położenie odczytane z kodu (X długość, Y szerokość); null, gdy kodu nie da się
        /// odczytać.
        /// </summary>
        public GeoPoint Coords
        {
            get
            {
                // A null Text is matched as an empty string. The first match in the text wins.
                Match latitude = LatitudeRegex.Match(txtCode.Text ?? string.Empty);
                Match longitude = LongitudeRegex.Match(txtCode.Text ?? string.Empty);
                // Both letters are needed: a code with only N49.809 yields null.
                if (!latitude.Success || !longitude.Success)
                    return null;

                double y = ToDouble(latitude.Groups[2].Value);
                double x = ToDouble(longitude.Groups[2].Value);
                // South and west are negative.
                if (string.Equals(latitude.Groups[1].Value, "S", StringComparison.OrdinalIgnoreCase))
                    y = -y;
                if (string.Equals(longitude.Groups[1].Value, "W", StringComparison.OrdinalIgnoreCase))
                    x = -x;
                // Example: S91 gives y = -91 and null. W180 gives x = -180 and passes, as the
                // bounds are inclusive.
                if (Math.Abs(y) > 90 || Math.Abs(x) > 180)
                    return null;

                // X is longitude and Y latitude, so the sample code gives (18.992, 49.809).
                return new GeoPoint(x, y);
            }
        }

        /// <summary>
        /// Promień obszaru w metrach; null, gdy kod go nie podaje.
        /// </summary>
        public double? Radius
        {
            get
            {
                // Independent of Coords: it can return a value even when Coords is null.
                Match radius = RadiusRegex.Match(txtCode.Text ?? string.Empty);
                if (radius.Success)
                    return ToDouble(radius.Groups[1].Value);
                return null;
            }
        }

        #endregion

        #region Private methods

        private static double ToDouble(string text)
        {
            // Only called with text a regex matched, which is digits with at most one point or
            // comma. So 49,809 becomes 49.809 and parses under any system locale.
            return double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        #endregion

        #region Component Designer generated code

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
            this.txtCode = new MemoEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.itmCode = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.itmCode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(340, 90);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtCode);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(340, 90);
            this.layoutControl.TabIndex = 0;
            // 
            // txtCode
            // 
            this.txtCode.Location = new Point(6, 22);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(328, 62);
            this.txtCode.StyleController = this.layoutControl;
            this.txtCode.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.itmCode});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(340, 90);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmCode
            // 
            this.itmCode.Control = this.txtCode;
            this.itmCode.Location = new Point(0, 0);
            this.itmCode.Name = "itmCode";
            this.itmCode.Size = new Size(332, 82);
            this.itmCode.Text = "Kod zgłoszenia";
            this.itmCode.TextLocation = DevExpress.Utils.Locations.Top;
            this.itmCode.TextSize = new Size(91, 13);
            // 
            // TelephoneCoordsFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Współrzędne dzwoniącego";
            this.Name = "TelephoneCoordsFrame";
            this.Size = new Size(340, 120);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.itmCode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
