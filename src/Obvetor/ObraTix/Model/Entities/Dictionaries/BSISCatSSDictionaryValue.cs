using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Value of the BSIS category catalogue (katalog SiS), a tree of categories. The kind of BSIS
    /// element in its numeric form is kept in Attribute0 with its description in Attribute1; the
    /// automatic name composer of the category is kept as XML in Attribute2.
    /// </summary>
    public class BSISCatSSDictionaryValue : AbstractSimpleDictionaryValue
    {
        /// <summary>
        /// Kind of the BSIS elements of this category. An empty or unparsable Attribute0 gives
        /// People.
        /// </summary>
        public BSISElementKind BsisElementKind
        {
            get
            {
                short val = 1;
                if (Int16.TryParse(this.Attribute0, out val))
                {
                    return (BSISElementKind)val;
                }
                return BSISElementKind.People;
            }
            set
            {
                Attribute0 = value.ToValue().ToString();
                Attribute1 = value.ToDescription();
            }
        }

        /// <summary>
        /// Rules that compose the name of an element of this category; null when the category has
        /// none.
        /// </summary>
        public BSISAutomaticNameComposer NameComposer
        {
            get
            {
                if (String.IsNullOrEmpty(this.Attribute2))
                {
                    return null;
                }
                return BSISAutomaticNameComposer.Deserialize(this.Attribute2);
            }
            set
            {
                this.Attribute2 = value == null ? null : value.Serialize();
            }
        }

        /// <summary>
        /// The top category of the tree this value belongs to (the value itself when it has no
        /// parent).
        /// </summary>
        public BSISCatSSDictionaryValue Root
        {
            get
            {
                BSISCatSSDictionaryValue current = this;
                while (current.ParentValue != null)
                {
                    current = (BSISCatSSDictionaryValue)current.ParentValue;
                }
                return current;
            }
        }

        /// <summary>
        /// Names of the categories from the one below the root down to this one, joined by "/",
        /// e.g. "Sub/Leaf" for Root/Sub/Leaf. A root category gives its own name.
        /// </summary>
        public string GetCategoryPath()
        {
            List<string> names = new List<string>();
            BSISCatSSDictionaryValue current = this;
            while (current.ParentValue != null)
            {
                names.Insert(0, current.Name);
                current = (BSISCatSSDictionaryValue)current.ParentValue;
            }
            if (names.Count == 0)
            {
                return this.Name;
            }
            return String.Join("/", names.ToArray());
        }

        protected override object InternalClone(bool readOnly)
        {
            BSISCatSSDictionaryValue retVal = new BSISCatSSDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
    }
}
