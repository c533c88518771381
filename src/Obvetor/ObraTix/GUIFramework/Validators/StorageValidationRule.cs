/*
 * Validates a storage picked in an editor, given either as an Int64 id or as a BSISStorage object.
 * On failure it sets ErrorText and colours the control's text red, and on success it colours it
 * black. An id is turned into a BSISStorage with Read called on it, so one check can reach the
 * data layer. Null passes only when AllowNull is set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities;
using System.Drawing;
using System.ComponentModel;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.GUIFramework.Validators
{
    public class StorageValidationRule: ValidationRule
    {
        #region Private fields

        /// <summary>
        /// When true, a null value counts as valid.
        /// </summary>
        bool allowNull = false;

        #endregion 

        #region Ctor

        public StorageValidationRule():base(){}

        public StorageValidationRule(string name): base(name){}

        public StorageValidationRule(string name, Boolean allowNull) : base(name) 
        {
            this.allowNull = allowNull;
        }

        #endregion 

        #region Public props
        
        [DefaultValue(false)]
        public bool AllowNull 
        {
            get { return allowNull; }
            set { allowNull = value; }
        }
        #endregion 

        public override bool Validate(Control control, object value)
        {

            // This null check runs before the type dispatch. With AllowNull false, a null value
            // falls through to the no-storage error below instead of passing.
            if (allowNull && value == null)
            {
                control.ForeColor = Color.Black;
                return true;
            }

            BSISStorage storage = null;

            if (value is Int64)
            {
                storage = new BSISStorage() { Id = (Int64)value };
                // Read is called on the new object, and the Deleted check below uses that object's
                // state.
                storage.Read();
            }
            else if (value is BSISStorage)
            {
                storage = (BSISStorage)value;
            }

            if (storage == null)
            {
                if (value == null)
                {
                    this.ErrorText = "Nie wybrano magazynu!";
                    control.ForeColor = Color.Red;
                    return false;
                }
                // A non-null value of any other type throws instead of failing validation.
                throw new NotImplementedException("Brak implementacji wartości combo typu: " + value.GetType().ToString());
            }
           else if (storage.Deleted)
            {
                // A storage flagged Deleted fails whether it arrived as an id or as an object.
                this.ErrorText = "Wybrany magazyn został usunięty!";
                control.ForeColor = Color.Red;
                return false;
            }

            control.ForeColor = Color.Black;
            return true;
        }
    }
}
