/*
 * Keeps an in-memory view of communicator messages, SMS messages and device messages for the
 * logged-in organization unit, and raises events so the GUI can add, refresh or drop list entries.
 * Data comes in two ways: LoadMessages pulls current items from the services on a background
 * worker, and XACC frame subscriptions plus a device text handler push changes by record id. Those
 * ids are read again and routed to AddMessage, UpdateMessage, RemoveMessage or the SMS and device
 * counterparts. Three dictionaries hold the objects, while the sent, received and current id lists
 * decide which views show them. An item enters these collections only when CanAddMessage passes
 * the shared CONFIGURATION's visibility and filter settings, and urgent (priority 1) current
 * messages are reported through UrgentMsgCountChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.Model.Abstract.Communicator;
using System.Windows.Forms;
using Obvetor.XACCv3;
using static Obvetor.XACCv3.Frames.XMessageFrame;
using static Obvetor.XACCv3.Frames.XFrame;
using static Obvetor.XACCv3.Frames.XSmsFrame;
using static Obvetor.XACCv3.Frames.XEwidFrame;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.Model.Abstract;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects;
using Obvetor.ObraTix.Model.Entities.BSIS;
using static Obvetor.XACCv3.Frames.XBSISFrame;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.ComponentModel;
using Obvetor.Devices.EventArgs;
using Obvetor.XACCv3.Frames.XAVLUDeviceFrame;
using static Obvetor.XACCv3.Frames.XAVLUFrame;
using Obvetor.XACCv3.Frames;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Msg.Messages;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Subscribers learn about changes only through the events below; the collections themselves
    /// are read through the list-building properties.
    /// </summary>
    public class CommunicatorManager
    {
        /// <summary>
        /// One delegate per event below; each event passes the affected object, except
        /// DraftRemoved, which passes only the id, and UrgentMsgCountChanged, which also passes the
        /// counter and whether the message was added.
        /// </summary>
        public delegate void CurrentMessageAddedDelegate(ICommunicatorMessage message);
        public delegate void CurrentMessageRemovedDelegate(ICommunicatorMessage message);
        public delegate void DispathReqUpdateDelegate(MsgBaseMessage message, List<long> bsisId);
        public delegate void DraftUpdatedDelegate(MsgBaseMessage message);
        public delegate void ReceivedMessageAddedDelegate(ICommunicatorMessage message);
        public delegate void SentMessageAddedDelegate(ICommunicatorMessage message);
        public delegate void DraftAddedDelegate(MsgBaseMessage message);
        public delegate void ReceivedMessageRemovedDelegate(ICommunicatorMessage message);
        public delegate void SentMessageRemovedDelegate(ICommunicatorMessage message);
        public delegate void DraftRemovedDelegate(long id);
        public delegate void MessageMaxStateChangedDelegate(ICommunicatorMessage message);
        public delegate void MessageUpdateDelegate(ICommunicatorMessage message);
        public delegate void SMSMessageAddedDelegate(SMSMessage smsMessage);
        public delegate void SMSMessageUpdatedDelegate(SMSMessage smsMessage);
        public delegate void DeviceMessageAddedDelegate(DeviceMessage deviceMessage);
        public delegate void DeviceMessageUpdatedDelegate(DeviceMessage deviceMessage);
        public delegate void UrgentMsgCountChangedDelegate(int counter, ICommunicatorMessage message, bool messageAdded);
        public delegate void MessageArchivedDelegate(ICommunicatorMessage message);
        public delegate void AddresseAvailabilityChangedDelegate(MsgAvailableAddresse addresse);
        /// <summary>
        /// Events are raised on whatever thread runs the triggering code: the background loader, a
        /// frame callback or a device callback. Every raise is guarded by a null check, so having
        /// no subscribers is allowed.
        /// </summary>
        public event CommunicatorManager.SMSMessageAddedDelegate SMSMessageAdded;
        public event CommunicatorManager.SMSMessageUpdatedDelegate SMSMessageUpdated;
        public event CommunicatorManager.DeviceMessageAddedDelegate DeviceMessageAdded;
        public event CommunicatorManager.DeviceMessageUpdatedDelegate DeviceMessageUpdated;
        public event AddresseAvailabilityChangedDelegate AddresseAvailabilityChanged;
        public event DraftUpdatedDelegate DraftUpdated;
        public event DraftAddedDelegate DraftAdded;
        public event DraftRemovedDelegate DraftRemoved;
        public event MessageMaxStateChangedDelegate MessageMaxStateChanged;
        public event ReceivedMessageAddedDelegate ReceivedMessageAdded;
        public event SentMessageAddedDelegate SentMessageAdded;
        public event CurrentMessageAddedDelegate CurrentMessageAdded;
        public event ReceivedMessageRemovedDelegate ReceivedMessageRemoved;
        public event SentMessageRemovedDelegate SentMessageRemoved;
        public event CurrentMessageRemovedDelegate CurrentMessageRemoved;
        public event UrgentMsgCountChangedDelegate UrgentMsgCountChanged;
        public event MessageArchivedDelegate MessageArchived;
        public event EventHandler LoadMessagesCompleted;

        /// <summary>
        /// Command numbers matched against XMessageData.CommandNumber in ProcessAccFrame; commands
        /// 7 and 8 are matched there as literals.
        /// </summary>
        private const int MSG_ADD_REQ = 1;
        private const int MSG_UPDATED_STATE_REQ = 2;
        private const int MSG_UPDATE_REQ = 3;
        private const int MSG_DRAFT_ADD_REQ = 4;
        private const int MSG_DRAFT_UPDATE_REQ = 5;
        private const int MSG_DRAFT_DELETED_REQ = 6;

        /// <summary>
        /// Static, so one configuration is shared by every instance; the CanAdd* filters and the
        /// priority images read it.
        /// </summary>
        private static CommunicatorConfiguration configuration;
        /// <summary>
        /// Running count of urgent current messages. It is changed by the add and remove paths and
        /// passed to UrgentMsgCountChanged, while the UrgentMsgCounter getter counts afresh instead
        /// of reading it.
        /// </summary>
        private int urgentMsgCounter;
        private ACCNewFrameEventHandler accHandler;
        private ACCNewFrameEventHandler smsAccHandler;
        private ACCNewFrameEventHandler deviceAccHandler;
        private TextDataUpdatedEventHandler deviceMessageHandler;
        private System.Drawing.Image priority1Image;
        private System.Drawing.Image priority2Image;
        private System.Drawing.Image priority3Image;
        private System.Drawing.Image priority4Image;
        /// <summary>
        /// Communicator messages keyed by id. The sent, received and current lists hold only ids,
        /// and an entry is removed here only after no list refers to it.
        /// </summary>
        private Dictionary<long, MsgBaseMessage> messages = new Dictionary<long, MsgBaseMessage>();
        /// <summary>
        /// SMS and device messages are kept apart from communicator messages, but their ids go into
        /// the same sent and received lists.
        /// </summary>
        private Dictionary<long, SMSMessage> smsMessages = new Dictionary<long, SMSMessage>();
        private Dictionary<long, DeviceMessage> deviceMessages = new Dictionary<long, DeviceMessage>();
        /// <summary>
        /// Id lists behind the SentMessages, ReceivedMessages and CurrentMessages views; ids are
        /// only added after a Contains check, so no list holds an id twice.
        /// </summary>
        private List<long> sentMessages = new List<long>();
        private List<long> receivedMessages = new List<long>();
        private List<long> currentMessages = new List<long>();
        /// <summary>
        /// Organization units that can be addressed, with availability flags kept up to date by
        /// SetOUAvailable from frames 7 and 8.
        /// </summary>
        private List<MsgAvailableAddresse> availableAddresses = new List<MsgAvailableAddresse>();

        /// <summary>
        /// Loads the shared configuration from StateManager, or creates and saves a default one.
        /// Outside the Firebird25 provider it also loads the addresses and subscribes to SMS, AVLU
        /// and message frames and to device text updates.
        /// </summary>
        public CommunicatorManager()
        {
            CONFIGURATION = StateManager.GetCustomStateObject<CommunicatorConfiguration>();
            if (CONFIGURATION == null)
            {
                CONFIGURATION = new CommunicatorConfiguration();
                StateManager.SaveCustomStateObject<CommunicatorConfiguration>(CONFIGURATION);
            }

            // Under Firebird25 no subscriptions are made and availableAddresses stays the empty
            // list from its initializer, so no frame or device handler of this instance ever
            // fires.
            if (Framework.FactoryProvider.DBProviderKind != Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25)
            {
                availableAddresses = Framework.ServicesFactory.GetMessageService().GetAvailableAddresses();

                smsAccHandler = new ACCNewFrameEventHandler(ProcessSMSAccFrame);
                Framework.XACC.AddSubscription(XCommandClass.Sms, smsAccHandler, true);

                deviceMessageHandler = new TextDataUpdatedEventHandler(ProcessTextDataUpdated);
                Framework.DeviceManager.OnTextDataUpdated += deviceMessageHandler;

                deviceAccHandler = new ACCNewFrameEventHandler(ProcessDeviceAccFrame);
                Framework.XACC.AddSubscription(XCommandClass.AVLU, deviceAccHandler, true);

                accHandler = new ACCNewFrameEventHandler(ProcessAccFrame);
                Framework.XACC.AddSubscription(XCommandClass.Message, accHandler, true);
            }
        }

        /// <summary>
        /// Removes the message-frame subscription when the object is finalized, as long as XACC
        /// still exists.
        /// </summary>
        ~CommunicatorManager()
        {
            if (Framework.XACC != null)
            {
                Framework.XACC.RemoveSubscription(accHandler);
            }
        }

        /// <summary>
        /// Static accessor for the shared configuration; replacing it affects every instance and
        /// every later filter check.
        /// </summary>
        public static CommunicatorConfiguration CONFIGURATION
        {
            get
            {
                return configuration;
            }
            set
            {
                configuration = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so entries replaced by SetOUAvailable are visible to
        /// callers that keep the reference.
        /// </summary>
        public List<MsgAvailableAddresse> AvailableAddresses
        {
            get
            {
                return availableAddresses;
            }
        }

        /// <summary>
        /// Builds a new list on every call from a ToArray snapshot, so callers can hold the result
        /// while handlers keep changing the dictionary.
        /// </summary>
        public List<SMSMessage> SMSMessages
        {
            get
            {
                List<SMSMessage> _result = new List<SMSMessage>();

                foreach (KeyValuePair<long, SMSMessage> item in this.smsMessages.ToArray())
                {
                    _result.Add(item.Value);
                }

                return _result;
            }
        }

        /// <summary>
        /// Same snapshot pattern as SMSMessages, applied to device messages.
        /// </summary>
        public List<DeviceMessage> DeviceMessages
        {
            get
            {
                List<DeviceMessage> _result = new List<DeviceMessage>();

                foreach (KeyValuePair<long, DeviceMessage> item in this.deviceMessages.ToArray())
                {
                    _result.Add(item.Value);
                }

                return _result;
            }
        }

        /// <summary>
        /// Resolves each sent id by trying communicator messages first, then device messages, then
        /// SMS messages; ids found in none of them are left out. Example: ids {10, 11}, where 10 is
        /// in messages and 11 was dropped from every dictionary, gives a one-element list.
        /// </summary>
        public List<ICommunicatorMessage> SentMessages
        {
            get
            {
                List<ICommunicatorMessage> _result = new List<ICommunicatorMessage>();

                foreach (Int64 item in sentMessages.ToArray())
                {
                    if (messages.ContainsKey(item))
                    {
                        _result.Add(messages[item]);
                    }
                    else if (deviceMessages.ContainsKey(item))
                    {
                        _result.Add(deviceMessages[item]);
                    }
                    else if (smsMessages.ContainsKey(item))
                    {
                        _result.Add(smsMessages[item]);
                    }
                }
                
                return _result;
            }
        }

        /// <summary>
        /// Same lookup order as SentMessages, applied to the received id list.
        /// </summary>
        public List<ICommunicatorMessage> ReceivedMessages
        {
            get
            {
                List<ICommunicatorMessage> _result = new List<ICommunicatorMessage>();

                foreach (Int64 item in receivedMessages.ToArray())
                {
                    if (messages.ContainsKey(item))
                    {
                        _result.Add(messages[item]);
                    }
                    else if (deviceMessages.ContainsKey(item))
                    {
                        _result.Add(deviceMessages[item]);
                    }
                    else if (smsMessages.ContainsKey(item))
                    {
                        _result.Add(smsMessages[item]);
                    }
                }

                return _result;
            }
        }

        /// <summary>
        /// Looks only in messages. Ids reach currentMessages only through AddCurrentMessage, which
        /// also stores the message, and RemoveMessage drops a dictionary entry only once the id has
        /// left this list.
        /// </summary>
        public List<ICommunicatorMessage> CurrentMessages
        {
            get
            {
                List<ICommunicatorMessage> _result = new List<ICommunicatorMessage>();

                foreach (Int64 item in currentMessages.ToArray())
                {
                    _result.Add(messages[item]);
                }

                return _result;
            }
        }

        /// <summary>
        /// Built lazily from the configured colour on first access; ResetCommunicatorConfiguration
        /// clears it so the next access uses the new colour.
        /// </summary>
        public System.Drawing.Image Priority1Image
        {
            get
            {
                if (priority1Image == null)
                {
                    SetUpImage(ref priority1Image, CONFIGURATION.GetPriority1Color());
                }       
                return priority1Image;
            }
        }

        public System.Drawing.Image Priority2Image
        {
            get
            {
                if (priority2Image == null)
                {
                    SetUpImage(ref priority2Image, CONFIGURATION.GetPriority2Color());
                }
                return priority2Image;
            }
        }

        public System.Drawing.Image Priority3Image
        {
            get
            {
                if (priority3Image == null)
                {
                    SetUpImage(ref priority3Image, CONFIGURATION.GetPriority3Color());
                }
                return priority3Image;
            }
        }

        public System.Drawing.Image Priority4Image
        {
            get
            {
                if (priority4Image == null)
                {
                    SetUpImage(ref priority4Image, CONFIGURATION.GetPriority4Color());
                }
                return priority4Image;
            }
        }

        /// <summary>
        /// The getter ignores urgentMsgCounter and counts the priority 1 messages in
        /// currentMessages. Example: three current ids, two of them priority 1, returns 2. The
        /// setter writes only the field that the events report.
        /// </summary>
        public int UrgentMsgCounter
        {
            get
            {
                int counter = 0;
                foreach (Int64 item in currentMessages.ToArray())
                {
                    if (messages[item].PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1)
                    {
                        counter++;
                    }
                }
                return counter;
            }
            set
            {
                urgentMsgCounter = value;
            }
        }

        /// <summary>
        /// Exposes the live dictionary; callers that change it bypass the id lists and the events.
        /// </summary>
        public Dictionary<long, MsgBaseMessage> Messages
        {
            get
            {
                return messages;
            }
        }

        #region METHODS
        /// <summary>
        /// Reads the configuration again from StateManager and clears all four cached priority
        /// images, so they are rebuilt with the new colours when next read.
        /// </summary>
        public void ResetCommunicatorConfiguration()
        {
            CONFIGURATION = StateManager.GetCustomStateObject<CommunicatorConfiguration>();
            priority4Image = null;
            priority1Image = null;
            priority2Image = null;
            priority3Image = null;
        }

        /// <summary>
        /// Runs the load on a BackgroundWorker, so the Added events raised while loading come from
        /// a pool thread. LoadMessagesCompleted is raised from RunWorkerCompleted after DoWork
        /// ends.
        /// </summary>
        public void LoadMessages()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(LoadMessagesWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadMessagesWorker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads SMS (with the SmsGate permission), then device messages, then not-confirmed,
        /// received and sent messages (each with the Communicator permission). A message already in
        /// the dictionary is skipped by AddMessage, so one that comes back in several result sets
        /// is stored only once.
        /// </summary>
        private void LoadMessagesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // jeżeli nie tryb embedded - mamy tryb embedded jeżeli ustawimy connectionstring'a dla Firebirda 2.5
            if (Framework.FactoryProvider.DBProviderKind != Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25)
            {

               if (Framework.RolesManager.CheckPermission(Permission.SmsGate)
                     == PermissionCheckResult.Allowed)
                {
                    foreach (SMSMessage smsItem in Framework.ServicesFactory.GetSmsService().GetCurrentSMSMessages())
                    {
                        AddSMSMessage(smsItem);
                    }
                }

                if (Framework.RolesManager.CheckPermission(Permission.Communicator) == PermissionCheckResult.Allowed)
                {
                    foreach (DeviceMessage deviceItem in Framework.ServicesFactory.GetDevicesService().GetCurrentDeviceMessages())
                    {
                        AddDeviceMessage(deviceItem);
                    }
                }                


                #region Standardowy meldunek - dodawanie

                if (Framework.RolesManager.CheckPermission(Permission.Communicator) == PermissionCheckResult.Allowed)
                {
                    // pobranie wszystkich niepotwierdzonych meldunków
                    foreach (MsgBaseMessage item in Framework.ServicesFactory.GetMessageService().GetNotConfirmedMessages(Framework.LoggedUser.OUId))
                    {
                        AddMessage(item);
                    }

                    // pobranie wszystkich odebranych meldunków
                    foreach (MsgBaseMessage item in Framework.ServicesFactory.GetMessageService().GetReceivedMessages(Framework.LoggedUser.OUId))
                    {
                        AddMessage(item);
                    }

                    // pobranie wszystkich wysłanych meldunków
                    foreach (MsgBaseMessage item in Framework.ServicesFactory.GetMessageService().GetSentMessages(Framework.LoggedUser.OUId))
                    {
                        AddMessage(item);
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Raised whether or not DoWork threw; e.Error is not inspected here.
        /// </summary>
        private void LoadMessagesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (LoadMessagesCompleted != null)
            {
                LoadMessagesCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Turns device text into a DeviceMessage for the parent device. Text is dropped when the
        /// sender is not an IText, has no parent device, or the device has no Id.
        /// </summary>
        public void ProcessTextDataUpdated(object sender, Obvetor.Devices.EventArgs.TextDataUpdatedEventArgs args)
        {
            if (Framework.RolesManager != null
                && Framework.ServicesFactory != null
                && Framework.RolesManager.CheckPermission(Permission.Communicator) == PermissionCheckResult.Allowed)
            {
                if ((sender is Obvetor.Devices.Facade.IText) && (sender as Obvetor.Devices.Facade.IText).ParentDevice != null)
                {
                    if( (sender as Obvetor.Devices.Facade.IText).ParentDevice.Id.HasValue)
                        AddDeviceMessage(new DeviceMessage((sender as Obvetor.Devices.Facade.IText).ParentDevice.Id.Value, args.TextData, false));
                }
            }
        }

        /// <summary>
        /// Only command 14 is acted on; it re-reads the device message by RecordID through
        /// UpdateDeviceMessage, and any other command is ignored.
        /// </summary>
        public void ProcessDeviceAccFrame(object obj, FrameDataEventArgs args)
        {
            if (Framework.RolesManager != null
                && Framework.ServicesFactory != null
                && Framework.RolesManager.CheckPermission(Permission.Communicator) == PermissionCheckResult.Allowed)
            {
                Obvetor.XACCv3.Frames.XAVLUFrame.XAVLUData data = (Obvetor.XACCv3.Frames.XAVLUFrame.XAVLUData)args.FrameData;

                switch (data.CommandNumber)
                {
                    case 14:
                        {
                            UpdateDeviceMessage(data.RecordID);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// With the SmsGate permission, command 2 refreshes a held SMS and command 3 adds a new one
        /// by RecordID; other commands are ignored.
        /// </summary>
        public void ProcessSMSAccFrame(object obj, FrameDataEventArgs args)
        {
            if (Framework.RolesManager != null
                && Framework.ServicesFactory != null
                && Framework.RolesManager.CheckPermission(Permission.SmsGate) == PermissionCheckResult.Allowed)
            {
                XSmsData data = (XSmsData)args.FrameData;
                switch (data.CommandNumber)
                {
                    case 2:
                        {
                            UpdateSMSMessage(data.RecordID);
                        }
                        break;
                    case 3:
                        {
                            AddSMSMessage(data.RecordID);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles message frames in two stages. The first switch needs the Communicator permission
        /// and covers adds, updates, recipient-state changes and drafts. The second switch covers
        /// availability commands 7 and 8 and runs without that check.
        /// </summary>
        public void ProcessAccFrame(object obj, FrameDataEventArgs args)
        {
            if (Framework.ServicesFactory != null)
            {
            XMessageData data = (XMessageData)args.FrameData;

            MsgBaseMessage msg = null;
            try
            {

                if (Framework.RolesManager != null
                    && Framework.RolesManager.CheckPermission(Permission.Communicator) == PermissionCheckResult.Allowed)
                {
                    switch (data.CommandNumber)
                    {
                        case MSG_ADD_REQ:
                            {
                                // A fresh read can return null, which AddMessage ignores, so a
                                // missing record adds nothing.
                                if (!messages.ContainsKey(data.RecordID))
                                {
                                    msg = Framework.ServicesFactory.GetMessageService().GetMessageById(data.RecordID);
                                    AddMessage(msg);
                                }
                            }
                            break;
                        case MSG_UPDATE_REQ:
                            {
                                // An update for a message not yet held is treated as an add; a
                                // held one is read again and passed to UpdateMessage.
                                if (!messages.ContainsKey(data.RecordID))
                                {
                                    msg = Framework.ServicesFactory.GetMessageService().GetMessageById(data.RecordID);
                                    AddMessage(msg);
                                }
                                else
                                {
                                    msg = Framework.ServicesFactory.GetMessageService().GetMessageById(data.RecordID);
                                    UpdateMessage(msg);
                                }
                            }
                            break;
                        case MSG_UPDATED_STATE_REQ:
                            {
                                // RecordID identifies a recipient-state record, not a message; the
                                // message id is taken from that state's recipient.
                                MsgMessageRecipientState state = new MsgMessageRecipientState();
                                state.Id = data.RecordID;
                                if (state.Read())
                                {
                                    Int64 id = state.MessageRecipient.MessageId;

                                    if (messages.ContainsKey(id))
                                    {
                                        // Compares the cached MaxState with the service value. The
                                        // cached value is assigned only when
                                        // MessageMaxStateChanged has subscribers, and a null
                                        // service value changes nothing.
                                        long maxStateId = messages[id].MaxState;
                                        long? currentState = Framework.ServicesFactory.GetMessageService().GetMaxState(id);

                                        if (currentState.HasValue && (maxStateId != currentState))
                                        {
                                            if (MessageMaxStateChanged != null)
                                            {
                                                messages[id].MaxState = currentState.Value;
                                                MessageMaxStateChanged(messages[id]);
                                            } 
                                        }
                                    }

                                    // Runs whether or not the message was held;
                                    // UpdateCurrentMessageByState loads it itself when needed.
                                    UpdateCurrentMessageByState(state);
                                }
                            }
                            break;
                        case MSG_DRAFT_DELETED_REQ:
                            {
                                // A deleted draft is reported by id only, because it can no longer
                                // be read.
                                if (DraftRemoved != null)
                                {
                                    DraftRemoved(data.RecordID);
                                }
                            }
                            break;
                        case MSG_DRAFT_UPDATE_REQ:
                            {
                                // The draft is handed to subscribers as it was read, without the
                                // null check that the add case below uses.
                                msg = Framework.ServicesFactory.GetMessageService().GetDraftById(data.RecordID);
                                if (DraftUpdated != null)
                                {
                                    DraftUpdated(msg);
                                }
                            }
                            break;
                        case MSG_DRAFT_ADD_REQ:
                            {
                                // A draft that cannot be read (null) raises no DraftAdded.
                                msg = Framework.ServicesFactory.GetMessageService().GetDraftById(data.RecordID);
                                if (msg != null)
                                {
                                    if (DraftAdded != null)
                                    {
                                        DraftAdded(msg);
                                    }
                                }
                            }
                            break;
                    }
                }
                // Availability changes for organization units: 7 marks the unit in RecordID
                // available and 8 marks it unavailable.
                switch (data.CommandNumber)
                {
                    case 7:
                        {
                            SetOUAvailable(data.RecordID, true);
                        }
                        break;
                    case 8:
                        {
                            SetOUAvailable(data.RecordID, false);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged when a logger exists. It is rethrown only while the
                // main form exists and is not logging out; otherwise it is swallowed.
                if (Framework.Logger != null)
                {
                    Framework.Logger.Error(ex);
                }

                if (Framework.OpenWindowsManager != null && Framework.OpenWindowsManager.MainForm != null && !Framework.OpenWindowsManager.MainForm.LoggingOut)
                {
                    throw;
                }
            }
            }
        }

        /// <summary>
        /// Takes a message off the current list only; it stays in messages and in the sent and
        /// received lists. For priority 1 the field counter is decremented and reported with added
        /// = false.
        /// </summary>
        public void ConfirmUrgentMessage(MsgBaseMessage msg)
        {
            if (currentMessages.Contains(msg.Id))
            {
                currentMessages.Remove(msg.Id);
                if (msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1)
                {
                    urgentMsgCounter--;
                }

                if (msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                {
                    UrgentMsgCountChanged(urgentMsgCounter, msg, false);
                }
            }
        }

        #region UPDATE / ADD SMS

        /// <summary>
        /// Reads the SMS again by id. When the read succeeds and the SMS is held, it is dropped
        /// from the dictionary and from the received and sent lists, so an update removes it from
        /// the views instead of replacing it. SMSMessageUpdated receives the fresh object.
        /// </summary>
        private void UpdateSMSMessage(long smsId)
        {
            SMSMessage sms = new SMSMessage();
            sms.Id = smsId;
            sms.Read();

            if (sms.Read && smsMessages.ContainsKey(sms.Id))
            {
                smsMessages.Remove(sms.Id);

                if (SMSMessageUpdated != null)
                {
                    SMSMessageUpdated(sms);
                }

                // usuwanie z listy meldunków wchodzących
                if (receivedMessages.Contains(sms.Id))
                {
                    receivedMessages.Remove(sms.Id);
                    if (ReceivedMessageRemoved != null)
                    {
                        ReceivedMessageRemoved(sms);
                    }
                }

                // usuwanie z listy meldunków wychodzących
                if (sentMessages.Contains(sms.Id))
                {
                    sentMessages.Remove(sms.Id);
                    if (SentMessageRemoved != null)
                    {
                        SentMessageRemoved(sms);
                    }
                }

            }

        }

        /// <summary>
        /// Skips the database read when the id is already held; the overload below does the
        /// filtering.
        /// </summary>
        private void AddSMSMessage(Int64 smsId)
        {
            if (!smsMessages.ContainsKey(smsId))
            {
                SMSMessage sms = new SMSMessage();
                sms.Id = smsId;
                sms.Read();
                AddSMSMessage(sms);
            }
        }

        /// <summary>
        /// Stores the SMS only if it is new and passes the filters; its Out flag decides between
        /// the sent and received lists. Both events share one try block, so if SMSMessageAdded
        /// throws, the list event is skipped and the error is logged.
        /// </summary>
        private void AddSMSMessage(SMSMessage message)
        {
            if (!smsMessages.ContainsKey(message.Id) && CanAddMessage(message))
            {
                smsMessages.Add(message.Id, message);

                if (message.Out)
                {
                    if (!sentMessages.Contains(message.Id))
                    {
                        sentMessages.Add(message.Id);

                        try
                        {
                            if (SMSMessageAdded != null)
                            {
                                SMSMessageAdded(message);
                            }

                            if (SentMessageAdded != null)
                            {
                                SentMessageAdded(message);
                            }
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }
                    }
                }
                else
                {
                    if (!receivedMessages.Contains(message.Id))
                    {
                        receivedMessages.Add(message.Id);

                        try
                        {
                            if (SMSMessageAdded != null)
                            {
                                SMSMessageAdded(message);
                            }

                            if (ReceivedMessageAdded != null)
                            {
                                ReceivedMessageAdded(message);
                            }
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }
                    }
                }
            }
        }
        #endregion

        #region UPDATE / ADD DEVICE
        /// <summary>
        /// Mirrors UpdateSMSMessage: a successfully re-read device message that is held is removed
        /// from the dictionary and from both lists, with the fresh object sent to
        /// DeviceMessageUpdated.
        /// </summary>
        private void UpdateDeviceMessage(long deviceMessageId)
        {
            var deviceMessage = new DeviceMessage();
            deviceMessage.Id = deviceMessageId;
            deviceMessage.Read();

            if (deviceMessage.Read && deviceMessages.ContainsKey(deviceMessage.Id))
            {
                deviceMessages.Remove(deviceMessage.Id);

                if (DeviceMessageUpdated != null)
                {
                    DeviceMessageUpdated(deviceMessage);
                }

                // usuwanie z listy meldunków wchodzących
                if (receivedMessages.Contains(deviceMessage.Id))
                {
                    receivedMessages.Remove(deviceMessage.Id);
                    if (ReceivedMessageRemoved != null)
                    {
                        ReceivedMessageRemoved(deviceMessage);
                    }
                }

                // usuwanie z listy meldunków wychodzących
                if (sentMessages.Contains(deviceMessage.Id))
                {
                    sentMessages.Remove(deviceMessage.Id);
                    if (SentMessageRemoved != null)
                    {
                        SentMessageRemoved(deviceMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Avoids reading a device message again when its id is already in the dictionary.
        /// </summary>
        private void AddDeviceMessage(Int64 deviceMessageId)
        {
            if (!deviceMessages.ContainsKey(deviceMessageId))
            {
                var deviceMessage = new DeviceMessage();
                deviceMessage.Id = deviceMessageId;
                deviceMessage.Read();
                AddDeviceMessage(deviceMessage);
            }
        }

        /// <summary>
        /// Output chooses the sent list and otherwise the received list. As in the SMS case, an
        /// exception from DeviceMessageAdded also skips the list event and is only logged.
        /// </summary>
        private void AddDeviceMessage(DeviceMessage message)
        {
            if (!deviceMessages.ContainsKey(message.Id) && CanAddMessage(message))
            {
                deviceMessages.Add(message.Id, message);

                if (message.Output)
                {
                    if (!sentMessages.Contains(message.Id))
                    {
                        sentMessages.Add(message.Id);

                        try
                        {
                            if (DeviceMessageAdded != null)
                            {
                                DeviceMessageAdded(message);
                            }

                            if (SentMessageAdded != null)
                            {
                                SentMessageAdded(message);
                            }
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }
                    }
                }
                else
                {
                    if (!receivedMessages.Contains(message.Id))
                    {
                        receivedMessages.Add(message.Id);

                        try
                        {
                            if (DeviceMessageAdded != null)
                            {
                                DeviceMessageAdded(message);
                            }

                            if (ReceivedMessageAdded != null)
                            {
                                ReceivedMessageAdded(message);
                            }
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Looks up the unit in a snapshot of the list. In both branches a fresh record is fetched
        /// from the service and given the new availability, then it either replaces the old entry
        /// at the same index or is appended. A null fetch leaves the list unchanged and raises no
        /// event.
        /// </summary>
        private void SetOUAvailable(long id, bool available)
        {
            MsgAvailableAddresse addresse = null;

            foreach (MsgAvailableAddresse item in availableAddresses.ToArray())
            {
                if (item.OrganizationUnitId == id)
                {
                    addresse = item;
                    break;
                }
            }

            if (addresse == null)
            {
                MsgAvailableAddresse newAddresse = Framework.ServicesFactory.GetMessageService().GetAvailableAddresseById(id);

                if (newAddresse != null)
                {
                    newAddresse.Available = available;
                    availableAddresses.Add(newAddresse);
                    if (AddresseAvailabilityChanged != null)
                    {
                        AddresseAvailabilityChanged(newAddresse);
                    }
                }
            }
            else
            {
                MsgAvailableAddresse newAddresse = Framework.ServicesFactory.GetMessageService().GetAvailableAddresseById(id);

                if (newAddresse != null)
                {
                    newAddresse.Available = available;
                    availableAddresses[availableAddresses.IndexOf(addresse)] = newAddresse;
                    if (AddresseAvailabilityChanged != null)
                    {
                        AddresseAvailabilityChanged(newAddresse);
                    }
                }
            }            
        }

        /// <summary>
        /// Draws a 40x40 square filled with the colour, saves it as JPEG into memory and loads the
        /// result as the image. The stream is left open, since Image.FromStream needs its stream
        /// for as long as the image lives.
        /// </summary>
        private void SetUpImage(ref Image image, Color color)
        {
            MemoryStream ms = new MemoryStream();
            Bitmap bmp = new Bitmap(40, 40);
            System.Drawing.Graphics fGraphics = System.Drawing.Graphics.FromImage(bmp);
            fGraphics.FillRectangle(new SolidBrush(color), 0, 0, 40, 40);
            bmp.Save(ms, ImageFormat.Jpeg);
            image = Image.FromStream(ms);
        }

        /// <summary>
        /// Re-reads the message of a changed recipient state. For a held message it decides whether
        /// the message leaves the current list (three archiving rules) or, failing those, whether a
        /// changed ArchiveDate removes it entirely. A message not held is added first.
        /// </summary>
        private void UpdateCurrentMessageByState(MsgMessageRecipientState state)
        {
            MsgBaseMessage message = Framework.ServicesFactory.GetMessageService().GetMessageById(state.MessageRecipient.MessageId);

            if (message != null)
            {
                // Sends the change-request frame before any list work, for both held and new
                // messages.
                ProcessMeldunekChange(message);

                if (messages.ContainsKey(message.Id))
                {
                    // Only the cached object is read here; the list checks and the removal event
                    // use the fresh message.
                    MsgBaseMessage newMessage = messages[message.Id];
                    // The third branch relies on status ids being ordered, so that every status at
                    // or after Read compares greater or equal.
                    if (
                        // jeżeli meldunek wymaga potwierdzenia oraz jest wykonany , powinien znajdować się w archiwum
                        ((message.ConfirmExecution && (state.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.EXECUTED ||
                                                      state.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.CONFIRMED))
                        ||
                        // jeżeli meldunek nie wymaga potwierdzenia wykonania ale wymaga potwierdzenia odczytu, wtedy znajduje się w archiwum
                        (!message.ConfirmExecution && message.ConfirmRead &&                                                        // nie wymaga potwierdzenia wykonania ale wymaga potwierdzenia odczytu
                            (state.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.REJECTED || state.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.CONFIRMED))

                        ||
                        // jeżeli meldunek nie wymaga potwierdzenia wykonania i odczytu powinien znajdować się w archiwum
                        (!message.ConfirmExecution && !message.ConfirmRead && state.MessageStatusId >= (long)MsgMessageRecipientState.RecipientState.READ)    // jest oznaczony jako odczytany
                        )
                    )
                    {
                        // jeżeli wykonany musi zostać usunięty z listy bieżących meldunków
                        currentMessages.Remove(message.Id);
                        if (CurrentMessageRemoved != null)
                        {
                            CurrentMessageRemoved(message);
                        }

                        // The greater-than-zero guard keeps the counter from going negative, but
                        // the event below still fires for priority 1. Example: counter 1 becomes 0
                        // and is reported; a further call reports 0 again.
                        if (message.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && urgentMsgCounter > 0)
                        {
                            urgentMsgCounter--;
                        }

                        if (message.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                        {
                            UrgentMsgCountChanged(urgentMsgCounter, message, false);
                        }
                    }
                    else
                    {
                        // When no archiving rule applied but the fresh ArchiveDate differs from
                        // the cached one (for example null before, a date now), the message is
                        // removed from every list and from the dictionary.
                        if (message.ArchiveDate != newMessage.ArchiveDate)
                        {
                            RemoveMessage(newMessage);
                        }
                    }
                }
                else
                {
                    // wiadomość nie była wczytana wcześniej
                    AddMessage(message);
                    // The recursion runs at most once more: the message is now held, so the second
                    // call takes the held branch. If AddMessage stored nothing, the recursion is
                    // skipped.
                    if (messages.ContainsKey(message.Id))
                    {
                        // jeżeli zostanie dodana wróć do przetwarzania właściwej metody
                        UpdateCurrentMessageByState(state);
                    }
                }
            }
        }

        /// <summary>
        /// For the two change-request message types, sends an EWID frame with command number 2
        /// carrying the MeldunekId of the message. The cast relies on the type id matching the
        /// runtime class; other types and a missing XACC send nothing.
        /// </summary>
        private void ProcessMeldunekChange(MsgBaseMessage message)
        {
            if (Framework.XACC != null)
            {
                if (message.MessageTypeId.HasValue)
                {
                    if (message.MessageTypeId.Value == (long)MsgBaseMessage.MessageTypeEnum.EWID_REQ_CHANGE_MELDUNEK)
                    {
                        MsgSysMeldunekChangeReq updateMsg = (MsgSysMeldunekChangeReq)message;

                        XEwidData data = new XEwidData();
                        data.CommandNumber = 2;
                        data.RecordID = updateMsg.MeldunekId;
                        Framework.XACC.Send(data);
                    }
                    else if (message.MessageTypeId.Value == (long)MsgBaseMessage.MessageTypeEnum.EWID_REQ_CHANGE_MELDUNEK_REPLY)
                    {
                        MsgSysMeldunekChangeReqReply answerMsg = (MsgSysMeldunekChangeReqReply)message;
                        XEwidData data = new XEwidData();
                        data.CommandNumber = 2;
                        data.RecordID = answerMsg.MeldunekId;
                        Framework.XACC.Send(data);
                    }
                }                
            }
        }

        /// <summary>
        /// Applies a fresh copy of a held message. It sends the change-request frame, reports
        /// archiving, then works out whether the logged-in unit is still a recipient and what its
        /// top state is. Ids not held are ignored.
        /// </summary>
        private void UpdateMessage(MsgBaseMessage newMessage)
        {
            if (newMessage != null)
            {
                if (messages.ContainsKey(newMessage.Id))
                {
                    ProcessMeldunekChange(newMessage);

                    // wiadomość została zarchiwizowana
                    if (newMessage.ArchiveDate.HasValue && newMessage.ArchiveDate > new DateTime(1, 1, 1) && MessageArchived != null)
                        MessageArchived(newMessage);

                    bool containsCurrent = false;

                    // Scans every recipient for the logged-in unit; the maxState below is read
                    // only for a message addressed to this unit.
                    foreach (MsgMessageRecipient recipient in newMessage.Recipients)
                    {
                        if (recipient.RecipientOuId == Framework.LoggedUser.OUId)
                        {
                            containsCurrent = true;
                            break;
                        }
                    }

                    MsgMessageRecipientState maxState = null;

                    if (containsCurrent && newMessage != null && newMessage.MyRecipient != null)
                    {
                        maxState = newMessage.MyRecipient.MaxState;
                    }

                    // The cached object is used for the priority check and the removal event, so a
                    // priority change in the fresh copy does not affect the counter.
                    MsgBaseMessage oldMessage = messages[newMessage.Id];

                    // jeżeli meldunek nie jest przeznaczony dla tej jednostki, należy usunąć go z kolejki
                    if (
                        !containsCurrent

                        // gdy wymaga potwierdzenia wykonania, a został wykonany musi stać się archiwalny
                        || (containsCurrent && newMessage.ConfirmExecution && maxState != null && 
                        (maxState.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.CONFIRMED || maxState.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.EXECUTED))
                       
                        // gdy nie potwierdzalny, a przeczytany musi trafić do archiwalnych
                        || (containsCurrent &&  !newMessage.ConfirmExecution && maxState != null && maxState.MessageStatusId == (long)MsgMessageRecipientState.RecipientState.READ)
                        )
                    {
                        // nie intereisują nas wiadomości odczytane jeżeli nie wymagają potwierdzenia
                        // usunięcie wiadomości ze stanu nieodczytanych
                        if (currentMessages.Remove(newMessage.Id))
                        {
                            // Decrements only when the id was really in the current list, as
                            // reported by List.Remove, and never below zero.
                            if (oldMessage.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && urgentMsgCounter > 0)
                            {
                                urgentMsgCounter--;
                            }

                            if (CurrentMessageRemoved != null)
                            {
                                CurrentMessageRemoved(oldMessage);
                            }

                            // MessageArchived can fire here a second time after the earlier check,
                            // since this test only needs a non-null ArchiveDate.
                            if (newMessage.ArchiveDate != null && MessageArchived != null)
                                MessageArchived(newMessage);

                            if (oldMessage.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                            {
                                UrgentMsgCountChanged(urgentMsgCounter, newMessage, false);
                            }
                        }
                    } 

                    // zarchiwizowany meldunek do usunięcia z list
                    if (newMessage.ArchiveDate.HasValue && newMessage.ArchiveDate > new DateTime(1, 1, 1))
                    {
                        RemoveMessage(oldMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a held message out of the received, sent and current lists, raising one removal
        /// event per list it was in. Messages not in the dictionary are ignored.
        /// </summary>
        private void RemoveMessage(MsgBaseMessage msg)
        {
            if (messages.ContainsKey(msg.Id))
            {
                // usuwanie z listy meldunków wchodzących
                if (receivedMessages.Contains(msg.Id))
                {
                    receivedMessages.Remove(msg.Id);
                    if (ReceivedMessageRemoved != null)
                    {
                        ReceivedMessageRemoved(msg);
                    }
                }

                // usuwanie z listy meldunków wychodzących
                if (sentMessages.Contains(msg.Id))
                {
                    sentMessages.Remove(msg.Id);
                    if (SentMessageRemoved != null)
                    {
                        SentMessageRemoved(msg);
                    }
                }

                // Whether the message was current is recorded before removal, because the counter
                // update at the end depends on it.
                bool current = currentMessages.Contains(msg.Id);
                if (current)
                {
                    currentMessages.Remove(msg.Id);
                    if (CurrentMessageRemoved != null)
                    {
                        CurrentMessageRemoved(msg);
                    }
                }

                // Since the lists never hold duplicates, the removals above leave no reference to
                // the id, so the dictionary entry is dropped.
                if (!currentMessages.Contains(msg.Id) && !receivedMessages.Contains(msg.Id) && !sentMessages.Contains(msg.Id))
                {
                    messages.Remove(msg.Id);
                }
                // Only a priority 1 message that was current lowers the counter, and without the
                // zero guard used elsewhere.
                if (current && msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1)
                {
                    urgentMsgCounter--;
                }

                if (current && msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                {
                    UrgentMsgCountChanged(urgentMsgCounter, msg, false);
                }

            }
        }

        /// <summary>
        /// Entry point for new communicator messages. Null, already held and archived messages are
        /// ignored, and archived means an ArchiveDate other than null or DateTime.MinValue. A
        /// message that fits none of the current, received or sent rules is not stored, so a later
        /// call examines it again.
        /// </summary>
        private void AddMessage(MsgBaseMessage msg)
        {
            if (msg != null && !messages.ContainsKey(msg.Id) && (msg.ArchiveDate == null || msg.ArchiveDate == new DateTime(1,1,1)))
            {
                if (!msg.Read && !msg.Done)
                {
                    // Only unread, undone messages at most one day old trigger the change-request
                    // frame. Example: created 30 hours before the business time gives 1.25 days,
                    // so nothing is sent.
                    if ((Framework.GetBusinessTime() - msg.Created).TotalDays <= 1d)
                    {
                        ProcessMeldunekChange(msg);
                    }
                }

                // A value here means the logged-in unit is a recipient; it marks the message
                // delivered and allows the received list below.
                long? userId = msg.GetRecipientId(Framework.LoggedUser.OUId);

                if (userId.HasValue)
                {
                    // jeżeli wiadomość znajduje się w odebranych to zaznacz ją jako dostarczonej
                    Framework.ServicesFactory.GetMessageService().SetDeliveredMessage(msg);
                }

                if (msg.MessageTypeId.HasValue)
                {
                    if (msg.MessageTypeId.Value == (long)MsgBaseMessage.MessageTypeEnum.SYS_OU_CONNECTION_GAINED
                        || msg.MessageTypeId.Value == (long)MsgBaseMessage.MessageTypeEnum.SYS_OU_CONNECTION_LOST)
                    {
                        // A missing parameter keeps the message; only an explicit false drops
                        // connection gained or lost messages before any list is touched.
                        SystemParameter<bool> parameter = Framework.SystemParameters.GetParameter<bool>(SystemParameterKind.sendOuAvailableMsg);
                        // upuszczamy meldunek o tym, że został utracony kontakt z nadrzędną jednostką jeżeli określono,
                        // że nie jesteśmy zainteresowani
                        if (parameter != null && !parameter.Value)
                        {
                            return;
                        }
                    }
                }

                // The current list is tried first, so the urgent-count events from
                // AddCurrentMessage come before CurrentMessageAdded.
                if (AddCurrentMessage(msg))
                {
                    if (CurrentMessageAdded != null)
                    {
                        try
                        {
                            // The connected actions run only when CurrentMessageAdded has
                            // subscribers, and an exception in them also skips that event.
                            ExecuteConnectedActions(msg);
                            CurrentMessageAdded(msg);
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }                        
                    }                    
                }

                // Needs both a recipient id and, inside AddReceivedMessage, a non-null
                // MyRecipient.
                if (userId != null && AddReceivedMessage(msg))
                {
                    if (ReceivedMessageAdded != null)
                    {
                        try
                        {
                            ReceivedMessageAdded(msg);
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }                    
                    }
                }

                // Checked independently, so a message the unit both sent and received appears in
                // both lists.
                if (AddSentMessage(msg))
                {
                    if (SentMessageAdded != null)
                    {
                        try
                        {
                            SentMessageAdded(msg);
                        }
                        catch (Exception e)
                        {
                            Framework.Logger.Error(e);
                        }                    
                    }
                }
            }
        }

        /// <summary>
        /// For a transfer reply, loads the original transfer message and sends a BSIS frame with
        /// command number 2 for each BSIS record key, carrying the element id, its parent and a
        /// fixed type code per element kind. Kinds not listed keep the default BSISType.
        /// </summary>
        private void ExecuteConnectedActions(MsgBaseMessage msg)
        {
            if (msg is MsgSysTransferTmpReply)
            {
                var transferMesssage = Framework.ServicesFactory.GetMessageService().GetMessageById(msg.OriginalMessageId.Value) as MsgSysTransferTmp;
                foreach (var bsisItem in transferMesssage.BsisRecIds)
                {
                    try
                    {
                        // Errors for one element are shown in a message box and the loop moves on
                        // to the next key.
                        BSISElement el = BSISElement.CreateAndReadBSISElement(bsisItem.Key);

                        XBSISData xData = new XBSISData();
                        xData.CommandNumber = 2;
                        xData.RecordID = el.Id;
                        xData.ParentId = el.ParentId;

                        switch (el.Kind)
                        {
                            case BSISElementKind.Chemicals:
                                xData.BSISType = 4;
                                break;

                            case BSISElementKind.Equipment:
                                xData.BSISType = 3;
                                break;

                            case BSISElementKind.Logistic:
                                xData.BSISType = 6;
                                break;

                            case BSISElementKind.People:
                                xData.BSISType = 1;
                                break;

                            case BSISElementKind.Vehicles:
                                xData.BSISType = 2;
                                break;
                        }

                        Framework.XACC.Send(xData);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Się sypło w comm managerze " + ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// A message counts as sent when its sender unit is the logged-in unit; it is stored in the
        /// dictionary if not already there.
        /// </summary>
        private bool AddSentMessage(MsgBaseMessage msg)
        {
            if (msg.SenderOuId == Framework.LoggedUser.OUId)
            {
                if (!sentMessages.Contains(msg.Id))
                {
                    sentMessages.Add(msg.Id);

                    if (!messages.ContainsKey(msg.Id))
                    {
                        messages.Add(msg.Id, msg);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the id to the received list and stores the message. For priority 1 it raises
        /// UrgentMsgCountChanged with added = true, but it does not change the counter.
        /// </summary>
        private bool AddReceivedMessage(MsgBaseMessage msg)
        {
            if (msg != null && msg.MyRecipient != null)
            {
                if (!receivedMessages.Contains(msg.Id))
                {
                    receivedMessages.Add(msg.Id);
                    
                    if (!messages.ContainsKey(msg.Id))
                    {
                        messages.Add(msg.Id, msg);
                    }
                    if (msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                    {
                        UrgentMsgCountChanged(urgentMsgCounter, msg, true);
                    }
                    return true;
                }
            }

            return false;
        }

        private Dictionary<MsgBaseMessage, long> dispatchReqBsisId = new Dictionary<MsgBaseMessage, long>();

        /// <summary>
        /// Makes a message current when the unit's top recipient state exists and the filters pass.
        /// That happens either when execution must be confirmed and the status is neither EXECUTED
        /// nor CONFIRMED, or when the status is still below READ. Example: ConfirmExecution with
        /// status READ is current; without ConfirmExecution, READ is not.
        /// </summary>
        private bool AddCurrentMessage(MsgBaseMessage msg)
        {
            if (msg == null || msg.MyRecipient == null )
            {
                return false;
            }
            MsgMessageRecipientState maxState = msg.MyRecipient.MaxState;
            if (maxState != null && CanAddMessage(msg))
            {
                // wiadomość wymaga potweirdzenia wykonania i nie jest wykonana ani anulowana - należy ją pokazywać w liście wiadomości
                if (msg.ConfirmExecution && maxState.MessageStatusId != (long)MsgMessageRecipientState.RecipientState.EXECUTED && maxState.MessageStatusId != (long)MsgMessageRecipientState.RecipientState.CONFIRMED)
                {
                    if (!currentMessages.Contains(msg.Id))
                    {
                        currentMessages.Add(msg.Id);
                    }

                    if (!messages.ContainsKey(msg.Id))
                    {
                        messages.Add(msg.Id, msg);
                    }

                    // Each successful add of a priority 1 message raises the counter by one before
                    // it is reported.
                    if (msg.PriorityId == (long)Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_1)
                    {
                        urgentMsgCounter++;
                    }

                        if (msg.PriorityId == (long)Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                        {
                            UrgentMsgCountChanged(urgentMsgCounter, msg, true);
                        }

                    return true;
                }
                else if(maxState.MessageStatusId < (long)MsgMessageRecipientState.RecipientState.READ)
                {
                    // wiadomość nie została jeszcze odczytana
                    if (!currentMessages.Contains(msg.Id))
                    {
                        currentMessages.Add(msg.Id);
                    }

                    if (!messages.ContainsKey(msg.Id))
                    {
                        messages.Add(msg.Id, msg);
                    }

                    if (msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1)
                    {
                        urgentMsgCounter++;
                    }

                    if (msg.PriorityId == (long)MsgBaseMessage.MessagePriorityEnum.PRIORITY_1 && UrgentMsgCountChanged != null)
                    {
                        UrgentMsgCountChanged(urgentMsgCounter, msg, true);
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Routes the filter check by parent type. Null is rejected, and any parent type not listed
        /// passes.
        /// </summary>
        private bool CanAddMessage(ICommunicatorMessage msg)
        {
            if (msg != null)
            {
                switch (msg.MessageParentType)
                {
                    case MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR:
                        return CanAddCommunicatorMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.MWD:
                        return CanAddMwdMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.SYSTEM:
                        return CanAddSystemMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.SMS:
                        return CanAddSmsMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.DEVICES:
                        return CanAddDeviceMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.TERM:
                        return CanAddTermMessage(msg);
                    case MsgBaseMessage.MessageParentTypeEnum.DecisionSupportSystem:
                        return CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.DecisionSupportSystem);
                    case MsgBaseMessage.MessageParentTypeEnum.GISMessage:
                        return CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.GISMessage);
                    case MsgBaseMessage.MessageParentTypeEnum.Other:
                        return CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.Other);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// SMS messages need their button to be visible; incoming ones also need the SMS_RECEIVED
        /// filter, while outgoing ones pass.
        /// </summary>
        private bool CanAddSmsMessage(ICommunicatorMessage msg)
        {
            if (!CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.SMS))
            {
                return false;
            }

            if (msg is SMSMessage && (!(msg as SMSMessage).Out &&  !CONFIGURATION.GetFilters()[CategoryFilters.SMS_RECEIVED].Active))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same pattern as SMS: the button must be visible, and incoming device messages also need
        /// the DEVICE_RECEIVED filter.
        /// </summary>
        private bool CanAddDeviceMessage(ICommunicatorMessage msg)
        {
            if (!CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.DEVICES))
            {
                return false;
            }

            if (msg is DeviceMessage && (!(msg as DeviceMessage).Output && !CONFIGURATION.GetFilters()[CategoryFilters.DEVICE_RECEIVED].Active))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Term messages need their button to be visible; the two reminder types also need their
        /// own filters, while other or missing type ids pass.
        /// </summary>
        private bool CanAddTermMessage(ICommunicatorMessage msg)
        {
            if (!CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.TERM))
            {
                return false;
            }

            if (msg.MessageTypeId.HasValue)
            {
                if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.AGENDA_PLANNED_INCIDENT_REMINDER)
                    && !CONFIGURATION.GetFilters()[CategoryFilters.TERM_PLANNED_INCIDENTS].Active)
                {
                    return false;
                }

                if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.AGENDA_REMINDER)
                    && !CONFIGURATION.GetFilters()[CategoryFilters.TERM_REMINDERS].Active)
                {
                    return false;
                }                
            }

            return true;
        }

        /// <summary>
        /// System messages need their button to be visible; DB errors and connection gained or lost
        /// messages each need their own filter, and any other type passes.
        /// </summary>
        private bool CanAddSystemMessage(ICommunicatorMessage msg)
        {
            if (!CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.SYSTEM))
            {
                return false;
            }

            if (msg.MessageTypeId.HasValue)
            {
                if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.SYS_DB_ERROR)
                    && !CONFIGURATION.GetFilters()[CategoryFilters.SYS_DB_ERRORS].Active)
                {
                    return false;
                }

                if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.SYS_OU_CONNECTION_GAINED)
                    && !CONFIGURATION.GetFilters()[CategoryFilters.SYS_OU_CONNECTION_GAINED].Active)
                {
                    return false;
                }

                if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.SYS_OU_CONNECTION_LOST)
                    && !CONFIGURATION.GetFilters()[CategoryFilters.SYS_OU_CONNECTION_LOST].Active)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each MWD message type is tied to one filter, and the reserve types are grouped, for
        /// example add or remove under MWD_RESERVE_ADDED_REMOVED. Types that match no group pass.
        /// </summary>
        private bool CanAddMwdMessage(ICommunicatorMessage msg)
        {
            if (msg.MessageParentType == MsgBaseMessage.MessageParentTypeEnum.MWD
                && !CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.MWD))
            {
                return false;
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.MWD_FIREMAN_DEFICIENCY)    
                && !CONFIGURATION.GetFilters()[CategoryFilters.MWD_INCIDENT_FIREMAN_DEFICIENCY].Active)
            {
                return false;
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.MWD_TOO_MANY_DISPATCHES)
                && !CONFIGURATION.GetFilters()[CategoryFilters.MWD_INCIDENT_TOO_MANY_DISPATCHES].Active)
            {
                return false;
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.MWD_DISPATCH_CREW_OVERTIME)
                && !CONFIGURATION.GetFilters()[CategoryFilters.MWD_INCIDENT_FIREMAN_OVERTIME].Active)
            {
                return false;
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_ADD_RESERVE) 
                || msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_REMOVE_RESERVE)
                || msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.MWD_BSIS_RESERVE_ADD)
                || msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.MWD_BSIS_RESERVE_REMOVED))
            {
                if (!CONFIGURATION.GetFilters()[CategoryFilters.MWD_RESERVE_ADDED_REMOVED].Active)
                {
                    return false;
                }
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_EDIT_RESERVE)
                || msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_EDIT_EQ_RESERVE))
            {
                if (!CONFIGURATION.GetFilters()[CategoryFilters.MWD_RESERVE_EDITED].Active)
                {
                        return false;
                }
            }

            if (msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_WITHDRAW_RESERVE)
                || msg.MessageTypeId.Value.Equals((long)MsgBaseMessage.MessageTypeEnum.BSIS_RESTORE_RESERVE))
            {
                if (!CONFIGURATION.GetFilters()[CategoryFilters.MWD_RESERVE_WITHDRAW].Active)
                {
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Priority 1 always passes once the button is visible, and priorities 2 to 4 pass when
        /// their filter is active. Otherwise the sender relation decides: the first active filter
        /// that matches admits the message.
        /// </summary>
        private bool CanAddCommunicatorMessage(ICommunicatorMessage msg)
        {
            if (!CONFIGURATION.GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.COMMUNICATOR))
            {
                return false;
            }

            switch ((MsgBaseMessage.MessagePriorityEnum)msg.PriorityId)
            {
                case Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_1:
                {
                    return true;
                }
                case Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_2:
                {
                    if (CONFIGURATION.GetFilters()[CategoryFilters.COMM_PRIORITY_2].Active)
                    {
                        return true;
                    }
                    break;
                }
                case Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_3:
                {
                    if (CONFIGURATION.GetFilters()[CategoryFilters.COMM_PRIORITY_3].Active)
                    {
                        return true;
                    }
                    break;
                }
                case Model.Entities.Msg.MsgBaseMessage.MessagePriorityEnum.PRIORITY_4:
                {
                    if (CONFIGURATION.GetFilters()[CategoryFilters.COMM_PRIORITY_4].Active)
                    {
                        return true;
                    }
                    break;
                }
            }

            // The OU check is called with the sender first for COMM_UPPER_OU, and in the reverse
            // order below for COMM_LOWER_OU. Example: priority 3 with its filter off still passes
            // when the sender check succeeds and COMM_UPPER_OU is on.
            if (Framework.OUDictionaryFramework.CheckConnectionBetweenOUs(msg.SenderOU, Framework.LoggedUser.OU)
                && CONFIGURATION.GetFilters()[CategoryFilters.COMM_UPPER_OU].Active)
            {
                return true;
            }

            if (Framework.OUDictionaryFramework.CheckConnectionBetweenOUs(Framework.LoggedUser.OU, msg.SenderOU)
                && CONFIGURATION.GetFilters()[CategoryFilters.COMM_LOWER_OU].Active)
            {
                return true;
            }

            // Each cooperation type has its own filter; the sender must be in the logged-in unit's
            // cooperating list of that type.
            if (Framework.LoggedUser.OU.GetCooperatingUnitListByType(Model.Entities.Dictionaries.UnitsCooperationType.BSISVisibility).Contains(msg.SenderOU) 
                && CONFIGURATION.GetFilters()[CategoryFilters.COMM_FRIENDLY_OU_BSIS_VISIBILITY].Active)
            {
                return true;
            }

            if (Framework.LoggedUser.OU.GetCooperatingUnitListByType(Model.Entities.Dictionaries.UnitsCooperationType.IncidentExchange).Contains(msg.SenderOU)
                && CONFIGURATION.GetFilters()[CategoryFilters.COMM_FRIENDLY_OU_INCIDENT_EXCHANGE].Active)
            {
                return true;
            }

            if (Framework.LoggedUser.OU.GetCooperatingUnitListByType(Model.Entities.Dictionaries.UnitsCooperationType.NoticeExchange).Contains(msg.SenderOU)
                && CONFIGURATION.GetFilters()[CategoryFilters.COMM_FRIENDLY_OU_NOTICE_EXCHANGE].Active)
            {
                return true;
            }

            // Senders whose IsOUServicePSP flag is false pass under COMM_OTHER_SERVICES; a message
            // matching no rule is rejected.
            if (msg.SenderOU.IsOUServicePSP == false && CONFIGURATION.GetFilters()[CategoryFilters.COMM_OTHER_SERVICES].Active)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
