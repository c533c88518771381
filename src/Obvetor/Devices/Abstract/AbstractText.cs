using System.Xml;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Klasa abstrakcyjna do implementacji interfejsu IText
    /// </summary>
    public abstract class AbstractText : AbstractDeviceCapability, IText
    {
        #region Instance Fields

        private ITextPrintData textData;

        #endregion


        #region Events

        /// <summary>
        /// Zdarzenie informujące o zmianie danych ostatniego tekstu
        /// </summary>
        public event TextDataUpdatedEventHandler OnTextDataUpdated;

        #endregion


        #region Instance Properties

        /// <summary>
        /// Dane ostatniego tekstu
        /// </summary>
        public ITextPrintData TextData
        {
            get
            {
                return this.textData;
            }

            protected set
            {
                this.textData = value;
            }
        }

        public override Implementation.LinkedEntity LinkedEntity
        {
            get
            {
                return base.LinkedEntity;
            }
            set
            {
                // Text data belongs to the linked entity, so it is dropped when the link is
                // cleared, when there was no previous link, or when the entity Id changes;
                // relinking to the same Id keeps it.
                if (value == null || base.LinkedEntity == null || base.LinkedEntity.Id != value.Id)
                {
                    this.textData = null;
                }
                // The text data is cleared first, because the check compares against the previous
                // base.LinkedEntity.
                base.LinkedEntity = value;
            }
        }

        /// <summary>
        /// Podtyp zdolności
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get
            {
                return DeviceCapabilityKind.Text;
            }
        }

        #endregion


        #region Instance Methods

        /// <summary>
        /// Wysyłanie krótkiej wiadomości zgodnie z określeniem Priorytetu
        /// </summary>
        /// <returns> 
        /// Id elementu kolejki request (Id requesta wykonującego daną operację)
        /// </returns>
        public abstract long SendText(ITextPrintData textData);


        /// <summary>
        /// Metoda do (wymuszonego)/odświeżenia danych ostatniego tekstu
        /// </summary>
        public virtual void RefreshTextData(ITextPrintData textData)
        {
            // A null argument is ignored: the last text stays unchanged and no event is raised.
            if(textData != null)
            {
                this.textData = textData;
                // The event fires after assignment, so handlers see the new text data.
                RaiseTextDataUpdated();
            }
        }

        /// <summary>
        /// Czy podpięto zdarzenie OnTextDataUpdated
        /// </summary>
        protected bool IsTextDataUpdatedEventHandlerPresent()
        {
            return OnTextDataUpdated != null;
        }

        /// <summary>
        /// Metoda rzucająca zdarzenie OnTextDataUpdated w przypadku podpięcia
        /// </summary>
        protected virtual void RaiseTextDataUpdated()
        {
            // With no subscribers nothing is raised; the args wrap the current field value.
            if (OnTextDataUpdated != null)
            {
                OnTextDataUpdated(this, new TextDataUpdatedEventArgs(this.textData));
            }
        }


        /// <summary>
        /// Zachowanie pól obiektu Capability do obiektu 
        /// Clone wraz z kopią danych tekstu, jeśli są ustawione
        /// </summary>
        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // The copy happens only when the target's Kind is Text; any other target gets only the
            // base fields.
            if (capability.Kind == DeviceCapabilityKind.Text)
            {
                // Text data is cloned, so the copy never shares the instance; a null source leaves
                // the target as it was.
                if (this.textData != null)
                    (capability as AbstractText).textData = (ITextPrintData)this.textData.Clone();
            }

        }


        #endregion


        #region Class Methods

        /// <summary>
        /// Text adds no configuration of its own, so loading and filling do nothing.
        /// </summary>
        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
        }

        #endregion
    }
}
