/*
 * Holds Trx settings: an IP address and port, a default user name and password, a device user ID
 * and a list mapping channel numbers to names. Every member is a plain property with no
 * validation. CreateDefaultConfiguration only returns a new instance with every field at its type
 * default.
 */
using System.Collections.Generic;
using System;

namespace Obvetor.ObraTix.Model.Entities.Incidents.TrxConfiguration
{
    public class TrxConfigurationInfo
    {
        private String ipAddress;
        private int portNumber;        
        private String defaultUser;
        private String defaultPass;
        private long deviceUserId;        
        private List<ChannelNumberToName> namedChannels;

        /// <summary>
        /// One channel entry. The number is a byte, so only 0..255 fit, and nothing stops two
        /// entries from sharing a number or a name.
        /// </summary>
        public class ChannelNumberToName
        {
            private byte channelNo;
            private String channelName;

            public ChannelNumberToName()
            {
            }

            public byte ChannelNo
            {
                get { return this.channelNo; }
                set { this.channelNo = value; }
            }

            public String ChannelName
            {
                get { return this.channelName; }
                set { this.channelName = value; }
            }
        }

        public TrxConfigurationInfo()
        {

        }

        public long DeviceUserId
        {
            get { return this.deviceUserId; }
            set { this.deviceUserId = value; }
        }

        public List<ChannelNumberToName> NamedChannels
        {
            // Creates an empty list on first read, so the getter never returns null. Setting null
            // is allowed, and the next read replaces it with a fresh empty list.
            get
            {
                if (this.namedChannels == null)
                {
                    this.namedChannels = new List<ChannelNumberToName>();
                }
                return this.namedChannels;
            }
            set { this.namedChannels = value; }
        }

        public String IpAddress
        {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }

        public String DefaultUser
        {
            get { return this.defaultUser; }
            set { this.defaultUser = value; }
        }

        public String DefaultPass
        {
            get { return this.defaultPass; }
            set { this.defaultPass = value; }
        }

        public int PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }
        }

        public static TrxConfigurationInfo CreateDefaultConfiguration()
        {
            // The result has a null address, user and password, port 0 and DeviceUserId 0, and its
            // NamedChannels is empty once read.
            TrxConfigurationInfo ret = new TrxConfigurationInfo();    
            return ret;
        }
    }
}
