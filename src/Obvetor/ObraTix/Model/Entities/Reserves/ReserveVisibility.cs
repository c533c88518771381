using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Grants one organisation unit read access to a reserve.
    /// </summary>
    public class ReserveVisibility : StandardPersistentEntity
    {
        #region Pola prywatne

        private long reserveId;

        private Reserve reserve;

        private long ouId;
        #endregion

        /// <summary>
        /// Id odwodu
        /// </summary>
        public long ReserveId
        {
            get
            {
                return this.reserveId;
            }
            set
            {
                this.SetChanged(reserveId, value);
                this.reserveId = value;
            }
        }

        /// <summary>
        /// Obiekt odwodu
        /// </summary>
        public Reserve Reserve
        {
            get
            {
                // The cached reserve is reused only while its Id matches ReserveId. Otherwise it
                // is read again, and a failed read gives null.
                if((this.reserve == null) || (this.reserve != null && !this.reserve.Id.Equals(this.reserveId)))
                        {
                            this.reserve = new Reserve();
                this.reserve.Id = this.reserveId;
                if (!this.reserve.Read())
                {
                    this.reserve = null;
                }
                }
                return this.reserve;
            }
            set
            {
                if ((value != null) && (value.Id != this.reserveId))
                {
                    throw new ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                }
                this.reserve = value;
            }
        }

        /// <summary>
        /// JRG ktorej przysluguje podglad odwodu
        /// </summary>
        public long OuId
        {
            get
            {
                return this.ouId;
            }
            set
            {
                this.SetChanged(ouId, value);
                this.ouId = value;
            }
        }

        /// <summary>
        /// JRG ktorej przysluguje podglad odwodu
        /// </summary>
        public OrganizationUnit OU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(this.ouId);
            }
        }

        /// <summary>
        /// Zwraca true jeżeli na polu Reserve istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu Reserve które przypisałaby wartość do pola Reserve.
        /// </summary>
        public bool IsReserveSet()
        {
            return this.reserve != null;
        }

        /// <summary>
        /// Zwraca nazwe tabeli w bazie danych dla tej encji.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_RESERVE_VISIBILITY";
        }

        /// <summary>
        /// Zwraca kopię tej encji zdefiniowaną co do wartości, a nie co do referencji.
        /// Kopia będzie miała identyczny Id i zawartość pól jak oryginał.
        /// Metoda CloneReadOnly() zwróci kopię niemodyfikowalną.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            ReserveVisibility res = new ReserveVisibility();
            this.CloneEntity(res, readOnly);
            res.reserveId = this.reserveId;
            if (this.IsReserveSet())
            {
                if (readOnly)
                res.reserve = (Reserve)this.reserve.CloneReadOnly();
                else
                res.reserve = (Reserve)this.reserve.Clone();
            }
            res.ouId = this.ouId;
            return res;
        }
    }
}
