/*
 * Free-text address with optional decimal coordinates; one of the three INavigateData forms.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface INavigateAddressFreeText : System.ICloneable
    {

        string Address { get; }


        decimal? Latitude { get; }


        decimal? Longitude { get; }
    }
}
