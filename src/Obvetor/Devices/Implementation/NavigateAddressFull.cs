/*
 * Structured address used as one navigation target form: country, state, district, commune and
 * city each stored as a name plus a code string (countryCode for the country, a Teryt field for
 * the others), the street in short and long form with its own code, the address point, apartment
 * and floor data, a road number and chainage, and optional coordinates. The constructor stores
 * each value as given and rounds only latitude and longitude; there are no setters afterwards.
 * Clone passes every field back through the constructor.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Implementation
{
    public class NavigateAddressFull : INavigateAddressFull
    {
        private string country;
        private string countryCode;
        private string state;
        /// <summary>
        /// Each Teryt field is stored beside its name with no check that the two agree or are
        /// non-empty.
        /// </summary>
        private string stateTeryt;
        private string district;
        private string districtTeryt;
        private string commune;
        private string communeTeryt;
        private string city;
        private string cityTeryt;
        /// <summary>
        /// Both street forms are kept as given; neither is derived from the other.
        /// </summary>
        private string streetShort;
        private string streetLong;
        private string streetTeryt;
        private string addrPoint;
        private string apartment;
        /// <summary>
        /// Floor is free text while FloorLevel is a nullable short; they are set separately and may
        /// disagree or be null independently.
        /// </summary>
        private string floor;
        private short? floorLevel;
        /// <summary>
        /// Road number and chainage are independent optional values; LocRoadChainage is a double
        /// while the coordinates use decimal.
        /// </summary>
        private string locRoadNumber;
        private double? locRoadChainage;
        private decimal? latitude;
        private decimal? longitude;

        public NavigateAddressFull(string country, string countryCode, string state, string stateTeryt, 
            string district, string districtTeryt, string commune, string communeTeryt, string city, 
            string cityTeryt, string streetShort, string streetLong, string streetTeryt, string addrPoint, 
            string apartment, string floor, short? floorLevel, string locRoadNumber, double? locRoadChainage, 
            decimal? latitude, decimal? longitude)
        {
            this.country = country;
            this.countryCode = countryCode;
            this.state = state;
            this.stateTeryt = stateTeryt;
            this.district = district;
            this.districtTeryt = districtTeryt;
            this.commune = commune;
            this.communeTeryt = communeTeryt;
            this.city = city;
            this.cityTeryt = cityTeryt;
            this.streetShort = streetShort;
            this.streetLong = streetLong;
            this.streetTeryt = streetTeryt;
            this.addrPoint = addrPoint;
            this.apartment = apartment;
            this.floor = floor;
            this.floorLevel = floorLevel;
            this.locRoadNumber = locRoadNumber;
            this.locRoadChainage = locRoadChainage;
            // Rounded to ten places with midpoint-to-even rounding, as in NavigateAddressFreeText,
            // so NavigateData.GetCoordinates receives values that are already rounded; null stays
            // null.
            this.latitude = latitude.HasValue ? Math.Round(latitude.Value, 10) : null;
            this.longitude = longitude.HasValue ? Math.Round(longitude.Value, 10) : null;
        }

        public string Country
        {
            get { return country; }
        }
    
        public string CountryCode
        {
            get { return countryCode; }
        }

        public string State
        {
            get { return state; }
        }

        public string StateTeryt
        {
            get { return stateTeryt; }
        }

        public string District
        {
            get { return district; }
        }

        public string DistrictTeryt
        {
            get { return districtTeryt; }
        }

        public string Commune
        {
            get { return commune; }
        }

        public string CommuneTeryt
        {
            get { return communeTeryt; }
        }

        public string City
        {
            get { return city; }
        }

        public string CityTeryt
        {
            get { return cityTeryt; }
        }

        public string StreetShort
        {
            get { return streetShort; }
        }

        public string StreetLong
        {
            get { return streetLong; }
        }

        public string StreetTeryt
        {
            get { return streetTeryt; }
        }

        public string AddrPoint
        {
            get { return addrPoint; }
        }

        public string Apartment
        {
            get { return apartment; }
        }

        public string Floor
        {
            get { return floor; }
        }

        public short? FloorLevel
        {
            get { return floorLevel; }
        }

        public string LocRoadNumber
        {
            get { return locRoadNumber; }
        }

        public double? LocRoadChainage
        {
            get { return locRoadChainage; }
        }

        public decimal? Latitude
        {
            get { return latitude; }
        }

        public decimal? Longitude
        {
            get { return longitude; }
        }

        #region ICloneable Members

        public object Clone()
        {
            // The argument order has to match the constructor's twenty-one parameters exactly;
            // most are strings, so a swapped pair would still compile and quietly exchange values.
            return new NavigateAddressFull(this.country, countryCode, state, stateTeryt, district, districtTeryt, commune, 
                communeTeryt, city, cityTeryt, streetShort, streetLong, streetTeryt, addrPoint, apartment, floor,
                floorLevel, locRoadNumber, locRoadChainage, latitude, longitude);
        }

        #endregion
    }
}
