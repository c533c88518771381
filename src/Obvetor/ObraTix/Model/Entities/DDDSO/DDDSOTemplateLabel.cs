/*
 * Ties one DDDSOTemplate to one DDDSOLabel as a persisted row. Only the two Id fields are the
 * stored state; the template and label objects are caches loaded by Read in their getters. A
 * getter reloads whenever its cache is null or carries a different Id from the key, and returns
 * null when Read fails. The object setters accept null or an object with a matching Id, so a
 * caller sets the Id property first. InternalClone copies both keys and clones any filled cache,
 * choosing CloneReadOnly or Clone from its flag.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    /// <summary>
    /// encja podrzędna - połączenie szablonu z etykietami
    /// </summary>
    public class DDDSOTemplateLabel : StandardPersistentEntity
    {
        /// <summary>
        /// Link row between an entry template and a label, stored in SWD_SUM_DDDSO_TPL_LABELS.
        /// </summary>
        private long dddsoTemplateId;

        public long DddsoTemplateId
        {
            get
            {
                return this.dddsoTemplateId;
            }
            set
            {
                // SetChanged must see the previous value, so it runs before the field is
                // overwritten.
                SetChanged (this.dddsoTemplateId, value);
                this.dddsoTemplateId = value;
            }
        }

        private DDDSOTemplate dddsoTemplate;

        public DDDSOTemplate DddsoTemplate
        {
            get
            {
                // lazy
                if (this.dddsoTemplate == null || (this.dddsoTemplate != null && !this.dddsoTemplate.Id.Equals (this.dddsoTemplateId)))
                {
                    // Example: DddsoTemplateId changed from 2 to 6 leaves a template with Id 2
                    // cached; this branch replaces it with a template of Id 6 and reads it.
                    this.dddsoTemplate = new DDDSOTemplate ();
                    this.dddsoTemplate.Id = this.dddsoTemplateId;

                    if (!this.dddsoTemplate.Read ())
                    {
                        // On a failed Read nothing is cached, so the getter returns null now and
                        // reads again on the next get.
                        this.dddsoTemplate = null;
                    }
                }

                return this.dddsoTemplate;
            }
            set
            {
                if (value != null)
                {
                    // A non-null template must have the same Id as DddsoTemplateId. Null is
                    // accepted and is used by DDDSOTemplate while cloning.
                    if (value.Id != this.dddsoTemplateId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt DddsoTpl ma inny Id niż zapisany!", "DddsoTemplate");
                    }
                }

                this.dddsoTemplate = value;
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
                    // A mismatched Id throws; with labelId 10, a label of Id 11 is refused until
                    // LabelId is set to 11.
                    if (value.Id != this.labelId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt Label ma inny Id niż zapisany!", "Label");
                    }
                }

                this.label = value;
            }
        }

        // -------------------

        public bool IsDddsoTemplateSet ()
        {
            // Looks only at the cached field without loading; after DddsoTemplateId changes it may
            // still report true for a template with the old Id.
            return this.dddsoTemplate != null;
        }

        public bool IsLabelSet ()
        {
            return this.label != null;
        }
        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO_TPL_LABELS";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOTemplateLabel obj = new DDDSOTemplateLabel ();

            // Base-entity state is passed to CloneEntity with the same readOnly flag used for the
            // cached objects.
            this.CloneEntity (obj, readOnly);

            // Keys are copied into the clone's fields directly, so SetChanged and the setter Id
            // checks are not involved.
            obj.dddsoTemplateId = this.dddsoTemplateId;

            // A cached template is cloned. The owning template clears this reference first, so the
            // cloning does not recurse without end.
            if (this.IsDddsoTemplateSet ())
            {
                if (readOnly)
                {
                    obj.dddsoTemplate = (DDDSOTemplate) this.dddsoTemplate.CloneReadOnly ();
                }
                else
                {
                    obj.dddsoTemplate = (DDDSOTemplate) this.dddsoTemplate.Clone ();
                }
            }

            obj.labelId = this.labelId;

            // If the label was never loaded, the clone keeps it null and reads it from labelId on
            // its first get.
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
