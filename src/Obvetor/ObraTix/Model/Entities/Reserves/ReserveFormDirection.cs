using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Planned travel direction for a reserve, with an optional destination and coordinates.
    /// </summary>
    public class ReserveFormDirection : StandardPersistentEntity
    {
        #region Pola prywatne

        private long reserveId;

        private Reserve reserve;

        private String direction;

        private String spot;

        private String delay;

        private double? latitude;

        private double? longitude;
        #endregion

        /// <summary>
        /// Pole do ktorego odnosi sie kierunek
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
        /// Pole do ktorego odnosi sie kierunek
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
                // Only a reserve whose Id equals ReserveId is accepted, so set ReserveId first.
                if ((value != null) && (value.Id != this.reserveId))
                {
                    throw new ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                }
                this.reserve = value;
            }
        }

        /// <summary>
        /// Nazwa kierunku, w której jednostka zmierza
        /// </summary>
        public String Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.SetChanged(direction, value);
                this.direction = value;
            }
        }

        /// <summary>
        /// Miejsce przeznaczenia
        /// </summary>
        public String Spot
        {
            get
            {
                return this.spot;
            }
            set
            {
                this.SetChanged(spot, value);
                this.spot = value;
            }
        }

        /// <summary>
        /// Przewidywany czas (opóźnienie w minutach) na dotarcie na miejsce przeznaczenia.
        /// mesure=h (hour - godzina)
        /// </summary>
        public String Delay
        {
            get
            {
                return this.delay;
            }
            set
            {
                this.SetChanged(delay, value);
                this.delay = value;
            }
        }

        /// <summary>
        /// Szerokosc geograficzna
        /// </summary>
        public double? Latitude
        {
            get
            {
                return this.latitude;
            }
            set
            {
                this.SetChanged(latitude, value);
                this.latitude = value;
            }
        }

        /// <summary>
        /// Dlugosc geograficzna
        /// </summary>
        public double? Longitude
        {
            get
            {
                return this.longitude;
            }
            set
            {
                this.SetChanged(longitude, value);
                this.longitude = value;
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
            return "SWD_BSIS_RESERVES_FORM_DIRECS";
        }

        /// <summary>
        /// Zwraca kopię tej encji zdefiniowaną co do wartości, a nie co do referencji.
        /// Kopia będzie miała identyczny Id i zawartość pól jak oryginał.
        /// Metoda CloneReadOnly() zwróci kopię niemodyfikowalną.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            ReserveFormDirection res = new ReserveFormDirection();
            this.CloneEntity(res, readOnly);
            res.reserveId = this.reserveId;
            // Cloning an attached reserve also clones that reserve's already-loaded lists,
            // including its copy of this direction. Reserve.InternalClone clears the
            // back-reference around its own call to avoid this.
            if (this.IsReserveSet())
            {
                if (readOnly)
                res.reserve = (Reserve)this.reserve.CloneReadOnly();
                else
                res.reserve = (Reserve)this.reserve.Clone();
            }
            res.direction = this.direction;
            res.spot = this.spot;
            res.delay = this.delay;
            res.latitude = this.latitude;
            res.longitude = this.longitude;
            return res;
        }
    }
}
