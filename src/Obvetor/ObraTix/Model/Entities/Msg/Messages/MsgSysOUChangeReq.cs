/*
 * System message describing an add, update or remove of an organizational unit. Each unit field,
 * including name, JRG number, type, parent and id, is kept as a typed message attribute, and every
 * getter expects its attribute to be present.
 */
namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysOUChangeReq : MsgBaseMessage
    {
        public MsgSysOUChangeReq() { }

        public string OUName
        {
            get
            {
                // String attributes are returned as stored, so an unset ouName fails on lookup
                // instead of returning null.
                return Attributes["ouName"].StringVal;
            }
            set
            {
                SetStringAttribute("ouName", value);
            }
        }

        public string OUNrJRG
        {
            get
            {
                return Attributes["ouNrJRG"].StringVal;
            }
            set
            {
                SetStringAttribute("ouNrJRG", value);
            }
        }

        public long OUTypeId
        {
            get
            {
                return (long)Attributes["ouTypeId"].LongVal;                
            }
            set
            {
                SetLongAttribute("ouTypeId", value);
            }
        }

        public long OUParentOUID
        {
            get
            {
                return (long)Attributes["ouParentOUID"].LongVal;
            }
            set
            {
                SetLongAttribute("ouParentOUID", value);
            }
        }

        public long OUID
        {
            get
            {
                return (long)Attributes["ouID"].LongVal;
            }
            set
            {
                SetLongAttribute("ouID", value);
            }
        }

        /// <summary>
        /// Stored by position (ADD is 0, UPDATE 1, REMOVE 2), so reordering or inserting members
        /// would change the meaning of messages already saved.
        /// </summary>
        public enum OUOperationKinds
        {
            ADD,
            UPDATE,
            REMOVE
        }

        public OUOperationKinds OperationKind
        {
            get
            {
                // The stored long is narrowed to int and then to the enum; a value outside 0 to 2
                // gives an unnamed enum value instead of an error.
                return (OUOperationKinds)(int)Attributes["operationKind"].LongVal;
            }
            set
            {
                SetLongAttribute("operationKind", (int)value);
            }
        }
    }
}
