/*
 * Plain coordinates held as non-nullable decimals, unlike the nullable pairs in the address forms.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface INavigateCoordinates: System.ICloneable
    {

        decimal Latitude { get; }


        decimal Longitude { get; }
    }
}
