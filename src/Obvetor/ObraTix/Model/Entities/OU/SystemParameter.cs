/*
 * Wraps a value of any type with the id of the user who last changed it, the time of that change,
 * and a lazily read User for that id. Unlike the entities above it has no change tracking: the
 * setters only assign, so updating Value leaves ModifierId and Modified as they were.
 */
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class SystemParameter<ValueType>
    {
        private ValueType value;
        private long modifierId;
        private System.DateTime modified;
        private User modifier;

        /// <summary>
        /// Leaves the value at default(ValueType), ModifierId at 0 and Modified at
        /// DateTime.MinValue.
        /// </summary>
        public SystemParameter()
        {
        }

        public SystemParameter(ValueType defaultValue)
        {
            this.value = defaultValue;
            // Stamps the logged user's id and the business time at construction.
            this.modifierId = DataFramework.LoggedUser.UserId;
            this.modified = DataFramework.GetBusinessTime();
        }

        public ValueType Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public long ModifierId
        {
            get
            {
                return this.modifierId;
            }
            set
            {
                this.modifierId = value;
            }
        }

        public System.DateTime Modified
        {
            get
            {
                return this.modified;
            }
            set
            {
                this.modified = value;
            }
        }

        public User Modifier
        {
            get
            {
                // Reads the User when none is cached or its Id differs from ModifierId. A failed
                // read caches null and is retried on the next get.
                if ((this.modifier == null) || ((this.modifier != null) && !this.modifier.Id.Equals(this.modifierId)))
                {
                    this.modifier = new User();
                    this.modifier.Id = this.modifierId;
                    if (!this.modifier.Read())
                    {
                        this.modifier = null;
                    }
                }
                return this.modifier;
            }
            set
            {
                if ((value != null) && (value.Id != this.modifierId))
                {
                    throw new System.ArgumentException("Ustawiany użytkownik ma inny Id niż zapisany!", "Modifier");
                }
                this.modifier = value;
            }
        }
    }
}
