/*
 * Stores a named SMS template text with a default flag as a persistent entity. Each setter hands
 * SetChanged the old and new value before assigning. InternalClone runs CloneEntity on a fresh
 * instance and then copies all three fields onto it.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.SMS
{
    public class SMSTemplate : StandardPersistentEntity
    {
        /// <summary>
        /// Przechowuje dane szablonu.
        /// </summary>
        private String template;
        private String name;
        /// <summary>
        /// przechowuje informacje czy szablon jest domyślny
        /// </summary>
        private Boolean isDefault;

        /// <summary>
        /// przechowuje informacje czy szablon jest domyślny
        /// </summary>
        public Boolean IsDefault
        {
            get { return this.isDefault; }
            set
            {
                // SetChanged is called before the assignment, so it still receives the current
                // value as the old one.
                this.SetChanged(this.isDefault, value);
                this.isDefault = value;
            }
        }

        public String Name
        {
            get { return this.name; }
            set
            {
                this.SetChanged(this.name, value);
                this.name = value;
            }
        }

        
        /// <summary>
        /// przechowuje dane szablonu
        /// </summary>
        public String Template
        {
            get { return this.template; }
            set
            {
                this.SetChanged(this.template, value);
                this.template = value;
            }
        }

        public override string GetDBTableName()
        {
            return @"SWD_SMS_TEMPLATE";
        }

        /// <summary>
        /// The strings are shared rather than duplicated, and since strings are immutable, neither
        /// copy can alter the other through them.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            SMSTemplate retVal = new SMSTemplate();
            CloneEntity(retVal, readOnly);
            retVal.template = template;
            retVal.name = name;
            retVal.isDefault = isDefault;
            return retVal;
        }
    }
}
