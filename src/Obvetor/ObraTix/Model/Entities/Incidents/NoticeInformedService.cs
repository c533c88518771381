/*
 * Persistent entity stored in table SWD_INC_NOTICE_INF_SERVICES. It links a notice to a service
 * and, optionally, to an OU, and carries a status, an incident number and a few extra data fields.
 * Every setter passes the old and new value to the base class's SetChanged before storing the new
 * one. Related objects are resolved from the stored IDs: Notice is loaded lazily and cached, while
 * Service and OU are looked up on every read. InternalClone copies all fields, and when a Notice
 * is cached it clones that too, read-only or writable to match the copy.
 */
using System;

using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class NoticeInformedService : StandardPersistentEntity
    {
        private long noticeId;
        private Notice notice;

        private long serviceId;

        private long? ouId;

        private NoticeInformedServiceStatus? status;

        private String incidentNo;

        private long? exSinisN1;
        private String exSinisS1;
        private int? dataVersion;
        private string dataMetadata;
        private NoticeSourceKind srcType;

        public NoticeSourceKind SrcType
        {
            get
            {
                return srcType;
            }
            set
            {
                SetChanged(srcType, value);
                srcType = value;
            }
        }

        public long? ExSinisN1
        {
            get { return exSinisN1; }
            set
            {
                SetChanged(exSinisN1, value);
                exSinisN1 = value;
            }
        }

        public String ExSinisS1
        {
            get { return exSinisS1; }
            set
            {
                SetChanged(exSinisS1, value);
                exSinisS1 = value;
            }
        }

        public int? DataVersion
        {
            get { return dataVersion; }
            set
            {
                SetChanged(dataVersion, value);
                dataVersion = value;
            }
        }

        public string DataMetadata
        {
            get { return dataMetadata; }
            set
            {
                SetChanged(dataMetadata, value);
                dataMetadata = value;
            }
        }

        public long NoticeId
        {
            get { return noticeId; }
            set
            {
                SetChanged(noticeId, value);
                noticeId = value;
            }
        }

        public Notice Notice
        {
            get
            {
                // A notice is read whenever none is cached or the cached one's Id no longer
                // matches noticeId, so changing NoticeId makes the next access reload. If Read
                // fails, the field stays null and the following access tries the database again.
                if (notice == null || ((notice != null) && (!notice.Id.Equals(noticeId))))
                {
                    notice = new Notice();
                    notice.Id = noticeId;

                    if (!notice.Read())
                    {
                        notice = null;
                    }
                }

                return notice;
            }
            set
            {
                // Null is accepted, as is a notice whose Id equals noticeId, so set NoticeId
                // before assigning a different notice. This setter makes no SetChanged call; only
                // noticeId goes through change tracking.
                if ((value != null) && (value.Id != noticeId))
                {
                    throw new System.ArgumentException("Ustawiany obiekt Notice ma inny Id niż zapisany!", "Notice");
                }
                notice = value;
            }
        }

        public long ServiceId
        {
            get { return serviceId; }
            set { SetChanged(serviceId, value); serviceId = value; }
        }

        public OUServiceDictionaryValue Service
        {
            get
            {
                // Resolved by serviceId through the dictionary framework on each read; nothing is
                // cached in this entity.
                return GenericDictionaryFramework.GetValueById<OUServiceDictionaryValue>(serviceId);
            }
        }

        public long? OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        public OrganizationUnit OU
        {
            get
            {
                // With no OU ID set, this returns null without any lookup.
                if (ouId.HasValue == false)
                {
                    return null;
                }
                return DataFramework.OUDictionaryFramework.GetOUById((long)ouId);
            }
        }

        public NoticeInformedServiceStatus? Status
        {
            get { return status; }
            set { SetChanged(status, value); status = value; }
        }

        public string IncidentNo
        {
            get { return incidentNo; }
            set { SetChanged(incidentNo, value); incidentNo = value; }
        }

        /// <summary>
        /// Checks only the cached field and never triggers the lazy load, so it stays false until
        /// Notice has been read or assigned.
        /// </summary>
        public bool IsNoticeSet()
        {
            return notice != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_INC_NOTICE_INF_SERVICES";
        }

        protected override object InternalClone(bool readOnly)
        {
            NoticeInformedService newObj = new NoticeInformedService();

            CloneEntity(newObj, readOnly);//klonowanie pol bazowych

            // Fields are copied directly rather than through the properties, so the copy makes no
            // SetChanged calls.
            newObj.noticeId = this.noticeId;
            // The notice is cloned only if it is already loaded. Otherwise the copy loads its own
            // on first access, using the same noticeId.
            if (this.IsNoticeSet())
            {
                if (readOnly)
                {
                    newObj.notice = (Notice)this.notice.CloneReadOnly();
                }
                else
                {
                    newObj.notice = (Notice)this.notice.Clone();
                }
            }

            newObj.serviceId = this.serviceId;
            newObj.ouId = this.ouId;
            newObj.status = this.status;
            newObj.incidentNo = this.incidentNo;
            newObj.exSinisN1 = this.exSinisN1;
            newObj.exSinisS1 = this.exSinisS1;
            newObj.dataVersion = this.dataVersion;
            newObj.dataMetadata = this.dataMetadata;
            newObj.srcType = this.srcType;

            return newObj;
        }
    }
}
