using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Availability status of a reserve's main forces as seen by the logged-in user, one per
    /// reserve instance.
    /// </summary>
    public class ReserveStatus : StandardPersistentEntity
    {
        #region Pola prywatne

        private long reserveId;

        private Reserve reserve;

        private long gsStatusOuId;

        private long gsStatusReporterBsisId;

        private BSISPerson gsStatusReporterBsis;

        private bool gsAvailable;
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
        /// Id jednostki, która dodała stan GS
        /// </summary>
        public long GsStatusOuId
        {
            get
            {
                return this.gsStatusOuId;
            }
            set
            {
                this.SetChanged(gsStatusOuId, value);
                this.gsStatusOuId = value;
            }
        }

        /// <summary>
        /// Jednostka, która dodała stan GS
        /// </summary>
        public OrganizationUnit GsStatusOU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(this.gsStatusOuId);
            }
        }

        /// <summary>
        /// Id zasobu BSIS, który dodał stan GS
        /// </summary>
        public long GsStatusReporterBsisId
        {
            get
            {
                return this.gsStatusReporterBsisId;
            }
            set
            {
                this.SetChanged(gsStatusReporterBsisId, value);
                this.gsStatusReporterBsisId = value;
            }
        }

        /// <summary>
        /// Zasób BSIS, który dodał stan GS
        /// </summary>
        public BSISPerson GsStatusReporter
        {
            get
            {
                // The reporter is read lazily by id, including id zero. A failed read returns null
                // and is retried on the next access.
                if((this.gsStatusReporterBsis == null) || (this.gsStatusReporterBsis != null && !this.gsStatusReporterBsis.Id.Equals(this.gsStatusReporterBsisId)))
                        {
                            this.gsStatusReporterBsis = new BSISPerson();
                this.gsStatusReporterBsis.Id = this.gsStatusReporterBsisId;
                if (!this.gsStatusReporterBsis.Read())
                {
                    this.gsStatusReporterBsis = null;
                }
                }
                return this.gsStatusReporterBsis;
            }
            set
            {
                if ((value != null) && (value.Id != this.gsStatusReporterBsisId))
                {
                    throw new ArgumentException("Ustawiany obiekt GsStatusReporterBsis ma inny Id niż zapisany!", "GsStatusReporterBsis");
                }
                this.gsStatusReporterBsis = value;
            }
        }

        /// <summary>
        /// Czy godna syla odwodu dostepna: t - dostepne
        /// </summary>
        public bool GsAvailable
        {
            get
            {
                return this.gsAvailable;
            }
            set
            {
                this.SetChanged(gsAvailable, value);
                this.gsAvailable = value;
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
        /// Zwraca true jeżeli na polu GsStatusReporterBsis istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu GsStatusReporterBsis które przypisałaby wartość do pola GsStatusReporterBsis.
        /// </summary>
        public bool IsGsStatusReporterBsisSet()
        {
            return this.gsStatusReporterBsis != null;
        }

        /// <summary>
        /// Zwraca nazwe tabeli w bazie danych dla tej encji.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_RESERVE_STATUS";
        }

        /// <summary>
        /// Zwraca kopię tej encji zdefiniowaną co do wartości, a nie co do referencji.
        /// Kopia będzie miała identyczny Id i zawartość pól jak oryginał.
        /// Metoda CloneReadOnly() zwróci kopię niemodyfikowalną.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            ReserveStatus res = new ReserveStatus();
            this.CloneEntity(res, readOnly);
            res.reserveId = this.reserveId;
            if (this.IsReserveSet())
            {
                // The reserve's Status is cleared before cloning it, so the reserve's clone does
                // not clone this status back, which would recurse endlessly. The copy is then
                // linked to the new status and the original link is restored.
                this.reserve.Status=null;
                if (readOnly)
                {
                    Reserve reserve= (Reserve) this.reserve.CloneReadOnly();
                    reserve.Status=res;
                    // This goes through the property setter, which checks that reserve.Id equals
                    // res.reserveId. That holds because both were copied from this pair.
                    res.Reserve=reserve;
                }
                else
                {
                    Reserve reserve= (Reserve) this.reserve.Clone();
                    reserve.Status=res;
                    res.Reserve=reserve;
                }
                this.reserve.Status=this;
            }
            res.gsStatusOuId = this.gsStatusOuId;
            res.gsStatusReporterBsisId = this.gsStatusReporterBsisId;
            if (this.IsGsStatusReporterBsisSet())
            {
                if (readOnly)
                res.gsStatusReporterBsis = (BSISPerson)this.gsStatusReporterBsis.CloneReadOnly();
                else
                res.gsStatusReporterBsis = (BSISPerson)this.gsStatusReporterBsis.Clone();
            }
            res.gsAvailable = this.gsAvailable;
            return res;
        }
    }
}
