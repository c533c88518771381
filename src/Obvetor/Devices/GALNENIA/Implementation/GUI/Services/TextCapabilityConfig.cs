using System;

using DevExpress.XtraEditors;

using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Services
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Implementacja interfejsu ICapabilityConfig
    /// umożliwiającego konfigurację parametrów operacji
    /// obsługi komunikatów tekstowych
    /// </summary>
    public partial class TextCapabilityConfig : XtraUserControl, ICapabilityConfig
    {

        #region Pola prywatne
        /// <summary>
        /// Pole przechowuje parametry wykonywania operacji przesyłania komunikatów tekstowych.
        /// </summary>
        private AbstractText txtCapabilities = null;
        #endregion

        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public TextCapabilityConfig()
        {
            // All editing of name and description is delegated to the embedded common control;
            // this panel adds only the text-type check.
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
                return DeviceCapabilityKind.Text;
            }
        }

        /// <summary>
        /// Pobranie referencji operacji będącej aktualnym tematem edycji
        /// </summary>
        public AbstractDeviceCapability DeviceCapability
        {
            get
            {
                return txtCapabilities;
            }
        }

        /// <summary>
        /// Załadowanie aktualnej operacji do edycji 
        /// </summary>
        /// <param name="capability">Operacja będąca aktualnym przedmiotem edycji</param>
        public void LoadCapability(AbstractDeviceCapability capability)
        {
            if (capability is AbstractText)
            {
                // The reference is kept, not copied, so UpdateCapability later writes straight
                // into the object given here.
                txtCapabilities = capability as AbstractText;
                // Załadowanie uprawnień deklarowanych przez operację
                commonCapabilities.LoadCapability(txtCapabilities);
            }
            else
            {
                // Any capability that is not an AbstractText is rejected before anything is
                // loaded, so a wrong kind never overwrites the previous state.
                throw new ArgumentException("Przekazana konfiguracja nie dotyczy komunikatów tekstowych!");
            }
        }

        /// <summary>
        /// Zweryfikowanie poprawności parametrów operacji deklarowanych w formie przez użytkownika
        /// </summary>
        /// <returns></returns>
        public bool ValidateCapability()
        {
            // Validation is entirely the common control's; a text-message capability has no extra
            // rules here.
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
            txtCapabilities.Name = CapabilityName;
            txtCapabilities.Description = CapabilityDescription;
        }

        #endregion

        #region Obsługa zdarzeń 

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
