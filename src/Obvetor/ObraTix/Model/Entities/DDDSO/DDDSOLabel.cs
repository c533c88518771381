/*
 * Stores a label's name and its icon as raw bytes, and builds a System.Drawing.Icon from those
 * bytes on first request. The Icon is cached until LabelIco is assigned again. That assignment
 * discards the cache, so the next read decodes the new bytes.
 */
using Obvetor.ObraTix.Model.Abstract;
using System.IO;
using System.Drawing;

namespace Obvetor.ObraTix.Model.Entities.DDDSO
{
    /// <summary>
    /// etykieta
    /// </summary>
    public class DDDSOLabel : StandardPersistentEntity
    {
        private string labelName;
        public string LabelName
        {
            get
            {
                return this.labelName;
            }
            set
            {
                SetChanged (this.labelName, value);
                this.labelName = value;
            }
        }

        private byte[] labelIco;
        public byte[] LabelIco
        {
            get
            {
                return this.labelIco;
            }
            set
            {
                SetChanged (this.labelIco, value);
                this.labelIco = value;
                this.labelImage = null; //skasowanie zapamiętanego obrazku
            }
        }

        private Icon labelImage;
        /// <summary>
        /// Nie podlega zapisowi bezpośredniemu, a jedynie wraz z tablicą pamięci LabelIco
        /// </summary>
        public Icon LabelImage
        {
            get
            {
                // LabelIco must hold icon data by this point: a null array makes the MemoryStream
                // constructor throw ArgumentNullException, and bytes that are not a valid icon
                // make the Icon constructor throw.
                if (this.labelImage == null)
                {
                    MemoryStream ms = new MemoryStream(this.labelIco);
                    this.labelImage = new Icon(ms);
                }
                return this.labelImage;
            }
        }

        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_SUM_DDDSO_LABELS";
        }

        protected override object InternalClone (bool readOnly)
        {
            DDDSOLabel obj = new DDDSOLabel ();

            this.CloneEntity (obj, readOnly);

            obj.labelName = this.labelName;
            // The clone shares the same byte array, so changing its contents in place affects both
            // entities. The cached Icon is cloned rather than shared.
            obj.labelIco = this.labelIco;

            if (this.labelImage != null)
            {
                obj.labelImage = (Icon)this.labelImage.Clone();
            }

            return obj;
        }
    }
}
