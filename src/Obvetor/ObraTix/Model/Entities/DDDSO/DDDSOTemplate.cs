/*
 * Holds a named template text with a list of template labels. The list is loaded through the
 * entity's DAO, cast to IDDDSOTemplateDAO, only while the field is null. InternalClone copies the
 * name and text. When the list is loaded, it also clones every label, cutting each label's
 * DddsoTemplate link during cloning and linking the copy to the new template.
 */
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.DDDSO;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    public class DDDSOTemplate : StandardPersistentEntity
    {
        private string templateName;
        public string TemplateName
        {
            get
            {
                return this.templateName;
            }
            set
            {
                // SetChanged is given the old value, so it runs before the field is overwritten.
                SetChanged (this.templateName, value);
                this.templateName = value;
            }
        }

        private string templateText;
        public string TemplateText
        {
            get
            {
                return this.templateText;
            }
            set
            {
                SetChanged (this.templateText, value);
                this.templateText = value;
            }
        }

        private List<DDDSOTemplateLabel> templateLabelList;

        public List<DDDSOTemplateLabel> TemplateLabelList
        {
            get
            {
                if (this.templateLabelList == null)
                {
                    // Fetched once per null field; the cast throws InvalidCastException if the DAO
                    // does not implement IDDDSOTemplateDAO.
                    this.templateLabelList = ((IDDDSOTemplateDAO)this.DAO).GetTemplateLabelList (this);
                }

                return this.templateLabelList;
            }
            set
            {
                // Not tracked by SetChanged; assigning null makes the next read fetch again.
                this.templateLabelList = value;
            }
        }

        public bool IsTemplateLabelListSet ()
        {
            return this.templateLabelList != null;
        }

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO_TPL";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOTemplate obj = new DDDSOTemplate ();

            this.CloneEntity (obj, readOnly);

            obj.templateName = this.templateName;
            obj.templateText = this.templateText;

            // An unloaded list stays null in the clone and is fetched there on first access.
            if (this.IsTemplateLabelListSet ())
            {
                obj.templateLabelList = new List<DDDSOTemplateLabel> ();

                // Each label's DddsoTemplate is cleared while it is cloned, so the copy is taken
                // without this template attached. The copy is then linked to obj, and the original
                // is linked back to this.
                foreach (DDDSOTemplateLabel entity in this.templateLabelList)
                {
                    // usuwamy zapętlenie
                    entity.DddsoTemplate = null;

                    if (readOnly)
                    {
                        DDDSOTemplateLabel cloned = (DDDSOTemplateLabel) entity.CloneReadOnly ();

                        cloned.DddsoTemplate = obj; // ustawiamy zapętlenie

                        obj.templateLabelList.Add (cloned);
                    }
                    else
                    {
                        DDDSOTemplateLabel cloned = (DDDSOTemplateLabel) entity.Clone ();

                        cloned.DddsoTemplate = obj; // ustawiamy zapętlenie

                        obj.templateLabelList.Add (cloned);
                    }

                    // przywracamy zapętlenie
                    entity.DddsoTemplate = this;
                }
            }
            return obj;
        }
    }
}
