/*
 * Persistent entity stored in table SWD_INC_RECORDINGS. It describes one recording: its index, its
 * length in seconds, its date, a channel number and name, two phone values, a comment and an
 * inbound flag. It can also carry an optional device, kept as a user ID. Setters pass the old and
 * new value to SetChanged before storing the new one. Device is loaded lazily as a User from
 * deviceId and cached. InternalClone copies every field and clones the cached User only when one
 * is loaded.
 */
using System;

using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class NoticeRecording: StandardPersistentEntity
    {
        private long? deviceId;
        private User device;

        private string recIndex;
        private int recLength;
        private DateTime recordDate;
        private int channelNumber;
        private string channelName;

        private string phone1;
        private string phone2;
        private string recComment;
        private bool inbound;

        public long? DeviceId
        {
            get { return deviceId; }
            set { SetChanged(deviceId, value); deviceId = value; }
        }

        public User Device
        {
            get
            {
                // With no deviceId set, the cache is cleared and null is returned. Otherwise a
                // User is read whenever none is cached or the cached one's Id differs. A failed
                // Read leaves null, so the next access tries again.
                if (!deviceId.HasValue)
                {
                    device = null;
                }
                else if ((device == null) || ((device != null) && (!device.Id.Equals(deviceId.Value))))
                {
                    device = new User();
                    device.Id = deviceId.Value;

                    if (!device.Read())
                    {
                        device = null;
                    }
                }

                return device;
            }
            set
            {
                // Assign DeviceId before Device. A user whose Id differs from deviceId throws
                // ArgumentException, and that includes the case where deviceId is still unset.
                // Assigning null does not touch deviceId and makes no SetChanged call.
                if ((value != null) && (value.Id != deviceId))
                {
                    throw new System.ArgumentException("Ustawiany obiekt Device ma inny Id niż zapisany!", "Device");
                }
                device = value;
            }
        }

        public string RecIndex
        {
            get { return recIndex; }
            set { SetChanged(recIndex, value); recIndex = value; }
        }

        public int RecLength
        {
            get { return recLength; }
            set { SetChanged(recLength, value); recLength = value; }
        }

        public DateTime RecordDate
        {
            get { return recordDate; }
            set { SetChanged(recordDate, value); recordDate = value; }
        }

        public int ChannelNumber
        {
            get { return channelNumber; }
            set { SetChanged(channelNumber, value); channelNumber = value; }
        }

        public string ChannelName
        {
            get { return channelName; }
            set { SetChanged(channelName, value); channelName = value; }
        }

        public string RecLengthStr
        {
            get
            {
                // Formats recLength as a seconds count through StandardOperations. The text is
                // computed on each read and is not stored or tracked.
                return StandardOperations.SecondsCountToString(recLength);
            }
        }

        public string Phone1
        {
            get { return phone1; }
            set { SetChanged(phone1, value); phone1 = value; }
        }

        public string Phone2
        {
            get { return phone2; }
            set { SetChanged(phone2, value); phone2 = value; }
        }

        public string RecComment
        {
            get { return recComment; }
            set { SetChanged(recComment, value); recComment = value; }
        }

        public bool Inbound
        {
            get { return inbound; }
            set { SetChanged(inbound, value); inbound = value; }
        }

        /// <summary>
        /// Looks only at the cached field, so this is false until Device has been read or assigned.
        /// The check does not load anything.
        /// </summary>
        public bool IsDeviceSet()
        {
            return device != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_INC_RECORDINGS";
        }

        protected override object InternalClone(bool readOnly)
        {
            NoticeRecording newObj = new NoticeRecording();
            CloneEntity(newObj, readOnly);//klonowanie pol bazowych

            // Fields are copied directly, bypassing the properties, so the copy records no
            // SetChanged calls.
            newObj.deviceId = this.deviceId;
            // An unloaded device is not cloned; the copy loads its own on first access, using the
            // same deviceId.
            if (this.IsDeviceSet())
            {
                if (readOnly)
                {
                    newObj.device = (User)this.device.CloneReadOnly();
                }
                else
                {
                    newObj.device = (User)this.device.Clone();
                }
            }

            newObj.recIndex = this.recIndex;
            newObj.recLength = this.recLength;
            newObj.recordDate = this.recordDate;
            newObj.channelNumber = this.channelNumber;
            newObj.channelName = this.channelName;
            newObj.phone1 = this.phone1;
            newObj.phone2 = this.phone2;
            newObj.recComment = this.recComment;
            newObj.inbound = this.inbound;

            return newObj;
        }
    }
}
