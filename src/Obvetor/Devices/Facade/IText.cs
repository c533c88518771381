/*
 * Text capability with the latest ITextPrintData, OnTextDataUpdated, and SendText, which returns a
 * request Id; AbstractText implements it.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.EventArgs;

    public interface IText: IDeviceCapability, System.ICloneable
    {

        event TextDataUpdatedEventHandler OnTextDataUpdated;


        ITextPrintData TextData { get; }


        long SendText(ITextPrintData textData);
    }
}
