/*
 * Joins one DDDSO element to one notice recording by storing both ids. Each side is cached as an
 * object that the getter reloads when its Id stops matching the stored id. The setters accept only
 * objects carrying that same Id. InternalClone clones whichever side objects are cached, so a
 * cached parent element is cloned together with this link.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    /// <summary>
    /// encja podrzędna - połączenie WI z nagraniami zgłoszeń
    /// </summary>
    public class DDDSOElementRecording : StandardPersistentEntity
    {
        private long dddsoId;

        public long DddsoId
        {
            get
            {
                return this.dddsoId;
            }
            set
            {
                // SetChanged is given the old value, so it runs before the field is overwritten.
                SetChanged (this.dddsoId, value);
                this.dddsoId = value;
            }
        }

        private DDDSOElement dddso;

        public DDDSOElement Dddso
        {
            get
            {
                // lazy
                if (this.dddso == null || (this.dddso != null && !this.dddso.Id.Equals (this.dddsoId)))
                {
                    // Runs when nothing is cached or the cache holds another element, for example
                    // cached Id 10 while DddsoId is now 11. A failed Read returns null, and the
                    // next call reads again.
                    this.dddso = new DDDSOElement ();
                    this.dddso.Id = this.dddsoId;

                    if (!this.dddso.Read ())
                    {
                        this.dddso = null;
                    }
                }

                return this.dddso;
            }
            set
            {
                if (value != null)
                {
                    // Null is allowed and skips the check; DDDSOElement's cloning uses this to
                    // detach a recording. Any other value must carry Id equal to DddsoId.
                    if (value.Id != this.dddsoId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt Dddso ma inny Id niż zapisany!", "Dddso");
                    }
                }

                this.dddso = value;
            }
        }
        
        private long recId;

        public long RecId
        {
            get
            {
                return this.recId;
            }
            set
            {
                SetChanged (this.recId, value);
                this.recId = value;
            }
        }
        
        private NoticeRecording rec;

        public NoticeRecording Rec
        {
            get
            {
                // lazy
                if (this.rec == null || (this.rec != null && !this.rec.Id.Equals(this.recId)))
                {
                    // Same reload rule for the recording, kept in its own cache.
                    this.rec = new NoticeRecording();
                    this.rec.Id = this.recId;

                    if (!this.rec.Read())
                    {
                        this.rec = null;
                    }
                }

                return this.rec;
            }
            set
            {
                if (value != null)
                {
                    // Set RecId first; a recording with a different Id throws.
                    if (value.Id != this.recId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Rec ma inny Id niż zapisany!", "Rec");
                    }
                }

                this.rec = value;
            }
        }
        
        // -------------------

        public bool IsDddsoSet ()
        {
            // Reports only whether a parent element is cached; no read happens.
            return this.dddso != null;
        }

        public bool IsRecSet()
        {
            return this.rec != null;
        }
        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO_2_RECORDINGS";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOElementRecording obj = new DDDSOElementRecording ();

            this.CloneEntity (obj, readOnly);

            obj.dddsoId = this.dddsoId;

            // With a parent cached, the whole DDDSOElement is cloned, including any child lists it
            // has loaded.
            if (this.IsDddsoSet ())
            {
                if (readOnly)
                {
                    obj.dddso = (DDDSOElement) this.dddso.CloneReadOnly ();
                }
                else
                {
                    obj.dddso = (DDDSOElement) this.dddso.Clone ();
                }
            }
            
            // The recording id is copied directly, and a cached recording is cloned independently
            // of the parent.
            obj.recId = this.recId;

            if (this.IsRecSet())
            {
                if (readOnly)
                {
                    obj.rec = (NoticeRecording)this.rec.CloneReadOnly();
                }
                else
                {
                    obj.rec = (NoticeRecording)this.rec.Clone();
                }
            }
            return obj;
        }
    }
}
