/*
 * Wraps a KWAPI command. The constructor fixes the class to CcKWAPI and installs an empty
 * XKWAPIData, and the overrides move that payload to and from XML text through
 * XMLSerializationUtility.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XKWAPIFrame : XFrame
    {
        #region XCN KWAPI commands

        /// <summary>
        /// Is KWAPI client available?
        /// </summary>
        public const SByte XcnKWAPIAvailableAsk = 1;

        /// <summary>
        /// Reply number 2 pairs with the availability ask at 1; ping is 3.
        /// </summary>
        public const SByte XcnKWAPIAvailableReply = 2;

        public const SByte XcnKWAPIPing = 3;
        #endregion
        #region Constructors

        public XKWAPIFrame()
        {
            SetCommandClassInternal(XCommandClass.CcKWAPI);
            FrameData = new XKWAPIFrame.XKWAPIData();
        }

        #endregion

        #region XFrame implementation

        new public XKWAPIFrame.XKWAPIData FrameData
        {
            get
            {
                return (XKWAPIFrame.XKWAPIData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        /// <summary>
        /// Builds a fresh XKWAPIData and swaps it in; no values from the previous payload are
        /// merged into it.
        /// </summary>
        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XKWAPIFrame.XKWAPIData>(xml);
        }

        public override String SerializeFrameData()
        {            
            return XMLSerializationUtility.SerializeObject<XKWAPIFrame.XKWAPIData>(this.FrameData);
        }

        #endregion   
  
    }
}
