/*
 * Structured address running from country down to apartment and floor, with several levels paired
 * with a ...Teryt string, plus road number, chainage and optional decimal coordinates. It is one
 * of the three INavigateData forms.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface INavigateAddressFull : System.ICloneable
    {

        string Country { get; }


        string CountryCode { get; }

        string State { get; }


        string StateTeryt { get; }


        string District { get; }


        string DistrictTeryt { get; }


        string Commune { get; }


        string CommuneTeryt { get; }


        string City { get; }


        string CityTeryt { get; }


        string StreetShort { get; }


        string StreetLong { get; }


        string StreetTeryt { get; }


        string AddrPoint { get; }


        string Apartment { get; }


        string Floor { get; }


        short? FloorLevel { get; }


        string LocRoadNumber { get; }


        double? LocRoadChainage { get; }


        decimal? Latitude { get; }


        decimal? Longitude { get; }
    }
}
