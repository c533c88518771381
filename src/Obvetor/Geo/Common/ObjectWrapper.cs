using System;
using System.Reflection;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// Wrapper for object contains item, name member and value member.
    /// </summary>
    public class ObjectWrapper<ItemType>
    {
        #region Private Fields ---------------------------------------------------------

        private ItemType item;
        private String nameMember;
        private String valueMember;

        private String manualName;
        private Object manualValue;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        public ObjectWrapper(ItemType item)
            : this(item, null, null, null, null)
        {
        }

        public ObjectWrapper(ItemType item, String nameMember)
            : this(item, nameMember, null, null, null)
        {
        }

        public ObjectWrapper(ItemType item, String nameMember, String valueMember)
            : this(item, nameMember, valueMember, null, null)
        {
        }

        /// <summary>
        /// A manual entry has a default item, so Name and Value rely entirely on manualName and
        /// manualValue.
        /// </summary>
        public ObjectWrapper(String manualName)
            : this(default(ItemType), null, null, manualName, null)
        {
        }

        public ObjectWrapper(String manualName, Object manualValue)
            : this(default(ItemType), null, null, manualName, manualValue)
        {
        }

        private ObjectWrapper(ItemType item, String nameMember, String valueMember,
            String manualName, Object manualValue)
        {
            this.item = item;
            this.nameMember = nameMember;
            this.valueMember = valueMember;
            this.manualName = manualName;
            this.manualValue = manualValue;
        }

        #endregion


        #region Public Properties ------------------------------------------------------
        /// <summary>
        /// Gets or sets the wrapped object.
        /// </summary>
        /// <value>The item.</value>
        public ItemType Item
        {
            get { return item; }
            set { item = value; }
        }

        /// <summary>
        /// Gets or sets the name of the property of wrapped object that indicates object name.
        /// </summary>
        /// <value>The name of the member.</value>
        public String NameMember
        {
            get { return nameMember; }
            set { nameMember = value; }
        }

        /// <summary>
        /// Gets or sets the name of the property of wrapped object that indicates object value.
        /// </summary>
        /// <value>The name of the member.</value>
        public String ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; }
        }

        public String ManualName
        {
            get { return manualName; }
            set { manualName = value; }
        }

        public Object ManualValue
        {
            get { return manualValue; }
            set { manualValue = value; }
        }

        #endregion


        #region Composite Properties ---------------------------------------------------
        /// <summary>
        /// Gets the composite name from <see cref="Item"/>.
        /// </summary>
        /// <value>The name.</value>
        public String Name
        {
            get
            {
                // An empty manualName falls through to the item, so a manual entry with an empty
                // name throws when the item is null.
                if (!String.IsNullOrEmpty(manualName))
                {
                    return manualName;
                }

                // With no nameMember, the item itself is converted to text; a null result throws.
                return GetItemMemberValue(nameMember, item).ToString();
            }
        }

        /// <summary>
        /// Gets the composite value from <see cref="Item"/>.
        /// </summary>
        /// <value>The value.</value>
        public Object Value
        {
            get
            {
                // A null manualValue falls back to the item, so null cannot be forced as a manual
                // value.
                if (manualValue != null)
                {
                    return manualValue;
                }

                return GetItemMemberValue(valueMember, item);
            }
        }

        #endregion


        #region Private Methods --------------------------------------------------------

        /// <summary>
        /// Gets the item member value.
        /// </summary>
        private Object GetItemMemberValue(String memberName, Object item)
        {
            var value = item;

            // An unknown member name silently returns the item itself. Only public instance
            // properties are found, and a null item throws here.
            if (!String.IsNullOrEmpty(memberName))
            {
                var property = item.GetType().GetProperty(memberName);
                if (property != null)
                {
                    value = property.GetValue(item, null);
                }
            }

            return value;
        }

        #endregion
    }
}
