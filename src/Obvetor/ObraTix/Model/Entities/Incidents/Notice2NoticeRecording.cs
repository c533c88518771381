/*
 * Represents one link between a notice and a notice recording, holding both ids and lazily loading
 * the objects they point to. The id setters record each change through SetChanged. The object
 * getters read from the database whenever the cached object is missing or its Id no longer matches
 * the stored id. The object setters refuse objects whose Id differs. Cloning copies the ids and
 * clones any cached objects in the requested read-only mode.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class Notice2NoticeRecording : StandardPersistentEntity
    {
        #region Private fields
        private long noticeId;
        private Notice notice;
        private long recordingId;
        private NoticeRecording recording;


        #endregion


        #region NoticeId property description
        public long NoticeId
        {
            #region Get
            get
            {
                return this.noticeId;
            }
            #endregion
            #region Set
            set
            {
                // SetChanged receives the old value, which is only available before the assignment
                // below.
                this.SetChanged(this.noticeId, value);
                this.noticeId = value;
            }
            #endregion
        }

        #endregion

        #region Notice property description
        public Notice Notice
        {
            #region Get notice (read from DB if not read earlier)
            get
            {
                // A cached Notice is reused only while its Id equals noticeId. For example, after
                // NoticeId changes from 5 to 7, the next get builds a new Notice with Id 7 and
                // reads it.
                if (this.notice == null || (this.notice != null && !this.notice.Id.Equals(this.noticeId)))
                {
                    this.notice = new Notice();
                    this.notice.Id = this.noticeId;
                    // A failed read leaves the field null, so this getter returns null and the
                    // next get tries the read again.
                    if (!this.notice.Read())
                        this.notice = null;
                }
                return this.notice;
            }
            #endregion
            #region Set notice attribute
            set
            {
                // Null is accepted and clears the cache, so the next get reloads by noticeId. A
                // non-null object must carry the same Id, so set NoticeId before assigning Notice.
                if (value != null)
                    if (value.Id != this.noticeId)
                        throw new System.ArgumentException("Ustawiany obiekt Notice ma inny Id niż zapisany!", "Notice");
                this.notice = value;
            }
            #endregion
        }
        #endregion

        #region RecordingId property description
        public long RecordingId
        {
            #region Get
            get
            {
                return this.recordingId;
            }
            #endregion
            #region Set
            set
            {
                this.SetChanged(this.recordingId, value);
                this.recordingId = value;
            }
            #endregion
        }

        #endregion

        #region Recording property description
        public NoticeRecording Recording
        {
            #region Get recording (read from DB if not read earlier)
            get
            {
                // Same reload rule as Notice: the cache is dropped whenever its Id no longer
                // matches recordingId.
                if (this.recording == null || (this.recording != null && !this.recording.Id.Equals(this.recordingId)))
                {
                    this.recording = new NoticeRecording();
                    this.recording.Id = this.recordingId;
                    if (!this.recording.Read())
                        this.recording = null;
                }
                return this.recording;
            }
            #endregion
            #region Set recording attribute
            set
            {
                // Set RecordingId first. Null only clears the cached recording.
                if (value != null)
                    if (value.Id != this.recordingId)
                        throw new System.ArgumentException("Ustawiany obiekt Recording ma inny Id niż zapisany!", "Recording");
                this.recording = value;
            }
            #endregion
        }
        #endregion

        #region IsSet methods
        /// <summary>
        /// Checks the cached field directly, so unlike the Notice getter it never triggers a
        /// database read.
        /// </summary>
        public bool IsNoticeSet()
        {
            return notice != null;
        }

        public bool IsRecordingSet()
        {
            return recording != null;
        }
        #endregion

        #region Conversion methods
        /// <summary>
        /// Table name used for persisting this link.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_INC_NOTICE_RECORDINGS";
        }
        #endregion

        #region Clone support methods
        protected override object InternalClone(bool readOnly)
        {
            Notice2NoticeRecording obj;

            obj = new Notice2NoticeRecording();
            // Copies the base entity state first, then the fields of this class follow.
            this.CloneEntity(obj, readOnly);

            obj.noticeId = this.noticeId;
            if (this.IsNoticeSet())
            {
                // The related object is cloned in the same mode as the link, so a read-only copy
                // carries a read-only Notice.
                if (readOnly)
                    obj.notice = (Notice)this.notice.CloneReadOnly();
                else
                    obj.notice = (Notice)this.notice.Clone();

            }
            obj.recordingId = this.recordingId;
            // Same as for Notice: only a cached recording is cloned, otherwise the copy loads it
            // lazily by id.
            if (this.IsRecordingSet())
            {
                if (readOnly)
                    obj.recording = (NoticeRecording)this.recording.CloneReadOnly();
                else
                    obj.recording = (NoticeRecording)this.recording.Clone();

            }
            return obj;
        }
        #endregion

        #region Constructors
        public Notice2NoticeRecording()
        {
        }
        #endregion
    }
}
