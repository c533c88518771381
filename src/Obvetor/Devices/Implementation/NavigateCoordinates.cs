/*
 * Fixed latitude and longitude pair stored as decimals rounded to ten places with midpoint-to-even
 * rounding; both values are required, and Clone rebuilds through the same constructor.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Implementation
{
    public class NavigateCoordinates : INavigateCoordinates
    {
        private decimal latitude;
        private decimal longitude;

        public NavigateCoordinates(decimal latitude, decimal longitude)
        {
            // There is no range check, so any decimal is accepted; e.g. a latitude of 123.5 is
            // stored as is.
            this.latitude = Math.Round(latitude, 10);
            this.longitude = Math.Round(longitude, 10);
        }

        public decimal Latitude
        {
            get { return latitude; }
        }

        public decimal Longitude
        {
            get { return longitude; }
        }

        #region ICloneable Members

        public object Clone()
        {
            return new NavigateCoordinates(latitude, longitude);
        }

        #endregion
    }
}
