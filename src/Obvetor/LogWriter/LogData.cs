/*
 * Serializable record of one log entry: severity, timestamp, description, message, source,
 * optional group id, host IP and a pre-formatted flag. Constructors that take no host IP look up
 * the local machine's addresses through DNS and keep the non-loopback IPv4 ones. Constructors that
 * take a host IP store it unchanged and do no lookup. Guid group ids are stored in their string
 * form, and all fields stay mutable through the properties.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Obvetor.LogWriter
{
    [Serializable]
    public class LogData
    {
        LogDataType type;
        DateTime time;
        bool preFormatted;
        string desc;
        string msg;
        string source;
        string hostIp;
        string groupId;

        /// <summary>
        /// Each call performs a DNS lookup of the local host name, and exceptions from it are not
        /// caught here; groupId is left null. Two qualifying addresses A and B give hostIp "A, B",
        /// and none leaves it empty.
        /// </summary>
        public LogData(LogDataType dataType, DateTime when, string desc, string msg, string source, bool preFormatted = false)
        {
            this.type = dataType;
            this.time = when;
            this.preFormatted = preFormatted;
            this.desc = desc;
            this.msg = msg;
            this.source = source;

            this.hostIp = string.Empty;
            IPAddress[] ipa = Dns.GetHostAddresses(Dns.GetHostName());
            for (int i = 0; i < ipa.Length; i++)
            {
                if (!IPAddress.IsLoopback(ipa[i]) && ipa[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    if (!string.IsNullOrEmpty(this.hostIp))
                    {
                        this.hostIp += ", ";
                    }
                    this.hostIp += ipa[i].ToString();
                }
            }
        }

        public LogData(LogDataType dataType, DateTime when, string desc, string msg, string source, string groupId, bool preFormatted = false)
            : this(dataType, when, desc, msg, source, preFormatted)
        {
            this.groupId = groupId;
        }

        public LogData(LogDataType dataType, DateTime when, string desc, string msg, string source, Guid groupId, bool preFormatted = false)
            : this(dataType, when, desc, msg, source, preFormatted)
        { 
            this.groupId = groupId.ToString();
        }

        /// <summary>
        /// Converts the Guid to its default hyphenated form and chains to the explicit host-IP
        /// constructor, so no DNS lookup happens.
        /// </summary>
        public LogData(LogDataType dataType, DateTime when, string desc, string msg, string source, Guid groupId, string hostIp, bool preFormatted = false)
            : this(dataType, when, desc, msg, source, groupId.ToString(), hostIp, preFormatted)
        { }

        /// <summary>
        /// Copies every argument as given, including a null or empty hostIp;
        /// EmergencyLog.FormatMessage skips the Host IP line when it is empty.
        /// </summary>
        public LogData(LogDataType dataType, DateTime when, string desc, string msg, string source, string groupId, string hostIp, bool preFormatted = false)
        {
            this.type = dataType;
            this.time = when;
            this.preFormatted = preFormatted;
            this.desc = desc;
            this.msg = msg;
            this.source = source;
            this.groupId = groupId;
            this.hostIp = hostIp;
        }

        public LogDataType Type
        {
            get { return type; }
            set { type = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        public bool PreFormatted
        {
            get { return preFormatted; }
            set { preFormatted = value; }
        }

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        public string HostIp
        {
            get { return hostIp; }
            set { hostIp = value; }
        }

        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }
    }
}
