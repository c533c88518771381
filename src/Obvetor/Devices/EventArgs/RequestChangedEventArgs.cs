/*
 * Event data describing a change to a request: the request itself, whether the change was
 * automatic, and a navigation response typed only as object.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.EventArgs
{
    public class RequestChangedEventArgs : System.EventArgs
    {
        private IRequest request;
        private bool automaticChange;
        /// <summary>
        /// Typed as object and not checked, so it can be null or of any type, and readers have to
        /// test and cast it.
        /// </summary>
        private object naviResponse;

        public RequestChangedEventArgs(IRequest request, bool automaticChange, object naviResponse)
        {
            this.request = request;
            this.automaticChange = automaticChange;
            this.naviResponse = naviResponse;
        }

        public IRequest Request
        {
            get { return request; }
        }

        public bool AutomaticChange
        {
            get { return automaticChange; }
        }

        public object NaviResponse
        {
            get { return naviResponse; }
        }
    }
}
