/*
 * Holds the communicator settings: priority colours as separate ARGB bytes, a sound type and path
 * per priority, alert display flags, a time amount and unit, chosen unit ids, message-type button
 * states and category filters. GetButtonSettings and GetFilters lazily replace a null or empty
 * list with defaults built from the enums. GetFilters also caches a dictionary of the same filter
 * items, and that cache stays in use until ResetFilters clears it. ButtonState works out its
 * visibility from role permissions. CategoryFilterItem takes its caption, order, category and
 * enabled state from the three CommConfInternalObjects attributes placed on each CategoryFilters
 * member.
 */
using System;
using System.Collections.Generic;
#pragma warning disable
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class CommunicatorConfiguration : ICustomStateObject
    {
        /// <summary>
        /// Each priority colour is stored as four bytes that default to the components of a named
        /// colour. GetPriority1Color to GetPriority4Color rebuild Color values from the urgent,
        /// medium, normal and low sets in that order.
        /// </summary>
        byte urgentPriorityColorR = System.Drawing.Color.Pink.R;
        byte urgentPriorityColorG = System.Drawing.Color.Pink.G;
        byte urgentPriorityColorB = System.Drawing.Color.Pink.B;
        byte urgentPriorityColorA = System.Drawing.Color.Pink.A;

        byte mediumPriorityColorR = System.Drawing.Color.Yellow.R;
        byte mediumPriorityColorG = System.Drawing.Color.Yellow.G;
        byte mediumPriorityColorB = System.Drawing.Color.Yellow.B;
        byte mediumPriorityColorA = System.Drawing.Color.Yellow.A;

        byte normalPriorityColorR = System.Drawing.Color.LightGreen.R;
        byte normalPriorityColorG = System.Drawing.Color.LightGreen.G;
        byte normalPriorityColorB = System.Drawing.Color.LightGreen.B;
        byte normalPriorityColorA = System.Drawing.Color.LightGreen.A;

        byte lowPriorityColorR = System.Drawing.Color.LightBlue.R;
        byte lowPriorityColorG = System.Drawing.Color.LightBlue.G;
        byte lowPriorityColorB = System.Drawing.Color.LightBlue.B;
        byte lowPriorityColorA = System.Drawing.Color.LightBlue.A;

        private bool showAlertPriority2 = false;
        public bool ShowAlertPriority2
        {
            get { return showAlertPriority2; }
            set { showAlertPriority2 = value; }
        }
        private bool showAlertPriority3 = false;
        public bool ShowAlertPriority3
        {
            get { return showAlertPriority3; }
            set { showAlertPriority3 = value; }
        }
        private bool showAlertPriority4 = false;
        public bool ShowAlertPriority4
        {
            get { return showAlertPriority4; }
            set { showAlertPriority4 = value; }
        }

        private bool hideAlerts = false;

        public bool HideAlerts
        {
            get { return hideAlerts; }
            set { hideAlerts = value; }
        }

        /// <summary>
        /// Defaults: amount 1 with unit MINUTES.
        /// </summary>
        private int timeAmount = 1;
        public int TimeAmount
        {
            get { return timeAmount; }
            set { timeAmount = value; }
        }

        private TimeUnits timeUnit = TimeUnits.MINUTES;
        public TimeUnits TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }

        /// <summary>
        /// Backed by long, with members valued 0, 1 and 2 in declaration order.
        /// </summary>
        public enum TimeUnits : long
        {
            SECONDS,
            MINUTES,
            HOURS
        }

        public enum SoundType
        {
            NoSound,
            SystemSpeaker,
            File
        }

        /// <summary>
        /// Stays empty until GetButtonSettings fills it or a list is assigned; the setter accepts
        /// null, which GetButtonSettings treats like an empty list.
        /// </summary>
        List<ButtonState> buttonSettings = new List<ButtonState>();
        public List<ButtonState> ButtonSettings
        {
            get { return buttonSettings; }
            set { buttonSettings = value; }
        }

        private bool hideAlertsAfterOverflow;

        public bool HideAlertsAfterOverflow
        {
            get { return hideAlertsAfterOverflow; }
            set { hideAlertsAfterOverflow = value; }
        }

        private bool showOnlyLoggedUserMessages;

        public bool ShowOnlyLoggedUserMessages
        {
            get { return showOnlyLoggedUserMessages; }
            set { showOnlyLoggedUserMessages = value; }
        }

        /// <summary>
        /// Exposed as ChosenUnits; the setter swaps the whole list, so a caller holding the old
        /// reference no longer sees changes made through the property.
        /// </summary>
        List<Int64> chosenOrganizationUnits = new List<Int64>();

        public List<Int64> ChosenUnits
        {
            get { return chosenOrganizationUnits; }
            set { chosenOrganizationUnits = value; }
        }

        /// <summary>
        /// GetFilters fills this with one active item per CategoryFilters member when it is null or
        /// empty, and the cached dictionary holds these same item objects.
        /// </summary>
        List<CategoryFilterItem> filters = new List<CategoryFilterItem>();

        public List<CategoryFilterItem> Filters
        {
            get { return filters; }
            set { filters = value; }
        }

        /// <summary>
        /// Every priority starts with NoSound and an empty path.
        /// </summary>
        private SoundType soundTypePriority1 = SoundType.NoSound;
        private SoundType soundTypePriority2 = SoundType.NoSound;
        private SoundType soundTypePriority3 = SoundType.NoSound;
        private SoundType soundTypePriority4 = SoundType.NoSound;

        private string soundPathPriority1 = String.Empty;
        private string soundPathPriority2 = String.Empty;
        private string soundPathPriority3 = String.Empty;
        private string soundPathPriority4 = String.Empty;


        public SoundType SoundTypePriority1
        {
            get { return soundTypePriority1; }
            set { soundTypePriority1 = value; }
        }

        public SoundType SoundTypePriority2
        {
            get { return soundTypePriority2; }
            set { soundTypePriority2 = value; }
        }

        public SoundType SoundTypePriority3
        {
            get { return soundTypePriority3; }
            set { soundTypePriority3 = value; }
        }

        public SoundType SoundTypePriority4
        {
            get { return soundTypePriority4; }
            set { soundTypePriority4 = value; }
        }

        public string SoundPathPriority1
        {
            get { return soundPathPriority1; }
            set { soundPathPriority1 = value; }
        }

        public string SoundPathPriority2
        {
            get { return soundPathPriority2; }
            set { soundPathPriority2 = value; }
        }

        public string SoundPathPriority3
        {
            get { return soundPathPriority3; }
            set { soundPathPriority3 = value; }
        }

        public string SoundPathPriority4
        {
            get { return soundPathPriority4; }
            set { soundPathPriority4 = value; }
        }

        public byte UrgentPriorityColorR
        {
            get { return urgentPriorityColorR; }
            set { urgentPriorityColorR = value; }
        }

        public byte UrgentPriorityColorG
        {
            get { return urgentPriorityColorG; }
            set { urgentPriorityColorG = value; }
        }

        public byte UrgentPriorityColorB
        {
            get { return urgentPriorityColorB; }
            set { urgentPriorityColorB = value; }
        }

        public byte UrgentPriorityColorA
        {
            get { return urgentPriorityColorA; }
            set { urgentPriorityColorA = value; }
        }

        public byte MediumPriorityColorR
        {
            get { return mediumPriorityColorR; }
            set { mediumPriorityColorR = value; }
        }

        public byte MediumPriorityColorG
        {
            get { return mediumPriorityColorG; }
            set { mediumPriorityColorG = value; }
        }

        public byte MediumPriorityColorB
        {
            get { return mediumPriorityColorB; }
            set { mediumPriorityColorB = value; }
        }

        public byte MediumPriorityColorA
        {
            get { return mediumPriorityColorA; }
            set { mediumPriorityColorA = value; }
        }

        public byte NormalPriorityColorR
        {
            get { return normalPriorityColorR; }
            set { normalPriorityColorR = value; }
        }

        public byte NormalPriorityColorG
        {
            get { return normalPriorityColorG; }
            set { normalPriorityColorG = value; }
        }

        public byte NormalPriorityColorB
        {
            get { return normalPriorityColorB; }
            set { normalPriorityColorB = value; }
        }

        public byte NormalPriorityColorA
        {
            get { return normalPriorityColorA; }
            set { normalPriorityColorA = value; }
        }

        public byte LowPriorityColorR
        {
            get { return lowPriorityColorR; }
            set { lowPriorityColorR = value; }
        }

        public byte LowPriorityColorG
        {
            get { return lowPriorityColorG; }
            set { lowPriorityColorG = value; }
        }

        public byte LowPriorityColorB
        {
            get { return lowPriorityColorB; }
            set { lowPriorityColorB = value; }
        }

        public byte LowPriorityColorA
        {
            get { return lowPriorityColorA; }
            set { lowPriorityColorA = value; }
        }

        /// <summary>
        /// Color.FromArgb takes alpha first, then red, green and blue; with the default bytes this
        /// gives the ARGB value of Pink.
        /// </summary>
        public System.Drawing.Color GetPriority1Color()
        {
            return System.Drawing.Color.FromArgb(urgentPriorityColorA, urgentPriorityColorR, urgentPriorityColorG, urgentPriorityColorB);
        }

        public System.Drawing.Color GetPriority2Color()
        {
            return System.Drawing.Color.FromArgb(mediumPriorityColorA, mediumPriorityColorR, mediumPriorityColorG, mediumPriorityColorB);
        }

        public System.Drawing.Color GetPriority3Color()
        {
            return System.Drawing.Color.FromArgb(normalPriorityColorA, normalPriorityColorR, normalPriorityColorG, normalPriorityColorB);
        }

        public System.Drawing.Color GetPriority4Color()
        {
            return System.Drawing.Color.FromArgb(lowPriorityColorA, lowPriorityColorR, lowPriorityColorG, lowPriorityColorB);
        }

        /// <summary>
        /// Returns the stored list, first replacing a null or empty one with one ButtonState per
        /// MessageParentTypeEnum value in Enum.GetValues order, none of them pressed. For example,
        /// an enum of three values yields orders 0, 1 and 2, all with Pressed false. The filled
        /// list is kept, so later calls return the same instance.
        /// </summary>
        public List<ButtonState> GetButtonSettings()
        {
            if (ButtonSettings == null || ButtonSettings.Count == 0)
            {
                buttonSettings = new List<ButtonState>();
                int order = 0;
                foreach(Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum type in Enum.GetValues(typeof(Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum)))
                {
                    buttonSettings.Add(new ButtonState((Int64)type, order++, false));
                }
            }

            return buttonSettings;
        }

        /// <summary>
        /// Builds a fresh list on every call and leaves ButtonSettings untouched; the ids and
        /// orders match what GetButtonSettings creates, but the order-0 button is pressed.
        /// </summary>
        public List<ButtonState> GetDefaultButtonSettings()
        {
            List<ButtonState> defaultButtons = new List<ButtonState>();
            int order = 0;
            foreach (Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum type in Enum.GetValues(typeof(Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum)))
            {
                // order == 0 holds only on the first pass, because order is incremented after the
                // Add.
                defaultButtons.Add(new ButtonState((Int64)type, order, order == 0));
                order++;
            }

            return defaultButtons;
        }

        /// <summary>
        /// Cache built by GetFilters and reused until ResetFilters sets it back to null, so
        /// assigning a new Filters list alone does not change what GetFilters returns.
        /// </summary>
        Dictionary<CommConfInternalObjects.CategoryFilters, CategoryFilterItem> catFiltersDict = null;

        /// <summary>
        /// Fills default filters if needed, then builds the dictionary once, keyed by each item's
        /// Filter. Keys must be unique, so a list holding two items with the same Filter makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<CommConfInternalObjects.CategoryFilters, CategoryFilterItem> GetFilters()
        {
            if (this.Filters == null || this.Filters.Count == 0)
            {

                filters = new List<CategoryFilterItem>();
                // Each member of CategoryFilters gets one item, and every item starts active.
                foreach (CommConfInternalObjects.CategoryFilters filter in Enum.GetValues(typeof(CommConfInternalObjects.CategoryFilters)))
                {
                    filters.Add(new CategoryFilterItem(filter, true));
                }
            }

            if (catFiltersDict == null)
            {
                catFiltersDict = new Dictionary<CommConfInternalObjects.CategoryFilters, CategoryFilterItem>();
                foreach (CategoryFilterItem item in filters)
                {
                    catFiltersDict.Add(item.Filter, item);
                }
            }

            return catFiltersDict;
        }

        /// <summary>
        /// Searches GetButtonSettings, which fills defaults first if needed, for the first state
        /// whose Id equals the type's Int64 value and returns its permission-based Visible. Returns
        /// false when no state matches.
        /// </summary>
        public bool GetButtonVisiblility(Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum type)
        {
            foreach (ButtonState state in GetButtonSettings())
            {
                if (state.Id == (Int64)type)
                    return state.Visible;
            }

            return false;
        }

        /// <summary>
        /// Sets Active on every item in the list with the given filter, duplicates included. The
        /// dictionary from GetFilters holds the same objects, so it shows the change. On an empty
        /// list nothing changes.
        /// </summary>
        public void SetFilterActive(CommConfInternalObjects.CategoryFilters filter, bool active)
        {
            foreach (CategoryFilterItem item in filters)
            {
                if (item.Filter == filter)
                {
                    item.Active = active;
                }
            }
        }

        /// <summary>
        /// Drops only the cached dictionary; the next GetFilters call rebuilds it from the current
        /// Filters list.
        /// </summary>
        public void ResetFilters()
        {
            catFiltersDict = null;
        }

        /// <summary>
        /// One message-type button: Id holds a MessageParentTypeEnum value as long, Order holds its
        /// position and Pressed holds a flag. The public parameterless constructor and read/write
        /// properties are what XmlSerializer needs to create and fill instances.
        /// </summary>
        public class ButtonState
        {
            public ButtonState() { }

            public ButtonState(long id, int order, bool pressed)
            {
                this.id = id;
                this.order = order;
                this.pressed = pressed;
            }

            long id;

            public long Id
            {
                get { return id; }
                set { id = value; }
            }
            int order;

            public int Order
            {
                get { return order; }
                set { order = value; }
            }
            bool pressed;

            public bool Pressed
            {
                get { return pressed; }
                set { pressed = value; }
            }
            /// <summary>
            /// Not serialized. It is computed on every read by asking RolesManager about the
            /// permission tied to the id, so it follows the current permissions rather than stored
            /// data.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public bool Visible
            {
                get
                {
                    switch (id)
                    {
                        // ALERT and ALERT_FOR_UNIT check the same permission.
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.ALERT:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_ALARMY_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.COMMAND:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_ROZKAZY_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.MOVEMENT_BACK_FROM_SERVICE:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_POWROTY_SL_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        // MESSAGE is visible when any one of three permissions is Allowed.
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.MESSAGE:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_WIADOMOSCI_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed
                                || Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_WIADOMOSCI_JNOSCI_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed
                                || Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_WIADOMOSCI_WLASNE_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.IN_SERVICE:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_WYJAZDY_SL_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.REPORT:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_RAPORTY_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.ALERT_FOR_UNIT:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_ALARMY_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.NOTIFICATION:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_POWIADOMIENIA_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        case (Int64)Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum.TASK:
                            return Framework.RolesManager.CheckPermission(Model.Entities.Roles.Permission.WYS_SILNIK_ZADANIA_RYSOWANIE) == Model.Entities.Roles.PermissionCheckResult.Allowed;
                        // Any id without a case here is always visible.
                        default:
                            return true;
                    }
                }
            }
        }

        /// <summary>
        /// Reports the fixed kind COMMUNICATOR_CONFIG for this state object.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.COMMUNICATOR_CONFIG;
        }

        /// <summary>
        /// Pairs a CategoryFilters member with an active flag. The caption, order, category and
        /// enabled state are not stored; they are read from attributes on that enum member on each
        /// call.
        /// </summary>
        public class CategoryFilterItem
        {
            public CategoryFilterItem() { }

            public CategoryFilterItem(CommConfInternalObjects.CategoryFilters filter, bool active)
            {
                this.filter = filter;
                this.active = active;
            }
            CommConfInternalObjects.CategoryFilters filter;

            public CommConfInternalObjects.CategoryFilters Filter
            {
                get { return filter; }
                set { filter = value; }
            }
            bool active;

            /// <summary>
            /// When the member's CommunicatorFilterEnabled attribute says false, the getter returns
            /// true whatever was stored, so a disabled filter never reads inactive; the setter
            /// still stores the value.
            /// </summary>
            public bool Active
            {
                get {

                    if (!GetEnabled())
                    {
                        return true;
                    }
                    return active; }
                set { active = value; }
            }

            /// <summary>
            /// Finds the enum member by name and takes the first CommunicatorFilterCategory on it.
            /// The filter must be a named member, otherwise ToString gives a number, GetMember
            /// returns an empty array and the index throws. The member must also carry the
            /// attribute, or [0] throws IndexOutOfRangeException.
            /// </summary>
            public Model.Entities.Msg.MsgBaseMessage.MessageParentTypeEnum GetCategory()
            {
                var memInfo = typeof(CommConfInternalObjects.CategoryFilters).GetMember(filter.ToString());
                var attribute = (CommConfInternalObjects.CommunicatorFilterCategory)memInfo[0].GetCustomAttributes(typeof(CommConfInternalObjects.CommunicatorFilterCategory), false)[0];
                return attribute.Category;
            }

            /// <summary>
            /// Uses the same lookup with CommunicatorFilterCaption, so the member must carry that
            /// attribute.
            /// </summary>
            public string GetCaption()
            {
                var memInfo = typeof(CommConfInternalObjects.CategoryFilters).GetMember(filter.ToString());
                var attribute = (CommConfInternalObjects.CommunicatorFilterCaption)memInfo[0].GetCustomAttributes(typeof(CommConfInternalObjects.CommunicatorFilterCaption), false)[0];
                return attribute.Caption;
            }

            /// <summary>
            /// Reads Order from the caption attribute; the result is Int32.MaxValue when the
            /// attribute was built without an order.
            /// </summary>
            public int GetOrder()
            {
                var memInfo = typeof(CommConfInternalObjects.CategoryFilters).GetMember(filter.ToString());
                var attribute = (CommConfInternalObjects.CommunicatorFilterCaption)memInfo[0].GetCustomAttributes(typeof(CommConfInternalObjects.CommunicatorFilterCaption), false)[0];
                return attribute.Order;
            }

            /// <summary>
            /// Needs a CommunicatorFilterEnabled attribute on the member. Active calls this on
            /// every read, so a missing attribute makes Active throw as well.
            /// </summary>
            public bool GetEnabled()
            {
                var memInfo = typeof(CommConfInternalObjects.CategoryFilters).GetMember(filter.ToString());
                var attribute = (CommConfInternalObjects.CommunicatorFilterEnabled)memInfo[0].GetCustomAttributes(typeof(CommConfInternalObjects.CommunicatorFilterEnabled), false)[0];
                return attribute.Enabled;
            }
        }
    }
}
