/*
 * Represents a text message exchanged with a signalling device and presents it to the communicator
 * through ICommunicatorMessage. The output flag splits the behaviour. For outgoing messages the
 * sender comes from the creating user and the receiver from the device; for incoming ones the
 * sender comes from the device and the receiver is the logged user's unit. The state label comes
 * from the linked request's status or from the read flag. Device data is looked up live from
 * DataFramework.DeviceManager, the request is loaded lazily by RequestId, and hyperlinks are
 * extracted from the body once and cached.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Communicator;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;
using Obvetor.ObraTix.Model.Entities.Devices;
using System.Linq;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Klasa zawiera w pełni zapełnioną wiadomość tekstową otrzymaną lub wysłaną do urządzenia sygnalizującego.
    /// </summary>
    public class DeviceMessage : StandardPersistentEntity, ICommunicatorMessage, ITextPrintData, ICloneable, IMsgHyperlinkContainer
    {
        /// <summary>
        /// Id of the device as known to DataFramework.DeviceManager. Device, SenderName and
        /// ReceiverName look it up on each access rather than caching the device.
        /// </summary>
        private long deviceId;
        private long? requestId = null;
        /// <summary>
        /// Cache for Request, kept in line with requestId by the getter's id check.
        /// </summary>
        private AVLURequest request = null;
        private DateTime aquireTime;
        private string textTitle;
        private string textBody;
        private long? textPriorityId;
        private string deviceSpecificDataAsXML;
        private bool output;
        private bool isReaded;
        /// <summary>
        /// Built lazily by GetMsgHyperlinks and not copied by InternalClone, so a clone builds its
        /// own.
        /// </summary>
        private Dictionary<string, string> links;

        /// <summary>
        /// Konstruktor tworzący obiekt klasy.
        /// </summary>
        public DeviceMessage() { }
        /// <summary>
        /// Konstruktor tworzący obiekt klasy na podstawie danych z urządzenia sygnalizującego.
        /// </summary>
        /// <param name="deviceId">Id urządzenia sygnalizującego, który nadał wiadomość.</param>
        /// <param name="textPrintData">Dane wiadomości tekstowej.</param>
        /// <param name="requestId">Id zlecenia, który wygenerował wiadomość.</param>
        public DeviceMessage(long deviceId, ITextPrintData textPrintData, long? requestId)
            : this(deviceId, textPrintData, true)
        {
            // Runs after the chained constructor, which fixes output to true. This overload
            // therefore always builds an outgoing message, and only the request id is added here.
            this.requestId = requestId;
        }
        public DeviceMessage(long deviceId, ITextPrintData textPrintData, bool output)
        {
            this.deviceId = deviceId;
            this.output = output;
            this.isReaded = false;

            // zarejestrowanie wiadomości
            if (textPrintData != null)
            {
                // Id and Version are taken from the source data, so the message keeps that
                // identity instead of getting a new one.
                this.Id = textPrintData.Id;
                this.Version = textPrintData.Version;
                this.aquireTime = textPrintData.AquireTime;
                this.textTitle = textPrintData.TextTitle;
                this.textBody = textPrintData.TextBody;
                // The enum is stored as its long value, and a null priority stays null; the
                // TextPriority property casts it back.
                this.textPriorityId = (textPrintData.TextPriority != null) ? (long)(TextPriority)textPrintData.TextPriority : null;
                this.deviceSpecificDataAsXML = textPrintData.DeviceSpecificDataAsXML;

                // Incoming messages are put in the esRegular state, while outgoing ones keep their
                // default state. When textPrintData is null, none of this block runs.
                if (!this.output)
                {
                    this.SetState(AbstractPersistentEntityWithLifeTime.EntityState.esRegular);
                }
            }
        }

        #region ICommunicatorMessage :-)
        /// <summary>
        /// Informuje czy wiadomość zawiera załączniki.
        /// </summary>
        public bool ContainsAttachements
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Nazwa nadawcy.
        /// </summary>
        public string SenderName
        {
            get
            {
                // Outgoing: the creator's BSIS user name is preferred, then the login. With no
                // creator the result falls through to the empty string.
                if (this.output)
                {
                    if (this.Creator != null)
                    {
                        if (this.Creator.BSISUser != null)
                        {
                            return this.Creator.BSISUser.Name;
                        }
                        else
                        {
                            return this.Creator.Login;
                        }
                    }
                }
                else if (DataFramework.DeviceManager != null)
                {
                    IDevice dev = DataFramework.DeviceManager.GetDeviceById(this.deviceId);
                    if (dev != null)
                    {
                        // pobranie OU nadającej
                        IDeviceCapability devCap = dev.CapabilityList.FirstOrDefault(c => c.LinkedEntity != null && c.Kind == DeviceCapabilityKind.Text);
                        if (devCap != null)
                        {
                            return devCap.LinkedEntity.Name;
                        }
                        else
                        {
                            return dev.Name;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Nazwa odbiorcy.
        /// </summary>
        public string ReceiverName
        {
            get
            {
                // Mirror of SenderName. For outgoing messages the receiver is resolved from the
                // device the same way; for incoming ones it is the logged user's organisation
                // unit.
                if (this.output)
                {
                    if (DataFramework.DeviceManager != null)
                    {
                        IDevice dev = DataFramework.DeviceManager.GetDeviceById(this.deviceId);
                        if (dev != null)
                        {
                            IDeviceCapability devCap = dev.CapabilityList.FirstOrDefault(c => c.LinkedEntity != null && c.Kind == DeviceCapabilityKind.Text);
                            if (devCap != null)
                            {
                                return devCap.LinkedEntity.Name;
                            }
                            else
                            {
                                return dev.Name;
                            }
                        }
                    }
                }
                else if (DataFramework.LoggedUser != null && DataFramework.LoggedUser.OU != null)
                {
                    return DataFramework.LoggedUser.OU.Name;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// True for outgoing messages, which are the ones sent from this side.
        /// </summary>
        public bool SendByMyOU
        {
            get
            {
                return this.output;
            }
        }

        /// <summary>
        /// Typ odebranej wiadomości
        /// </summary>
        public CommunicatorMessageTypes CommunicatorMessageType
        {
            get
            {
                return CommunicatorMessageTypes.DEVICE;
            }
        }

        /// <summary>
        /// Właściwy obiekt zależny od typu wiadomości.
        /// </summary>
        public object Message
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Nazwa modułu wysyłającego
        /// </summary>
        public string ModuleNameString
        {
            get
            {
                // Module name and parent type come from the parent of the dictionary value for the
                // fixed DEVICE_MSG type.
                return this.MessageType.ParentValue.Name;
            }
        }

        public MsgBaseMessage.MessageParentTypeEnum MessageParentType
        {
            get
            {
                // ParentValueId is cast to long and then to the enum, so the enum value equals the
                // parent's dictionary id.
                return (MsgBaseMessage.MessageParentTypeEnum)(long)this.MessageType.ParentValueId;
            }
        }

        public long? MessageTypeId
        {
            get
            {
                // Always DEVICE_MSG, so HasValue in MessageType is always true and the dictionary
                // lookup always runs.
                return (long)MsgBaseMessage.MessageTypeEnum.DEVICE_MSG;
            }
        }

        public AbstractSimpleDictionaryValue MessageType
        {
            get
            {
                if (MessageTypeId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById((long)MessageTypeId);
                }
                else
                {
                    return null;
                }
            }
        }

        public string MessageTypeString
        {
            get
            {
                // The label depends only on direction: one text for messages to the device,
                // another for messages from it.
                if (this.output)
                {
                    return "Komunikat do urządzenia";
                }
                else
                {
                    return "Komunikat od urządzenia";
                }
            }
        }

        public OrganizationUnit SenderOU
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Title and Content are read-only views of the same fields as TextTitle and TextBody.
        /// </summary>
        public string Title
        {
            get
            {
                return textTitle;
            }
        }
        public string TextTitle
        {
            get
            {
                return textTitle;
            }
            set
            {
                SetChanged(textTitle, value);
                textTitle = value;
            }
        }
        public string Content
        {
            get
            {
                return textBody;
            }
        }
        public string TextBody
        {
            get
            {
                return textBody;
            }
            set
            {
                SetChanged(textBody, value);
                textBody = value;
            }
        }

        public DateTime Received
        {
            get
            {
                return this.aquireTime;
            }
        }
        /// <summary>
        /// Explicit implementation: the sent time is the entity's creation time, while Received
        /// returns the acquire time taken from the device data.
        /// </summary>
        DateTime ICommunicatorMessage.Sent
        {
            get
            {
                return this.Created;
            }
        }
        public DateTime AquireTime
        {
            get
            {
                return aquireTime;
            }
            set
            {
                base.SetChanged(aquireTime, value);
                aquireTime = value;
            }
        }
        public DateTime TextTime
        {
            get
            {
                return this.Created;
            }
        }
        public long? TextPriorityId
        {
            get
            {
                return textPriorityId;
            }
            set
            {
                base.SetChanged(textPriorityId, value);
                textPriorityId = value;
            }
        }
        public TextPriority? TextPriority
        {
            get
            {
                // Casts the stored long back to the enum. A stored value with no named member
                // still yields a TextPriority value, which MessagePriority then maps to
                // PRIORITY_4.
                return (textPriorityId != null) ? (TextPriority)textPriorityId : null;
            }
        }
        public long PriorityId
        {
            get
            {
                // Converts the mapped priority to its numeric value, which Priority uses as a
                // dictionary id. E.g. a High message gives PRIORITY_1, and that number is what
                // gets looked up.
                return (long)this.MessagePriority;
            }
        }
        public AbstractSimpleDictionaryValue Priority
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById(PriorityId);
            }
        }
        public MsgBaseMessage.MessagePriorityEnum MessagePriority
        {
            get
            {
                if (this.TextPriority != null)
                {
                    // High, Medium and Low map to PRIORITY_1, PRIORITY_2 and PRIORITY_3 (the
                    // same ids). Any other value, or none at all, gives PRIORITY_4.
                    switch ((TextPriority)this.TextPriority)
                    {
                        case Obvetor.Devices.Enums.TextPriority.High:
                            return MsgBaseMessage.MessagePriorityEnum.PRIORITY_1;
                        case Obvetor.Devices.Enums.TextPriority.Medium:
                            return MsgBaseMessage.MessagePriorityEnum.PRIORITY_2;
                        case Obvetor.Devices.Enums.TextPriority.Low:
                            return MsgBaseMessage.MessagePriorityEnum.PRIORITY_3;
                    }
                }
                return MsgBaseMessage.MessagePriorityEnum.PRIORITY_4;
            }
        }

        public bool Output
        {
            get
            {
                return output;
            }
            set
            {
                base.SetChanged(output, value);
                output = value;
            }
        }

        /// <summary>
        /// Determinuje czy wiadomość została przeczytana.
        /// </summary>
        public bool Read
        {
            get
            {
                return isReaded;
            }
            // Change-tracked through SetChanged; for incoming messages this flag alone decides the
            // state label.
            set
            {
                base.SetChanged(isReaded, value);
                isReaded = value;
            }
        }
        /// <summary>
        /// Nazwa stanu wiadomości.
        /// </summary>
        public string MessageStateName
        {
            get
            {
                if (this.output)
                {
                    // Outgoing messages take their label from the linked request's status. With no
                    // request, or a status not listed below, the label falls back to the same one
                    // used for Send.
                    if (this.Request != null)
                    {
                        switch (this.Request.Status)
                        {
                            case RequestStatusKind.New:
                                return "Nowa";
                            case RequestStatusKind.Pending:
                                return "Oczekuje";
                            case RequestStatusKind.Send:
                                return "Wysłana";
                            case RequestStatusKind.Cancelled:
                                return "Anulowana";
                            case RequestStatusKind.Handled:
                                return "Dostarczona";
                            case RequestStatusKind.Timeout:
                                return "Odrzucona";
                        }
                    }
                    return "Wysłana";
                }
                else
                {
                    // Incoming messages have no request status, so the label reflects only the
                    // read flag.
                    if (!this.isReaded)
                    {
                        return "Odebrana";
                    }
                    else
                    {
                        return "Odczytana";
                    }
                }
            }
        }
        #endregion

        public string DeviceSpecificDataAsXML
        {
            get
            {
                return deviceSpecificDataAsXML;
            }
            set
            {
                base.SetChanged(deviceSpecificDataAsXML, value);
                deviceSpecificDataAsXML = value;
            }
        }

        public long DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                base.SetChanged(deviceId, value);
                deviceId = value;
            }
        }

        public IDevice Device
        {
            get
            {
                // Resolved on each access, not cached. The result is null when no device manager
                // is available, and otherwise is whatever the manager returns for the id.
                if (DataFramework.DeviceManager != null)
                {
                    return DataFramework.DeviceManager.GetDeviceById(deviceId);
                }
                return null;
            }
        }

        public long? RequestId
        {
            get
            {
                return requestId;
            }
            set
            {
                base.SetChanged(requestId, value);
                requestId = value;
            }
        }

        public AVLURequest Request
        {
            get
            {
                // Clearing RequestId drops the cached request.
                if (requestId == null)
                {
                    request = null;
                }
                else if (request == null || (request != null && !request.Id.Equals((long)requestId)))
                {
                    request = new AVLURequest();
                    request.Id = (long)requestId;
                    if (!request.Read())
                    {
                        request = null;
                    }
                }
                return request;
            }
            set
            {
                if (value != null)
                {
                    // The comparison with the nullable requestId means a non-null request can be
                    // set only after RequestId holds its id.
                    if (value.Id != requestId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Request ma inny Id niż zapisany!", "Request");
                    }
                }
                request = value;
            }
        }

        public bool IsRequestSet()
        {
            return (request != null);
        }

        public override string GetDBTableName()
        {
            return "SWD_DEV_MESSAGES";
        }

        public Dictionary<string, string> GetMsgHyperlinks()
        {
            // Built once; later changes to TextBody don't rebuild the cached dictionary.
            if (this.links == null)
            {
                Dictionary<string, string> hls = StandardOperations.GetLinksFromText(this.Content);
                this.links = new Dictionary<string, string>();

                int i = 1;
                foreach (var item in hls)
                {
                    // The extracted keys are dropped and replaced by numbered labels.
                    // Post-increment gives the first link the number 1, so two links get keys
                    // ending in 1 and 2, in enumeration order.
                    this.links.Add("Pokaż link " + i++, item.Value);
                }
            }
            return this.links;
        }

        /// <summary>
        /// Copies stored fields directly, without change tracking. The request is cloned in the
        /// same readOnly mode only if it is loaded, and the link cache is left empty.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            DeviceMessage kli = new DeviceMessage();
            CloneEntity(kli, readOnly);
            kli.deviceId = deviceId;
            kli.requestId = requestId;
            kli.aquireTime = aquireTime;
            kli.textTitle = textTitle;
            kli.textBody = textBody;
            kli.textPriorityId = textPriorityId;
            kli.deviceSpecificDataAsXML = deviceSpecificDataAsXML;
            kli.output = output;
            kli.isReaded = isReaded;
            if (IsRequestSet())
            {
                if (readOnly)
                {
                    kli.request = (AVLURequest)request.CloneReadOnly();
                }
                else
                {
                    kli.request = (AVLURequest)request.Clone();
                }
            }
            return kli;
        }
    }

}
