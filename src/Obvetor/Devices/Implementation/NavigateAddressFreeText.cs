/*
 * Free-text address with optional coordinates. The constructor rounds each coordinate to ten
 * decimal places and leaves a missing one null, and Clone rebuilds the object through the
 * constructor.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Implementation
{
    public class NavigateAddressFreeText : INavigateAddressFreeText
    {
        private string address;
        private decimal? latitude;
        private decimal? longitude;

        public NavigateAddressFreeText(string address, decimal? latitude, decimal? longitude)
        {
            this.address = address;
            // Math.Round on decimal rounds midpoints to even: 52.12345678905 becomes 52.1234567890
            // and 52.12345678915 becomes 52.1234567892; rounding again in Clone changes nothing.
            this.latitude = latitude.HasValue ? Math.Round(latitude.Value, 10) : null;
            this.longitude = longitude.HasValue ? Math.Round(longitude.Value, 10) : null;
        }

        public string Address
        {
            get { return address; }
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
            return new NavigateAddressFreeText(address, latitude, longitude);
        }

        #endregion
    }
}
