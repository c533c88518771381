/*
 * Dictionary entry for a unit of measure, storing its group code and description in Attribute0 and
 * Attribute1 and a numeric multiplier in Attribute2.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Extensions;
using System.Globalization;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class BSISMeasureDictionaryValue : AbstractSimpleDictionaryValue
	{
        public BSISMeasureGroup MeasureGroup
        {
            get
            {
                short val = 1;
                if (Int16.TryParse(this.Attribute0, out val))
                {
                    return (BSISMeasureGroup)val;
                }
                // Any text that does not parse as a short yields Length.
                return BSISMeasureGroup.Length;
            }
            set
            {
                Attribute0 = value.ToValue().ToString();
                Attribute1 = value.ToDescription();
            }
        }

        public double Multiplier
        {
            get
            {
                double val = 1;
                // The stored text uses "." as its decimal separator, which is swapped for the
                // current culture's separator before parsing, so "2.5" becomes "2,5" under a comma
                // culture and parses to 2.5; null or unparseable text yields 1.
                if (!Double.TryParse((this.Attribute2 ?? String.Empty).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out val))
                {
                    val = 1;
                }
                return val;
            }
            set
            {
                // Reverses the getter's conversion so the stored text stays culture-independent.
                this.Attribute2 = value.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
            }
        }

        protected override object InternalClone(bool readOnly)
        {
            BSISMeasureDictionaryValue retVal = new BSISMeasureDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal ;
        }
	}
}
