/*
 * Plain data holders for client availability. AvaibleClient keeps one client's id, status,
 * last-seen time and device ids, and AvaibleClientList gathers such records. Both list properties
 * replace a null assignment with a new empty list, so readers can iterate them without null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obvetor.AVLUniversal.XsdModel.Alive;
using Obvetor.AVLUniversal.XsdModel.Base;

using Obvetor.AVLUniversal.DataModel;

namespace Obvetor.AVLUniversal.DataModel.ClientAvaibilityModel
{
    public class AvaibleClient
    {
        private long clientId;
        public long ClientId
        {
            get
            {
                return clientId;
            }
            set
            {
                clientId = value;
            }
        }

        /// <summary>
        /// Starts as BREAK rather than OK, the enum's first member, so a client reads as BREAK
        /// until a status is assigned.
        /// </summary>
        private ClientStatus status = ClientStatus.BREAK;
        public ClientStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        private DateTime lastSeen;
        public DateTime LastSeen
        {
            get
            {
                return lastSeen;
            }
            set
            {
                lastSeen = value;
            }
        }


        private List<Int64> deviceIdList = new List<Int64>();

        /// <summary>
        /// The getter returns the stored list itself, so callers add or remove device ids on it
        /// directly. Assigning null stores a fresh empty list instead.
        /// </summary>
        public List<Int64> DeviceIdList
        {
            get
            {
                return this.deviceIdList;
            }
            set
            {
                if (value == null)
                    this.deviceIdList = new List<Int64>();
                else
                    this.deviceIdList = value;
            }
        }

    }

    public class AvaibleClientList
    {
        private List<AvaibleClient> clientList = new List<AvaibleClient>();
        public List<AvaibleClient> ClientList
        {
            get
            {
                return this.clientList;
            }
            // Null becomes an empty list here too, so ClientList is never null.
            set
            {
                if (value == null)
                    this.clientList = new List<AvaibleClient>();
                else
                    this.clientList = value;
            }
        }

    }
}
