/*
 * Holds one of three navigation target forms: a full address, a free-text address or coordinates.
 * Each public constructor sets only its own form and leaves the other two null, while the private
 * constructor leaves all three null and serves Clone. GetCoordinates reduces whichever form is set
 * to a coordinate pair.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Implementation
{
    public class NavigateData : INavigateData
    {
        private INavigateAddressFull navigateAddressFull;
        private INavigateAddressFreeText navigateAddressFreeText;
        private INavigateCoordinates navigateCoordinates;

        public NavigateData(INavigateAddressFull navigateAddressFull)
        {
            this.navigateAddressFull = navigateAddressFull;
        }

        public NavigateData(INavigateAddressFreeText navigateAddressFreeText)
        {
            this.navigateAddressFreeText = navigateAddressFreeText;
        }

        public NavigateData(INavigateCoordinates navigateCoordinates)
        {
            this.navigateCoordinates = navigateCoordinates;
        }

        private NavigateData()
        {
        }

        public INavigateAddressFull NavigateAddressFull
        {
            get { return navigateAddressFull; }
        }

        public INavigateAddressFreeText NavigateAddressFreeText
        {
            get { return navigateAddressFreeText; }
        }

        public INavigateCoordinates NavigateCoordinates
        {
            get { return navigateCoordinates; }
        }

        public INavigateCoordinates GetCoordinates()
        {
            // Order: full address, then free text, then the stored coordinates; an address form
            // counts only if both latitude and longitude are present. A full address with a
            // latitude but no longitude therefore falls through and, for an instance built by the
            // public constructors, returns null, since navigateCoordinates was never set.
            if (navigateAddressFull != null)
            {
                if (navigateAddressFull.Longitude != null && navigateAddressFull.Latitude != null)
                    return new NavigateCoordinates(navigateAddressFull.Latitude.Value, navigateAddressFull.Longitude.Value);
            }
            if (navigateAddressFreeText != null)
            {
                if (navigateAddressFreeText.Longitude != null && navigateAddressFreeText.Latitude != null)
                    return new NavigateCoordinates(navigateAddressFreeText.Latitude.Value, navigateAddressFreeText.Longitude.Value);
            }

            return navigateCoordinates;
        }

        #region ICloneable Members

        public object Clone()
        {
            // Copies only the outer holder: the new instance refers to the same inner address or
            // coordinates object. An instance built with a null argument has all three fields null
            // and clones through the private constructor.
            if (navigateAddressFull != null)
                return new NavigateData(navigateAddressFull);
            else if (navigateAddressFreeText != null)
                return new NavigateData(navigateAddressFreeText);            
            else if (navigateCoordinates != null)
                return new NavigateData(navigateCoordinates);
            else
                return new NavigateData();
        }

        #endregion
    }
}
