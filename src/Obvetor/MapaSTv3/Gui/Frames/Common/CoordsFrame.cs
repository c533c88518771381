/*
 * Dialog frame that asks for a point's longitude and latitude in two text boxes and turns them
 * into a GeoPoint. The constructor binds each box to a CoordinateValidationRule with its own
 * limit. The rule and the Coords getter both go through ParseCoordinate, so text the validator
 * accepts is parsed the same way when the value is read. Coords checks no range itself; the limits
 * live only in the rules.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Obvetor.Geo.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    /// <summary>
    /// Pobiera od użytkownika współrzędne geodezyjne punktu (WGS 84): długość (X) i szerokość (Y),
    /// w stopniach dziesiętnych (np. 18.992) albo w stopniach, minutach i sekundach
    /// (np. 18° 59' 31.2").
    /// </summary>
    public class CoordsFrame : GeoFrame
    {
        #region Fields

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem itmLongitude;
        private LayoutControlItem itmLatitude;
        private TextEdit txtLongitude;
        private TextEdit txtLatitude;

        #endregion

        #region Constructor

        public CoordsFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // Longitude may be from -180 to 180 degrees and latitude from -90 to 90. The limits
            // are inclusive, so 180 itself passes.
            ValidationProvider.SetValidationRule(txtLongitude, new CoordinateValidationRule(180));
            ValidationProvider.SetValidationRule(txtLatitude, new CoordinateValidationRule(90));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Wpisane współrzędne: X to długość, Y szerokość geograficzna; null, gdy któraś z nich
        /// nie jest poprawną liczbą.
        /// </summary>
        public GeoPoint Coords
        {
            get
            {
                // Both boxes are parsed anew on every read.
                double? x = ParseCoordinate(txtLongitude.Text);
                double? y = ParseCoordinate(txtLatitude.Text);
                // If either box does not parse, the whole result is null, so callers get either a
                // full point or nothing.
                if (x.HasValue && y.HasValue)
                {
                    // GeoPoint takes X first, so longitude comes before latitude.
                    return new GeoPoint(x.Value, y.Value);
                }
                return null;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Text with a degree sign is read as degrees, minutes and seconds, any other as decimal
        /// degrees (with a point or a comma).
        /// </summary>
        private static double? ParseCoordinate(string text)
        {
            // Also covers the null the validator passes in when the editor value is not a string.
            if (string.IsNullOrWhiteSpace(text))
                return null;

            // Any FormatException or OverflowException raised while parsing ends as null rather
            // than an error.
            try
            {
                // Only a degree sign selects the DMS path. Text such as 18 59 31.2 without it goes
                // to the decimal branch and fails there.
                if (text.Contains("°"))
                {
                    // FromStringDms gives 0 for text that is not three parts.
                    if (text.Split(new[] { "°", "'", "\"" }, StringSplitOptions.RemoveEmptyEntries).Length != 3)
                        return null;
                    // Example: 18° 59' 31.2" splits into 18, 59 and 31.2, three parts, so it
                    // reaches the converter.
                    return CoordinatesConverter.FromStringDms(text);
                }

                double value;
                // Commas become points and the invariant culture is used, so 18,992 and 18.992
                // both read as 18.992 under any system locale. NumberStyles.Float allows no
                // thousands separator, so 1,234.5 becomes 1.234.5 and fails.
                if (double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return value;
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            return null;
        }

        #endregion

        #region CoordinateValidationRule

        /// <summary>
        /// Walidator pola współrzędnej: liczba w zakresie od -limit do limit stopni.
        /// </summary>
        private class CoordinateValidationRule : ValidationRule
        {
            /// <summary>
            /// Largest absolute value, in degrees, that the field accepts.
            /// </summary>
            private readonly double limit;

            public CoordinateValidationRule(double limit)
            {
                this.limit = limit;
                ErrorText = "Proszę wpisać poprawną współrzędną";
            }

            public override bool Validate(Control control, object value)
            {
                double? coordinate = ParseCoordinate(value as string);
                // Example with limit 90: -90 and 45.5 pass, 90.01 fails. Text that does not parse
                // fails whatever the limit.
                return coordinate.HasValue && Math.Abs(coordinate.Value) <= limit;
            }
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

        /// <summary>
        /// Longitude sits above latitude with tab order 1 and 2. Ok and Cancel get 99 and 100, so
        /// they come after the boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.txtLongitude = new TextEdit();
            this.txtLatitude = new TextEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.itmLongitude = new LayoutControlItem();
            this.itmLatitude = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.txtLongitude.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtLatitude.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.itmLongitude)).BeginInit();
            ((ISupportInitialize)(this.itmLatitude)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(280, 58);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtLongitude);
            this.layoutControl.Controls.Add(this.txtLatitude);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(280, 58);
            this.layoutControl.TabIndex = 0;
            // 
            // txtLongitude
            // 
            this.txtLongitude.Location = new Point(101, 6);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new Size(173, 20);
            this.txtLongitude.StyleController = this.layoutControl;
            this.txtLongitude.TabIndex = 1;
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new Point(101, 30);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new Size(173, 20);
            this.txtLatitude.StyleController = this.layoutControl;
            this.txtLatitude.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.itmLongitude,
            this.itmLatitude});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(280, 58);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmLongitude
            // 
            this.itmLongitude.Control = this.txtLongitude;
            this.itmLongitude.Location = new Point(0, 0);
            this.itmLongitude.Name = "itmLongitude";
            this.itmLongitude.Size = new Size(272, 24);
            this.itmLongitude.Text = "Długość (X)";
            this.itmLongitude.TextSize = new Size(91, 13);
            // 
            // itmLatitude
            // 
            this.itmLatitude.Control = this.txtLatitude;
            this.itmLatitude.Location = new Point(0, 24);
            this.itmLatitude.Name = "itmLatitude";
            this.itmLatitude.Size = new Size(272, 26);
            this.itmLatitude.Text = "Szerokość (Y)";
            this.itmLatitude.TextSize = new Size(91, 13);
            // 
            // CoordsFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Współrzędne";
            this.Name = "CoordsFrame";
            this.Size = new Size(280, 88);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.txtLongitude.Properties)).EndInit();
            ((ISupportInitialize)(this.txtLatitude.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.itmLongitude)).EndInit();
            ((ISupportInitialize)(this.itmLatitude)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
