/*
 * Ties one DDDSOElement to one DDDSOLabel as a persisted row, keeping the two numeric keys as
 * stored state and the referenced objects as caches filled on demand. Each Id setter records its
 * change through SetChanged. Each object getter reloads by Read when its cache is empty or holds
 * an object whose Id no longer matches the key. Object setters accept only an object whose Id
 * equals the stored key, so callers assign the Id first. InternalClone copies the keys and clones
 * whichever caches are filled.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    /// <summary>
    /// encja podrzędna - połączenie WI z etykietami
    /// </summary>
    public class DDDSOElementLabel : StandardPersistentEntity
    {
        /// <summary>
        /// Link row between a shift-log entry (DddsoId) and a label (LabelId). Both keys are
        /// persisted; the object properties are only lazy caches.
        /// </summary>
        private long dddsoId;

        public long DddsoId
        {
            get
            {
                return this.dddsoId;
            }
            set
            {
                // SetChanged receives the old value before the field is overwritten; swapping the
                // two lines would pass the new value twice.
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
                    // Example: DddsoId goes from 7 to 5 while an element with Id 7 is cached; the
                    // Id check fails, so a fresh element with Id 5 is built and Read loads it.
                    this.dddso = new DDDSOElement ();
                    this.dddso.Id = this.dddsoId;

                    if (!this.dddso.Read ())
                    {
                        // A failed Read leaves the cache null, so this get returns null and the
                        // next get calls Read again.
                        this.dddso = null;
                    }
                }

                return this.dddso;
            }
            set
            {
                if (value != null)
                {
                    // A non-null parent must match DddsoId, otherwise ArgumentException is thrown.
                    // Null is always allowed, and DDDSOElement's cloning uses null to break the
                    // cycle.
                    if (value.Id != this.dddsoId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt Dddso ma inny Id niż zapisany!", "Dddso");
                    }
                }

                this.dddso = value;
            }
        }

        private long labelId;

        public long LabelId
        {
            get
            {
                return this.labelId;
            }
            set
            {
                SetChanged (this.labelId, value);
                this.labelId = value;
            }
        }

        private DDDSOLabel label;

        public DDDSOLabel Label
        {
            get
            {
                // lazy
                if (this.label == null || (this.label != null && !this.label.Id.Equals (this.labelId)))
                {
                    this.label = new DDDSOLabel ();
                    this.label.Id = this.labelId;

                    if (!this.label.Read ())
                    {
                        this.label = null;
                    }
                }

                return this.label;
            }
            set
            {
                if (value != null)
                {
                    // Order matters: with labelId still 0, assigning a label whose Id is 12
                    // throws, so set LabelId to 12 before Label.
                    if (value.Id != this.labelId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt Label ma inny Id niż zapisany!", "Label");
                    }
                }

                this.label = value;
            }
        }

        // -------------------

        public bool IsDddsoSet ()
        {
            // Checks only the cached field and never calls Read; after DddsoId changes it can
            // still return true for an object with the old Id until the getter replaces it.
            return this.dddso != null;
        }

        public bool IsLabelSet ()
        {
            return this.label != null;
        }
        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO_2_LABELS";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOElementLabel obj = new DDDSOElementLabel ();

            // Base-entity state goes through CloneEntity with the same readOnly flag that is used
            // for the cached objects below.
            this.CloneEntity (obj, readOnly);

            // Fields are written directly, bypassing SetChanged and the Id check in the object
            // setters.
            obj.dddsoId = this.dddsoId;

            // If the parent is cached, it is cloned too. DDDSOElement clears this reference first,
            // so that the parent does not clone itself again.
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

            obj.labelId = this.labelId;

            // An uncached label stays null in the clone, whose Label getter then reads it on
            // demand.
            if (this.IsLabelSet ())
            {
                if (readOnly)
                {
                    obj.label = (DDDSOLabel) this.label.CloneReadOnly ();
                }
                else
                {
                    obj.label = (DDDSOLabel) this.label.Clone ();
                }
            }
            return obj;
        }
    }
}
