/*
 * Holds the AVLU payload that XAVLUFrame serializes: a device id, a namespace, a block of XML kept
 * as plain text, and a GPS flag. All are plain fields with no checks on set.
 */
using System;

namespace Obvetor.XACCv3.Frames
{
    public partial class XAVLUFrame : XFrame
    {
        #region Subtypes

        public partial class XAVLUData : XEntityFrameData
        {
            #region XFrameData overrides

            /// <summary>
            /// Always CcAVLU, whatever the fields hold, matching the class the frame passes to
            /// SetCommandClassInternal.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcAVLU; }
            }

            #endregion

            private long deviceId;

            public long DeviceId
            {
                get { return deviceId; }
                set { deviceId = value; }
            }

            private String dataNamespace;

            public String DataNamespace
            {
                get { return dataNamespace; }
                set { dataNamespace = value; }
            }

            /// <summary>
            /// Kept as an opaque string; nothing here parses or validates it.
            /// </summary>
            private String xmlData;

            public String XmlData
            {
                get { return xmlData; }
                set { xmlData = value; }
            }

            private bool gpsDevice;

            public bool GpsDevice
            {
                get { return gpsDevice; }
                set { gpsDevice = value; }
            }
        }

        #endregion
    }
}
