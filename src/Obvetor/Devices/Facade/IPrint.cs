/*
 * Print capability; SendPrint takes the same ITextPrintData as text messages and returns a long
 * request Id.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface IPrint : IDeviceCapability, System.ICloneable
    {
        long SendPrint(ITextPrintData printData);
    }
}
