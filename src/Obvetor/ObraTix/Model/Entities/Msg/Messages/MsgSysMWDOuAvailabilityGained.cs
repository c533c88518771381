/*
 * Two attribute-free system message types, one for a unit gaining availability and one for losing
 * it, with only parameterless constructors.
 */
namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMWDOuAvailabilityGained : MsgBaseMessage
    {
        public MsgSysMWDOuAvailabilityGained()
        { }
    }

    public class MsgSysMWDOuAvailabilityLost : MsgBaseMessage
    {
        public MsgSysMWDOuAvailabilityLost()
        { }
    }
}
