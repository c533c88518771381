/*
 * Header-only frame: its stream is just the 14 header bytes, and any body bytes in a received
 * buffer are ignored.
 */
using System;
using System.Net.Sockets;

namespace Obvetor.Shared.ACC.Frames
{
    public class FramePing : CFrame
    {
        internal FramePing() { }
        internal FramePing( FrameHeader header, byte[] buffer ) 
        { 
            _header = (FrameHeader)header.Clone(); 
            SetFrame(buffer); 
        }

        /// <since version="1.0.1.1"/>
        public override byte[] GetByteStream() { return this.Header.GetByteStream(); }
        public override string ToString() { return "Ramka Ping: Info: " ; }
        /// <since version="1.0.1.1"/>
        public override Object Clone() 
        {
            FramePing framePing = new FramePing();
            framePing.Header = (FrameHeader)this.Header.Clone();
            return framePing;
        }
        /// <summary>
        /// Nothing follows the header, so the buffer is not read.
        /// </summary>
        protected override void SetFrame(byte[] byteStream) {}
    }
}
