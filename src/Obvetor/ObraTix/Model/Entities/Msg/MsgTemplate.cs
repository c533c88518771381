/*
 * Persistent, editable text template for messages, stored in SWD_MSG_TEMPLATES. It holds a title,
 * name, template text, an editable flag and an optional unit id. Each setter passes the old and
 * new value to SetChanged before storing, and InternalClone copies every field.
 */
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    /// <summary>
    /// Wzorzec tresci wiadomosci
    /// </summary>
    public class MsgTemplate : StandardPersistentEntity
    {
        string title;
        /// <summary>
        /// Nullable, so a template may carry no unit id.
        /// </summary>
        long? ouId;
        string name;
        string value;
        bool editable;

        public string Title
        {
            set { SetChanged(this.title, value); this.title = value; }
            get { return this.title; }
        }
        public long? OuId
        {
            set { SetChanged(this.ouId, value); this.ouId = value; }
            get { return this.ouId; }
        }
        public string Name
        {
            set { SetChanged(this.name, value); this.name = value; }
            get { return this.name; }
        }
        public string Value
        {
            // The parameter named value and the field this.value share a name, so the field is
            // always reached through this.
            set { SetChanged(this.value, value); this.value = value; }
            get { return this.value; }
        }
        public bool Editable
        {
            set { SetChanged(this.editable, value); this.editable = value; }
            get { return this.editable; }
        }
        
        public override string GetDBTableName()
        {
            return "SWD_MSG_TEMPLATES";
        }

        /// <summary>
        /// Copies all five fields after CloneEntity, so any field added later must also be copied
        /// here or clones will lose it.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            MsgTemplate result = new MsgTemplate();
            CloneEntity(result, readOnly);
            result.title = this.title;
            result.ouId = this.ouId;
            result.name = this.name;
            result.value = this.value;
            result.editable = this.editable;
            return result;
        }

    }
}
