/*
 * Holds one entry tied to a shift, with notes, reporter, creator name, an operator-given date, and
 * optional incident, message and SMS ids. The incident and SMS objects are cached, reloaded when
 * their id changes, and dropped when the nullable id is null. The label, recording, link and
 * notice-recording lists are fetched through the entity's DAO, cast to IDDDSOElementDAO, only
 * while their field is null. InternalClone copies the scalar fields, clones cached objects and
 * rebuilds each loaded child list. It cuts and restores each child's Dddso back link around that
 * child's cloning.
 */
using System;
using System.Collections.Generic;

using Obvetor.Devices;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.DAO.Facade.DDDSO;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    public class DDDSOElement : StandardPersistentEntity
    {
        private long shiftId;
        /// <summary>
        /// klucz do fwk do id dyżuru
        /// </summary>
        public long ShiftId
        {
            get
            {
                return this.shiftId;
            }
            set
            {
                // SetChanged is given the old value, so it runs before the field is overwritten;
                // every setter in this class keeps that order.
                SetChanged (this.shiftId, value);
                this.shiftId = value;
            }
        }

        /// <summary>
        /// Dyżur.
        /// Odczyt i próba zapisu
        /// </summary>
        public AbstractSimpleDictionaryValue Shift
        {
            get
            {
                // Not cached: each read looks up the current ShiftId in the dictionary framework.
                return DataFramework.GenericDictionaryFramework.GetValueById (this.shiftId);
            }
        }

        private short shiftNo;
        /// <summary>
        /// numer dyżuru
        /// </summary>
        public short ShiftNo
        {
            get
            {
                return this.shiftNo;
            }
            set
            {
                SetChanged (this.shiftNo, value);
                this.shiftNo = value;
            }
        }

        private string notes;
        /// <summary>
        /// komentarz,
        /// </summary>
        public string Notes
        {
            get
            {
                return this.notes;
            }
            set
            {
                SetChanged (this.notes, value);
                this.notes = value;
            }
        }

        private string entryCreatorName;
        /// <summary>
        /// to co zwraca getUserData, zazwyczaj imię i nazwisko + nr telefonu
        /// </summary>
        public string EntryCreatorName
        {
            get
            {
                return this.entryCreatorName;
            }
            set
            {
                SetChanged (this.entryCreatorName, value);
                this.entryCreatorName = value;
            }
        }

        private string reporter;
        /// <summary>
        /// Imię i Nazwisko zgłaszającego
        /// </summary>
        public string Reporter
        {
            get
            {
                return this.reporter;
            }
            set
            {
                SetChanged (this.reporter, value);
                this.reporter = value;
            }
        }

        private DateTime userDate;
        /// <summary>
        /// data i czas podany przez operatora
        /// </summary>
        public DateTime UserDate
        {
            get
            {
                return this.userDate;
            }
            set
            {
                SetChanged (this.userDate, value);
                this.userDate = value;
            }
        }

        private long? incidentId;
        /// <summary>
        /// Incydent
        /// </summary>
        public long? IncidentId
        {
            get
            {
                return this.incidentId;
            }
            set
            {
                SetChanged (this.incidentId, value);
                this.incidentId = value;
            }
        }

        private Incident incident;
        public Incident Incident
        {
            get
            {
                // obsługa lazy i null
                if (this.incidentId == null)
                {
                    // With no IncidentId the cache is dropped, so an object assigned earlier is no
                    // longer returned once IncidentId becomes null.
                    this.incident = null;
                }
                else
                {
                    if (this.incident == null ||
                        (this.incident != null && !this.incident.Id.Equals(this.incidentId.Value)))
                    {
                        // Runs when nothing is cached or the cached Id differs, for example cached
                        // 3 while IncidentId is now 6. A failed Read leaves null, and the next
                        // call reads again.
                        this.incident = new Incident();
                        this.incident.Id = this.incidentId.Value;

                        if (!this.incident.Read())
                        {
                            this.incident = null;
                        }
                    }
                }

                return this.incident;
            }
            set
            {
                if (value != null)
                {
                    // value.Id is compared with a long?, so while IncidentId is null any non-null
                    // incident throws. With IncidentId 3, only an incident with Id 3 is accepted.
                    if (value.Id != this.incidentId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
                    }
                }

                this.incident = value;
            }
        }
        
        private bool migrated;
        public bool Migrated
        {
            get
            {
                return this.migrated;
            }
            set
            {
                SetChanged (this.migrated, value);
                this.migrated = value;
            }
        }

        private long? messageId;

        /// <summary>
        /// Only the id is held; nothing in this class resolves an object from MessageId.
        /// </summary>
        public long? MessageId
        {
            get
            {
                return this.messageId;
            }
            set
            {
                SetChanged (this.messageId, value);
                this.messageId = value;
            }
        }

        private long? smsId;

        public long? SmsId
        {
            get
            {
                return this.smsId;
            }
            set
            {
                SetChanged (this.smsId, value);
                this.smsId = value;
            }
        }

        private SMSMessage sms;

        public SMSMessage Sms
        {
            get
            {
                // obsługa lazy i null
                if (this.smsId == null)
                {
                    // Same rule as Incident: a null SmsId drops the cached message.
                    this.sms = null;
                }
                else
                {
                    if (this.sms == null ||
                        (this.sms != null && !this.sms.Id.Equals(this.smsId.Value)))
                    {
                        // Reloads when the cached message's Id differs from SmsId; a failed Read
                        // returns null and retries on the next call.
                        this.sms = new SMSMessage();
                        this.sms.Id = this.smsId.Value;

                        if (!this.sms.Read())
                        {
                            this.sms = null;
                        }
                    }
                }

                return this.sms;
            }
            set
            {
                if (value != null)
                {
                    // While SmsId is null, any non-null message throws; otherwise its Id must
                    // equal SmsId.
                    if (value.Id != this.smsId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Sms ma inny Id niż zapisany!", "Sms");
                    }
                }

                this.sms = value;
            }
        }
        
        private List<DDDSOElementLabel> elementLabelList;

        public List<DDDSOElementLabel> ElementLabelList
        {
            get
            {
                if (this.elementLabelList == null)
                {
                    // Fetched only while the field is null. The cast throws InvalidCastException
                    // if the entity's DAO does not implement IDDDSOElementDAO. A returned list,
                    // even an empty one, is kept until replaced.
                    this.elementLabelList = ((IDDDSOElementDAO)this.DAO).GetElementLabelList (this);
                }

                return this.elementLabelList;
            }
            set
            {
                // Not passed to SetChanged; assigning null makes the next read fetch from the DAO
                // again.
                this.elementLabelList = value;
            }
        }

        private List<DDDSOElementRecording> elementRecordingList;

        public List<DDDSOElementRecording> ElementRecordingList
        {
            get
            {
                if (this.elementRecordingList == null)
                {
                    // Same lazy rule as the label list, using GetElementRecordingList.
                    this.elementRecordingList = ((IDDDSOElementDAO)this.DAO).GetElementRecordingList (this);
                }

                return this.elementRecordingList;
            }
            set
            {
                this.elementRecordingList = value;
            }
        }

        private List<DDDSOElementLink> elementLinkList;

        public List<DDDSOElementLink> ElementLinkList
        {
            get
            {
                if (this.elementLinkList == null)
                {
                    // Same lazy rule, using GetElementLinkList.
                    this.elementLinkList = ((IDDDSOElementDAO)this.DAO).GetElementLinkList(this);
                }

                return this.elementLinkList;
            }
            set
            {
                this.elementLinkList = value;
            }
        }

        private List<NoticeRecording> noticeRecordingList;
        public List<NoticeRecording> NoticeRecordingList
        {
            get
            {
                if (this.noticeRecordingList == null)
                {
                    // Same lazy rule, using GetNoticeRecordingList.
                    this.noticeRecordingList = ((IDDDSOElementDAO)this.DAO).GetNoticeRecordingList(this);
                }

                return this.noticeRecordingList;
            }
            set
            {
                this.noticeRecordingList = value;
            }
        }
        

        /// <summary>
        /// Reports only whether an incident is cached; the getter's read is not triggered.
        /// </summary>
        public bool IsIncidentSet ()
        {
            return this.incident != null;
        }

        public bool IsSmsSet ()
        {
            return this.sms != null;
        }

        /// <summary>
        /// These checks tell a loaded list from one not yet fetched without calling the DAO;
        /// InternalClone relies on them to skip unloaded lists.
        /// </summary>
        public bool IsElementLabelListSet ()
        {
            return this.elementLabelList != null;
        }

        public bool IsElementRecordingListSet()
        {
            return this.elementRecordingList != null;
        }

        public bool IsElementLinkListSet()
        {
            return this.elementLinkList != null;
        }

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOElement obj = new DDDSOElement ();

            // Scalar fields are assigned directly, so the clone's values do not pass through
            // SetChanged.
            this.CloneEntity (obj, readOnly);

            obj.shiftId = this.shiftId;
            obj.shiftNo = this.shiftNo;
            obj.notes = this.notes;
            obj.entryCreatorName = this.entryCreatorName;
            obj.reporter = this.reporter;
            obj.userDate = this.userDate;
            obj.incidentId = this.incidentId;

            // The readOnly flag picks CloneReadOnly or Clone for each cached object and list
            // entry.
            if (this.IsIncidentSet ())
            {
                if (readOnly)
                {
                    obj.incident = (Incident) this.incident.CloneReadOnly ();
                }
                else
                {
                    obj.incident = (Incident) this.incident.Clone ();
                }
            }

            obj.messageId = this.messageId;
            obj.smsId = this.smsId;

            if (this.IsSmsSet())
            {
                if (readOnly)
                {
                    obj.sms = (SMSMessage)this.sms.CloneReadOnly();
                }
                else
                {
                    obj.sms = (SMSMessage)this.sms.Clone();
                }
            }

            obj.migrated = this.migrated;
            
            // Lists not yet loaded stay null in the clone, which then fetches them on first
            // access.
            if (this.IsElementLabelListSet ())
            {
                obj.elementLabelList = new List<DDDSOElementLabel> ();

                // Each label's Dddso is cleared while the label is cloned, so the copy is not made
                // with this element attached. The copy is then pointed at obj, and the original is
                // pointed back at this.
                foreach (DDDSOElementLabel entity in this.elementLabelList)
                {
                    // usuwamy zapętlenie
                    entity.Dddso = null;

                    if (readOnly)
                    {
                        DDDSOElementLabel cloned = (DDDSOElementLabel) entity.CloneReadOnly ();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementLabelList.Add (cloned);
                    }
                    else
                    {
                        DDDSOElementLabel cloned = (DDDSOElementLabel) entity.Clone ();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementLabelList.Add (cloned);
                    }

                    // przywracamy zapętlenie
                    entity.Dddso = this;
                }
            }

            if (this.IsElementRecordingListSet())
            {
                obj.elementRecordingList = new List<DDDSOElementRecording>();

                // Clearing Dddso is required here: DDDSOElementRecording.InternalClone clones its
                // dddso whenever one is set, and that would clone this element again along with
                // its loaded lists. Attaching the copy to obj goes through the Dddso setter, which
                // throws unless obj.Id equals the copy's DddsoId.
                foreach (DDDSOElementRecording entity in this.elementRecordingList)
                {
                    // usuwamy zapętlenie
                    entity.Dddso = null;

                    if (readOnly)
                    {
                        DDDSOElementRecording cloned = (DDDSOElementRecording)entity.CloneReadOnly();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementRecordingList.Add(cloned);
                    }
                    else
                    {
                        DDDSOElementRecording cloned = (DDDSOElementRecording)entity.Clone();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementRecordingList.Add(cloned);
                    }

                    // przywracamy zapętlenie
                    entity.Dddso = this;
                }
            }

            if (this.IsElementLinkListSet())
            {
                obj.elementLinkList = new List<DDDSOElementLink>();

                // Links follow the same order: detach, clone, attach the copy to obj, then restore
                // the original's link to this.
                foreach (DDDSOElementLink entity in this.elementLinkList)
                {
                    // usuwamy zapętlenie
                    entity.Dddso = null;

                    if (readOnly)
                    {
                        DDDSOElementLink cloned = (DDDSOElementLink)entity.CloneReadOnly();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementLinkList.Add(cloned);
                    }
                    else
                    {
                        DDDSOElementLink cloned = (DDDSOElementLink)entity.Clone();

                        cloned.Dddso = obj; // ustawiamy zapętlenie

                        obj.elementLinkList.Add(cloned);
                    }

                    // przywracamy zapętlenie
                    entity.Dddso = this;
                }
            }

            return obj;
        }
    }
}
