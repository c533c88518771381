/*
 * Keeps page options in centimetres and flags, and copies each change into a
 * System.Drawing.Printing.PageSettings instance so the two stay in step. The margin and Landscape
 * setters write through to that object, Duplex maps to vertical or simplex printing, and
 * LoadFromPageSettings copies values the other way. LoadFromPrintingSystem reads a DevExpress
 * printing system through the setters, so those values reach the inner object too; ScaleFactor and
 * AutoFitToPagesWidth are only stored. Preview, Duplex and the inner PageSettings are excluded
 * from XML serialization, so a deserialized instance gets its margins and orientation back through
 * the setters but not its duplex setting.
 */
using System;
using System.Drawing.Printing;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using Obvetor.ObraTix.GUIFramework;

namespace Obvetor.ObraTix.GUIFramework.ObvetorPageSetup
{
	public class ObvetorPageSettings : ICloneable
	{
		private bool preview;
		private double leftMargin;
		private double rightMargin;
		private double topMargin;
		private double bottomMargin;
		private bool duplex;
		private bool landscape;
		/// <summary>
		/// Starts at 1.0, so a fresh instance holds a scale of 1 rather than 0.
		/// </summary>
		private float scaleFactor = 1.0f;
		private int autoFitToPagesWidth;
		/// <summary>
		/// Created in the field initializer, which runs before the constructor body, so
		/// LoadFromPageSettings already has an object to read.
		/// </summary>
		private PageSettings pageSettings = new PageSettings();
		
		public ObvetorPageSettings()
		{
		    // Seeds the centimetre fields and flags from a fresh PageSettings, whose defaults come
		    // from the default printer, so the getters do not start at zero.
		    LoadFromPageSettings();
		}

        [XmlIgnore]
        public bool Preview
        {
            get { return preview; }
            set { preview = value; }
        }

        public double LeftMargin
        {
            get { return leftMargin; }
            set
            {
                leftMargin = value;
                // Example: 2.54 cm becomes 2.54 * 0.393700787 * 100 = 100 margin units. The double
                // field keeps the exact value entered, while the inner margin holds a rounded
                // integer.
                pageSettings.Margins.Left = CentimeterToTenthOfInch(value);
            }
        }

        public double RightMargin
        {
            get { return rightMargin; }
            set
            {
                rightMargin = value;
                pageSettings.Margins.Right= CentimeterToTenthOfInch(value);
            }
        }

        public double TopMargin
        {
            get { return topMargin; }
            set
            {
                topMargin = value;
                pageSettings.Margins.Top = CentimeterToTenthOfInch(value);
            }
        }

        public double BottomMargin
        {
            get { return bottomMargin; }
            set
            {
                bottomMargin = value;
                pageSettings.Margins.Bottom = CentimeterToTenthOfInch(value);
            }
        }

        [XmlIgnore]
        public bool Duplex
        {
            get { return duplex; }
            set
            {
                duplex = value;
                // True selects vertical duplex and false selects simplex; Default and Horizontal
                // are never set here.
                pageSettings.PrinterSettings.Duplex = value ? System.Drawing.Printing.Duplex.Vertical : System.Drawing.Printing.Duplex.Simplex;
            }
        }

        public bool Landscape
        {
            get { return landscape; }
            set
            {
                landscape = value;
                pageSettings.Landscape = value;
            }
        }

        public int AutoFitToPagesWidth
        {
            get { return autoFitToPagesWidth; }
            set { autoFitToPagesWidth = value; }
        }

        public float ScaleFactor
        {
            get { return scaleFactor; }
            set { scaleFactor = value; }
        }

        [XmlIgnore]
        public PageSettings PageSettings
        {
            get { return pageSettings; }
        }

        public void LoadFromPageSettings()
        {
            // Both Simplex and Default count as not duplex, so only Vertical or Horizontal sets
            // the flag. The field is written directly, so the printer setting itself is not
            // changed.
            duplex = pageSettings.PrinterSettings.Duplex != System.Drawing.Printing.Duplex.Simplex &&
                     !(pageSettings.PrinterSettings.Duplex == System.Drawing.Printing.Duplex.Default);
            landscape = pageSettings.Landscape;
            // Fields are assigned directly because they are read from the inner object. Going
            // through the setters would write each margin back after a double conversion.
            leftMargin = TenthOfInchToCentimeter(pageSettings.Margins.Left);
            rightMargin = TenthOfInchToCentimeter(pageSettings.Margins.Right);
            topMargin = TenthOfInchToCentimeter(pageSettings.Margins.Top);
            bottomMargin = TenthOfInchToCentimeter(pageSettings.Margins.Bottom);
        }

        public void LoadFromPrintingSystem(PrintingSystemBase printingSystem)
        {
            // Setters are used so the inner PageSettings picks up the new margins and orientation.
            // Duplex and Preview keep their current values.
            Landscape = printingSystem.PageSettings.Landscape;
            LeftMargin = TenthOfInchToCentimeter(printingSystem.PageSettings.Margins.Left);
            RightMargin = TenthOfInchToCentimeter(printingSystem.PageSettings.Margins.Right);
            TopMargin = TenthOfInchToCentimeter(printingSystem.PageSettings.Margins.Top);
            BottomMargin = TenthOfInchToCentimeter(printingSystem.PageSettings.Margins.Bottom);
            ScaleFactor = printingSystem.Document.ScaleFactor;
            AutoFitToPagesWidth = printingSystem.Document.AutoFitToPagesWidth;
        }
		
		/// <summary>
		/// The copy builds its own PageSettings in its constructor and then receives each value
		/// through the setters, so it shares no printer objects with the source. Anything set on
		/// the source's PageSettings directly, rather than through these properties, is not carried
		/// over.
		/// </summary>
		public object Clone()
		{
			return new ObvetorPageSettings()
				{
					AutoFitToPagesWidth = this.AutoFitToPagesWidth,
					Duplex = this.Duplex,
					Landscape = this.Landscape,
					Preview = this.Preview,
					ScaleFactor = this.ScaleFactor,
					BottomMargin = this.BottomMargin,
					TopMargin = this.TopMargin,
					RightMargin = this.RightMargin,
					LeftMargin = this.LeftMargin
				};
		}		

        private int CentimeterToTenthOfInch(double value)
        {
            // Math.Round with no mode rounds halves to even before the int conversion; for
            // example, 1 cm gives 39.3700787, which rounds to 39.
            return Convert.ToInt32(Math.Round(value * 0.393700787 * 100, 0));
        }

        private double TenthOfInchToCentimeter(int value)
        {
            // The result is kept to two decimals: 39 gives 0.39 * 2.54 = 0.9906, which rounds to
            // 0.99. So 1 cm comes back as 0.99 after a round trip through both conversions.
            return Math.Round((((double)value / 100) * 2.54), 2);
        }
	}
}
