using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    public partial class XISIWCPRFrame : XFrame
    {
        #region Subtypes

        /// <summary>
        /// Klasa przkazujca dane dla CommandClass CcISIWCPR
        /// </summary>
        public partial class XISIWCPRData : XEntityFrameData
        {
            /// <summary>
            /// The event identifier is a string, so a null value is left out of the XML altogether.
            /// </summary>
            private string cprEventId;

            /// <summary>
            /// CPT event identifier.
            /// </summary>
            public string CprEventId
            {
                get { return cprEventId; }
                set { cprEventId = value; }
            }

            
          
            /// <summary>
            /// A value of 0 is the default when the field is not sent, so it cannot be told apart
            /// from an incident that really has id 0.
            /// </summary>
            private long swdIncId;

            /// <summary>
            /// Id of corresponding swd incident.
            /// Filled only in CPT->SWD messages.
            /// </summary>
            public long SwdIncId
            {
                get { return swdIncId; }
                set { swdIncId = value; }
            }

            /// <summary>
            /// The field is a non-nullable int, so the "NULL" case in the documentation arrives as
            /// 0 after deserialisation.
            /// </summary>
            private int task;

            /// <summary>
            /// Task:
            /// NULL: end task,
            /// 1: start OOS,
            /// 2: start SUN,
            /// 3: start TRANSPORT,
            /// 4: start new,
            /// 5: start end
            /// Defined in CPT;
            /// Filled only in SWD->CPT messages.
            /// </summary>
            public int Task
            {
                get { return task; }
                set { task = value; }
            }

            /// <summary>
            /// Unlisted values such as 2 to 5 pass through unchecked, and 0 is what an absent
            /// element yields.
            /// </summary>
            private int operationState;

            /// <summary>
            /// Operation state.
            /// 1: TECHNICAL,
            /// 6: ACCIDENT,
            /// 7: ASSAULT,
            /// 8: TERRORIST,
            /// 9: WRECK,
            /// 10: TIMEDOUT,
            /// 11: CANCELLED,
            /// 12: TZ
            /// Defined in CPT;
            /// Filled only in CPT->SWD messages.
            /// </summary>
            public int OperationState
            {
                get { return operationState; }
                set { operationState = value; }
            }

            /// <summary>
            /// Set by the sender to give the order. It defaults to 0 when absent.
            /// </summary>
            private int sequenceNo;

            /// <summary>
            /// Sequence number (realization order) combining SWD
            /// with CPT incidents.
            /// </summary>
            public int SequenceNo
            {
                get { return sequenceNo; }
                set { sequenceNo = value; }
            }
                             
            #region XFrameData overrides

            /// <summary>
            /// Matches the CcISIWCPR class set in the frame constructor.
            /// </summary>
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcISIWCPR; }
            }

            #endregion
        }

        #endregion
    }
}
