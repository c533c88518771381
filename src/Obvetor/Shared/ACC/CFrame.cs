using System;
using System.Linq;
using System.Globalization;

namespace Obvetor.Shared.ACC
{
    /// <summary>
    /// This is the base for every frame type. Subclasses lay out their own payload after the header
    /// and rebuild themselves from a received buffer in SetFrame.
    /// </summary>
    public abstract class CFrame
    {
        protected FrameHeader _header = new FrameHeader( );
        /// <summary>
        /// New frames are asynchronous unless a caller sets otherwise.
        /// </summary>
        protected SendType _sendType = SendType.Async;

        #region get/set methods
        /// <since version="1.0.1.1"/>
        public FrameHeader Header { get { return _header; } set { _header = value; } }
        /// <since version="1.0.1.1"/>
        public SendType SendType { get { return _sendType; } set { _sendType = value; } }
        #endregion
        #region protected abstract and public methods

        /// <since version="1.0.1.1"/>
        /// <value name="address">array with size of 2 bytes or { 0x00, 0x00 }</value>
        /// <returns> true - if sender == me else false</returns>
        public bool IsSendByMe(byte[] address) { if( address[0] == Header.SenderAddress[0] && address[1] == Header.SenderAddress[1] ) return true; else return false; }
        /// <since version="1.0.1.1"/>
        public abstract byte[] GetByteStream();
        /// <since version="1.0.1.1"/>
        /// <value name="value"> The value ( for example 2,2 ) in "en-en" ( our region ) better convert to 2.2</value>
        /// <returns> if error or null value - return {0.0}</returns>
        protected double GetDouble(string value)
        {
            // Parsing tries the current culture, then en-US, then the invariant culture, and null
            // or unparsable text gives 0.0. NumberStyles.Any allows group separators, so under
            // en-US the text "2,2" reads as 22, not 2.2.
            double res = 0.0;
            if (!( double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out res ) ||
                   double.TryParse(value, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out res) ||
                   double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            )
                res = 0.0;
            return res;
        }

        /// <since version="1.0.1.1"/>
        public abstract Object Clone(); 
        /// <since version="1.0.1.1"/>
        protected abstract void SetFrame(byte[] byteStream);
        #endregion
    }


}
