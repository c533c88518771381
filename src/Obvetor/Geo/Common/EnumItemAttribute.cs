/*
 * Attribute for enum members that carries a display name, a short name and a description.
 * EnumExtensions and EnumWrapper read these through reflection, falling back to the member name
 * when the attribute is absent. ToString returns the name.
 */
using System;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// Represents enumeration item that has name, short name and description attributes.
    /// </summary>
    public class EnumItemAttribute : Attribute
    {
        /// <summary>
        /// With one argument all three texts are the same: applying it with "North" makes Name,
        /// ShortName and Description all "North".
        /// </summary>
        public EnumItemAttribute(String name)
            : this(name, name, name)
        {
        }

        /// <summary>
        /// Two arguments set the short name separately, and the description falls back to the name.
        /// </summary>
        public EnumItemAttribute(String name, String shortName)
            : this(name, shortName, name)
        {
        }

        public EnumItemAttribute(String name, String shortName, String description)
        {
            this.name = name;
            this.shortName = shortName;
            this.description = description;
        }

        public String Name
        {
            get
            {
                return this.name;
            }
        }

        public String ShortName
        {
            get
            {
                return this.shortName;
            }
        }

        public String Description
        {
            get
            {
                return this.description;
            }
        }

        #region Overrides

        /// <summary>
        /// Returns item Name attribute.
        /// </summary>
        /// <returns>Returns item Name attribute.</returns>
        public override string ToString()
        {
            return this.name;
        }

        #endregion

        #region Privates

        private String name;
        private String shortName;
        private String description;

        #endregion
    }
}
