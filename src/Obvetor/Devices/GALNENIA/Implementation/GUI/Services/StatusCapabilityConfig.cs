using System;

using DevExpress.XtraEditors;

using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
 

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Services
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Implementacja interfefejsu przeznaczonego dla edycji parametrów operacji statusowej
    /// </summary>
    public partial class StatusCapabilityConfig : XtraUserControl, ICapabilityConfig
    {
        #region Pola prywatne

        /// <summary>
        /// Pole przechowuje parametry wykonywania operacji statusów.
        /// </summary>
        private AbstractStatus statusCapabilities = null;
        #endregion

        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public StatusCapabilityConfig()
        {
            // All editing of name and description is delegated to the embedded common control;
            // this panel adds only the status-type check.
            InitializeComponent();
        }
 
        #region Implementacja interfejsu ICapabilityConfig

        /// <summary>
        /// Zdarzenie zgłaszane przy zmianie nazwy operacji
        /// </summary>
        public event EventHandler CapabilityNameChanged;

        /// <summary>
        /// Pobranie nazwy operacji
        /// </summary>
        public string CapabilityName
        {
            get
            {
                return commonCapabilities.CapabilityName;
            }
        }

        /// <summary>
        /// Pobranie opisu operacji
        /// </summary>
        public string CapabilityDescription
        {
            get
            {
                return commonCapabilities.CapabilityDescription;
            }
        }

        /// <summary>
        /// Rodzaj operacji
        /// </summary>
        public DeviceCapabilityKind Kind
        {
            get
            {
                return DeviceCapabilityKind.Status;
            }
        }
        
        /// <summary>
        /// Pobranie referencji operacji będącej aktualnym tematem edycji
        /// </summary>
        public AbstractDeviceCapability DeviceCapability
        {
            get
            {
                return statusCapabilities;
            }
        }

        /// <summary>
        /// Załadowanie aktualnej operacji do edycji 
        /// </summary>
        /// <param name="capability">Operacja będąca aktualnym przedmiotem edycji</param>
        public void LoadCapability(AbstractDeviceCapability capability)
        {
            if (capability is AbstractStatus)
            {
                // The reference is kept, not copied, so UpdateCapability later writes straight
                // into the object given here.
                statusCapabilities = capability as AbstractStatus;
                // Załadowanie uprawnień deklarowanych przez operację
                commonCapabilities.LoadCapability(statusCapabilities);
            }
            else
            {
                // Any capability that is not an AbstractStatus is rejected before anything is
                // loaded, so a wrong kind never overwrites the previous state.
                throw new ArgumentException("Przekazana konfiguracja nie dotyczy operacji statusów!");
            }
        }

        /// <summary>
        /// Zweryfikowanie poprawności parametrów operacji deklarowanych w formie przez użytkownika
        /// </summary>
        /// <returns></returns>
        public bool ValidateCapability()
        {
            // Validation is entirely the common control's; a status capability has no extra rules
            // here.
            return commonCapabilities.ValidateCapability();
        }

        /// <summary>
        /// Zaktualizowanie pól klasy implementującej wymaganymi wartościami na podstawie danych pozyskanych od użytkownika
        /// (zmiana nazwy, opisu czy parametrów działania)
        /// </summary>
        public void UpdateCapability()
        {
            // LoadCapability must succeed first; before that the field is null and these
            // assignments throw NullReferenceException.
            statusCapabilities.Name = CapabilityName;
            statusCapabilities.Description = CapabilityDescription; 
        }
        #endregion
        #region Zdarzenia 

        /// <summary>
        /// Obsługa zdarzenia związanego z zmianą nazwy operacji
        /// (przekazanie do nadrzędnego okna)
        /// </summary>
        /// <param name="sender">Obiekt wywołujący obsługę zdarzenia (dowolny)</param>
        /// <param name="e">Argument zdarzenia</param>
        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            // The event is re-raised with this panel as sender, so the parent window sees the
            // panel, not the inner control.
            if (CapabilityNameChanged != null)
            {
                // Przekaż informację o zmianie nazwy operacji 
                CapabilityNameChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
