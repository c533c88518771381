/*
 * Holds five boolean switches for sending incident cards to devices: automatic sending, a Navi
 * variant and three coordinate options. Callers set and read them directly, and the class itself
 * neither persists nor validates them.
 */
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Options that control what is sent to devices, kept in memory without change tracking. Every
    /// option is off by default.
    /// </summary>
    public class DevicesConfiguration
    {
        private bool autoSendIncidentCard;
        private bool autoSendIncidentCardNavi;
        private bool sendIncidentCardCoords;
        private bool sendIncidentCardExternalCoords;
        private bool sendIncidentCardCoordsOnlyTeryt;

        /// <summary>
        /// The explicit false assignments equal the default value of bool, so they only spell out
        /// the starting state, and removing them would not change behaviour.
        /// </summary>
        public DevicesConfiguration()
        {
            this.autoSendIncidentCard = false;
            this.autoSendIncidentCardNavi = false;
            this.sendIncidentCardCoords = false;
            // Each flag is set separately; no flag changes any other.
            this.sendIncidentCardCoordsOnlyTeryt = false;            
            this.sendIncidentCardExternalCoords = false;
        }



        public bool AutoSendIncidentCard
        {
            get
            {
                return this.autoSendIncidentCard;
            }
            // Setters assign without SetChanged or any event, so readers see a new value only when
            // they next read the property.
            set
            {
                this.autoSendIncidentCard = value;
            }
        }

        public bool AutoSendIncidentCardNavi
        {
            get
            {
                return this.autoSendIncidentCardNavi;
            }
            set
            {
                this.autoSendIncidentCardNavi = value;
            }
        }

        public bool SendIncidentCardCoords
        {
            get
            {
                return this.sendIncidentCardCoords;
            }
            set
            {
                this.sendIncidentCardCoords = value;
            }
        }

        /// <summary>
        /// The setters accept all 32 combinations of the five flags, for example this one true
        /// while SendIncidentCardCoords is false, and any dependency between flags is left to the
        /// code that reads them.
        /// </summary>
        public bool SendIncidentCardCoordsOnlyTeryt
        {
            get
            {
                return this.sendIncidentCardCoordsOnlyTeryt;
            }
            set
            {
                this.sendIncidentCardCoordsOnlyTeryt = value;
            }
        }

        public bool SendIncidentCardExternalCoords
        {
            get
            {
                return this.sendIncidentCardExternalCoords;
            }
            set
            {
                this.sendIncidentCardExternalCoords = value;
            }
        }
    }
}
