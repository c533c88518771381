/*
 * Keeps a named binary payload with its MIME type, a stored size and a Crc32 integer, each change
 * passing through SetChanged. Size and Crc32 are set independently of Value, and nothing here
 * computes them from the bytes, so callers must keep them consistent.
 */
namespace Obvetor.ObraTix.Model.Entities.Multimedia
{
    public class Multimedia : Abstract.StandardPersistentEntity
    {
        private string name;
        private byte[] value;
        private string mimeType;
        private long size;
        private int crc32;

        public string Name
        {
            set
            {
                this.SetChanged(this.name, value);
                this.name = value;
            }
            get
            {
                return this.name;
            }
        }

        public byte[] Value
        {
            set
            {
                this.SetChanged(this.value, value);
                this.value = value;
            }
            get
            {
                return this.value;
            }
        }

        public string MimeType
        {
            set
            {
                this.SetChanged(this.mimeType, value);
                this.mimeType = value;
            }
            get
            {
                return this.mimeType;
            }
        }

        public long Size
        {
            set
            {
                this.SetChanged(this.size, value);
                this.size = value;
            }
            get
            {
                return this.size;
            }
        }

        public double SizeInKB
        {
            get
            {
                // Divides by 1024.0 so the result keeps its fraction. For example, Size 1536 gives
                // 1.5, where integer division would give 1.
                return this.size / 1024.0;
            }
        }

        public int Crc32
        {
            set
            {
                this.SetChanged(this.crc32, value);
                this.crc32 = value;
            }
            get
            {
                return this.crc32;
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_MAIN_SYSTEM_BLOB_DATA";
        }

        protected override object InternalClone(bool readOnly)
        {
            Multimedia m = new Multimedia();
            base.CloneEntity(m, readOnly);
            m.name = this.name;
            // Only the array reference is copied, so the clone and the original share the same
            // bytes; writing into the array in place changes both.
            m.value = this.value;
            m.mimeType = this.mimeType;
            m.size = this.size;
            m.crc32 = this.crc32;
            return m;
        }
    }
}
