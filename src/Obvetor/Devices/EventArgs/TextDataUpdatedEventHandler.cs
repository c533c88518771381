/*
 * Handler for OnTextDataUpdated, which is declared on IText, IDevice and IDeviceManager and raised
 * by AbstractText.
 */
namespace Obvetor.Devices.EventArgs
{
    using System;
    using Obvetor.Devices.Facade;

    public delegate void TextDataUpdatedEventHandler(object sender, TextDataUpdatedEventArgs args);
}
