/*
 * A log entry that can carry one attachment. Its constructors all delegate to LogData constructors
 * that resolve the host IP via DNS, and Attachment stays null until it is set.
 */
using System;

namespace Obvetor.LogWriter
{
    [Serializable]
    public class LogDataAtt : LogData
    {
        AttachmentData attachment;

        public LogDataAtt(LogDataType dataType, DateTime when, string desc, string msg, string source,
            bool preFormatted = false)
            : base(dataType, when, desc, msg, source, preFormatted)
        { }

        public LogDataAtt(LogDataType dataType, DateTime when, string desc, string msg, string source, string groupId,
            bool preFormatted = false)
            : base(dataType, when, desc, msg, source, groupId, preFormatted)
        { }

        public LogDataAtt(LogDataType dataType, DateTime when, string desc, string msg, string source, Guid groupId,
            bool preFormatted = false)
            : base(dataType, when, desc, msg, source, groupId, preFormatted)
        { }

        /// <summary>
        /// No check is made on the assigned value; null means no attachment.
        /// </summary>
        public AttachmentData Attachment
        {
            get { return attachment; }
            set { attachment = value; }
        }
    }
}
