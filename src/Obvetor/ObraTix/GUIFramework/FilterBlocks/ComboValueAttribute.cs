/*
 * Attribute that stores one string, given to its constructor and returned unchanged by the
 * read-only ComboValue property.
 */
using System;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    
    public class ComboValueAttribute : Attribute
    {
        
        /// <summary>
        /// With no setter, this value stays fixed after construction.
        /// </summary>
        private String comboValue;
        
        public ComboValueAttribute(String value)
        {
            this.comboValue = value;
        }

        /// <summary>
        /// Combo name
        /// </summary>
        public String ComboValue
        {
            get
            {
                return comboValue;
            }
        }
    }
}
