using System;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    
    /// <summary>
    /// Labels a value with the text shown for it in a combo list when only a year is chosen. The
    /// text is kept as given, null included.
    /// </summary>
    public class ComboOnlyYearValueAttribute : Attribute
    {
        
        private String comboOnlyYearValue;
        
        /// <summary>
        /// Construct the attribute with the name of the item in the combo
        /// </summary>
        public ComboOnlyYearValueAttribute(String value)
        {
            this.comboOnlyYearValue = value;
        }

        /// <summary>
        /// Get the name of the combo item
        /// </summary>
        public String ComboOnlyYearValue
        {
            get
            {
                return comboOnlyYearValue;
            }
        }
    }
}
