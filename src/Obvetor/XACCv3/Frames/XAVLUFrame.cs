/*
 * Wraps an AVLU command. The constructor fixes the command class to CcAVLU and installs an empty
 * XAVLUData, and the Xcn constants number the commands. The two overrides move the payload to and
 * from XML text through XMLSerializationUtility, with XAVLUData as the type. Deserializing builds
 * a new payload object and replaces the old one.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XAVLUFrame : XFrame
    {
        #region XCN AVLU commands

        /// <summary>
        /// Commands run 1 to 14 without gaps; as SByte values they cannot go above 127.
        /// </summary>
        public const SByte XcnAVLUGPS = 1;
        public const SByte XcnAVLUIOData = 2;
        public const SByte XcnAVLUStatus = 3;
        public const SByte XcnAVLUText = 4;
        public const SByte XcnAVLURequest = 5;
        public const SByte XcnAVLUPing = 6;
        public const SByte XcnAVLUClientAvaibility = 7;
        public const SByte XcnAVLUClientAvaibilityAsk = 8;
        public const SByte XcnAVLUReloadConfig = 9;
        public const SByte XcnAVLUDeviceAdded = 10;
        public const SByte XcnAVLUDeviceModified = 11;
        public const SByte XcnAVLUDeviceRemoved = 12;
        public const SByte XcnAVLURequestChanged = 13;
        public const SByte XcnAVLUTextChanged = 14;

        #endregion

        #region Constructors

        public XAVLUFrame()
        {
            SetCommandClassInternal(XCommandClass.CcAVLU);
            FrameData = new XAVLUFrame.XAVLUData();
        }

        #endregion

        #region XFrame implementation

        /// <summary>
        /// Hides the base property with a typed view that casts whatever the base holds. If a
        /// payload of another type is set through an XFrame reference, this getter throws
        /// InvalidCastException; null passes through.
        /// </summary>
        new public XAVLUFrame.XAVLUData FrameData
        {
            get
            {
                return (XAVLUFrame.XAVLUData)base.FrameData;
            }
            set
            {
                base.FrameData = value;
            }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XAVLUFrame.XAVLUData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XAVLUFrame.XAVLUData>(this.FrameData);
        }

        #endregion
    }
}
