using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Msg;


namespace Obvetor.ObraTix.Model.Abstract.Communicator
{
    /// <summary>
    /// Typ message
    /// </summary>
    public enum CommunicatorMessageTypes
    {
        /// <summary>
        /// Zwykła wiadomość komnukatora
        /// </summary>
        STANDARD_MSG,
        /// <summary>
        /// Wiadomość SMS
        /// </summary>
        SMS,
        /// <summary>
        /// Wiadomość urządznia
        /// </summary>
        DEVICE
    }
    /// <summary>
    /// Reprezentacja message
    /// </summary>
    public interface ICommunicatorMessage
    {
        /// <summary>
        /// Id
        /// </summary>
        long Id { get; }

        /// <summary>
        /// Tytuł message
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Zawartość message
        /// </summary>
        string Content{ get; }

        /// <summary>
        /// Data otrzymania
        /// </summary>
        DateTime Received { get; }

        /// <summary>
        /// Data modyfikacji
        /// </summary>
        DateTime Modified { get; }

        /// <summary>
        /// Data wysłania
        /// </summary>
        DateTime Sent { get; }

        /// <summary>
        /// Nazwa nadawcy (inbox) / odbiorcy (outbox)
        /// </summary>
        string SenderName { get; }

        /// <summary>
        /// Nazwa nadawcy (inbox) / odbiorcy (outbox)
        /// </summary>
        string ReceiverName { get; }


        /// <summary>
        /// Czy message został przeczytany (tylko inbox)
        /// </summary>
        bool Read { get; }

        /// <summary>
        /// Nazwa stanu wiadomości
        /// </summary>
        string MessageStateName { get; }

        /// <summary>
        /// Czy wysłana przez moją OU (tylko outbox)
        /// </summary>
        bool SendByMyOU { get; }

        /// <summary>
        /// Returns CommunicatorMessage Type
        /// </summary>
        CommunicatorMessageTypes CommunicatorMessageType { get; }

        /// <summary>
        /// Returns MsgStandardMessage or MsgDeviceMessage or MsgSmsMessage
        /// </summary>
        object Message { get; }

        /// <summary>
        /// moduleNameString
        /// </summary>
        string ModuleNameString { get; }

        /// <summary>
        /// Returns Private or Broadcast
        /// </summary>
        MsgBaseMessage.MessageParentTypeEnum MessageParentType { get; }

        /// <summary>
        /// Returns Xmpp Or Sms Or Dtd(device)
        /// </summary>
        long? MessageTypeId { get; }

        /// <summary>
        /// Returns Xmpp Or Sms Or Dtd(device)
        /// </summary>
        string MessageTypeString { get; }

        /// <summary>
        /// Returns message priority
        /// </summary>
        MsgBaseMessage.MessagePriorityEnum MessagePriority { get; }

        /// <summary>
        /// priority
        /// </summary>
        long PriorityId { get; }

        /// <summary>
        /// Priority
        /// </summary>
        AbstractSimpleDictionaryValue Priority { get; }

        /// <summary>
        /// Sender OU
        /// </summary>
        OrganizationUnit SenderOU { get; }

        /// <summary>
        /// Contains attachements
        /// </summary>
        bool ContainsAttachements { get; }

        /// <summary>
        /// CreatorId
        /// </summary>
        long CreatorId { get; }

        /// <summary>
        /// Lifetime state of the underlying persistent entity. Unlike the other members of this
        /// interface it is defined by AbstractPersistentEntityWithLifeTime and not by the message
        /// kinds. Callers should read it before acting on a message whose entity may already have
        /// been changed or removed.
        /// </summary>
        AbstractPersistentEntityWithLifeTime.EntityState State { get;}
    }
}
