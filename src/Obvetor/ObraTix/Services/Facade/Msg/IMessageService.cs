using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.Services.Facade.Msg
{
    /// <summary>
    /// Messages between units (the communicator): the messages a unit sent and received, the ones
    /// still waiting for its confirmation, drafts, delivery, and the units one can write to.
    /// </summary>
    public interface IMessageService : IGenericBusinessService<ISharedServicesFactory>
    {
        /// <summary>The units one can write to, each with its availability.</summary>
        List<MsgAvailableAddresse> GetAvailableAddresses();

        /// <summary>One unit as an addressee, or null when there is no such unit.</summary>
        MsgAvailableAddresse GetAvailableAddresseById(long ouId);

        /// <summary>Sent messages addressed to the unit that ask for a confirmation it has not given.</summary>
        List<MsgBaseMessage> GetNotConfirmedMessages(long ouId);

        /// <summary>Sent messages addressed to the unit, not archived.</summary>
        List<MsgBaseMessage> GetReceivedMessages(long ouId);

        /// <summary>Messages the unit sent, not archived.</summary>
        List<MsgBaseMessage> GetSentMessages(long ouId);

        /// <summary>A saved message, or null.</summary>
        MsgBaseMessage GetMessageById(long id);

        /// <summary>A message not sent yet, or null.</summary>
        MsgBaseMessage GetDraftById(long id);

        /// <summary>The highest recipient state the message reached, or null.</summary>
        long? GetMaxState(long messageId);

        /// <summary>Records that the logged unit received the message (once).</summary>
        void SetDeliveredMessage(MsgBaseMessage message);
    }
}
