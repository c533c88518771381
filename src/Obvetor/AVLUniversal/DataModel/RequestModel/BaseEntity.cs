/*
 * Base for entities whose Id starts at NullIdValue (-1) instead of 0 when unset.
 */
using System.Xml.Serialization;

namespace Obvetor.AVLUniversal.DataModel.RequestModel
{
    public abstract class BaseEntity
    {
        public const long NullIdValue = -1;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        private long id = NullIdValue;
    }

  
}
