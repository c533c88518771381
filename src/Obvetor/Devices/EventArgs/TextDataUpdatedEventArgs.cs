/*
 * Immutable event data wrapping one text message to print, given at construction and held by
 * reference; no null check is made.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.EventArgs
{
    public class TextDataUpdatedEventArgs : System.EventArgs
    {
        private ITextPrintData textData;

        public TextDataUpdatedEventArgs(ITextPrintData textData)
        {
            this.textData = textData;
        }

        public ITextPrintData TextData
        {
            get { return textData; }
        }
    }
}
