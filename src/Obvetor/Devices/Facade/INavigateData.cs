/*
 * Navigation target in three forms: full address, free-text address and coordinates.
 * GetCoordinates is a method that returns INavigateCoordinates alongside the NavigateCoordinates
 * property.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface INavigateData : System.ICloneable
    {

        INavigateAddressFull NavigateAddressFull { get; }


        INavigateAddressFreeText NavigateAddressFreeText { get; }


        INavigateCoordinates NavigateCoordinates { get; }

        INavigateCoordinates GetCoordinates();
    }
}
