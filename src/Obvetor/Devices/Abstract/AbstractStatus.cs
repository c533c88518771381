/*
 * Keeps the latest status snapshot of a device capability and tells subscribers when a new one
 * arrives. RefreshStatusData stores a non-null snapshot and then raises OnStatusUpdated with it,
 * while the protected StatusData setter stores a snapshot without raising the event. Linking a
 * different entity discards the snapshot, and cloning gives the copy its own Clone() of it. Kind
 * is fixed to Status, and the extra XML config hooks do nothing.
 */
using System.Xml;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Klasa abstrakcyjna do implementacji interfejsu IStatus
    /// </summary>
    public abstract class AbstractStatus : AbstractDeviceCapability, IStatus
    {
        #region Instance Fields

        /// <summary>
        /// Null until a snapshot is stored, and set back to null by the LinkedEntity setter.
        /// </summary>
        private IStatusData statusData;

        #endregion


        #region Events

        /// <summary>
        /// Zdarzenie informujące  o zmianie StatusData
        /// </summary>
        public event StatusUpdatedEventHandler OnStatusUpdated;

        #endregion


        #region Instance Properties
        /// <summary>
        /// Dane określające status
        /// </summary>
        public IStatusData StatusData
        {
            get
            {
                return this.statusData;
            }

            protected set
            {
                this.statusData = value;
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
                // Cleared when the new value is null, when nothing was linked before, or when the
                // Ids differ: relinking Id 5 to another object with Id 5 keeps the snapshot, while
                // relinking 5 to 7 drops it.
                if (value == null || base.LinkedEntity == null || base.LinkedEntity.Id != value.Id)
                {
                    this.statusData = null;
                }
                // Assigned after the check because the check reads the previous base value.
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
                return DeviceCapabilityKind.Status;
            }
        }



        #endregion


        #region Instance Methods

        /// <summary>
        /// Metoda do (wymuszonego)/odświeżenia danych statusu
        /// </summary>
        public virtual void RefreshStatusData(IStatusData statusData)
        {
            // A null argument is ignored: the old snapshot stays and no event fires.
            if(statusData != null)
            {
                this.statusData = statusData;
                RaiseStatusUpdated();
            }
        }

        /// <summary>
        /// Czy podpięto zdarzenie OnStatusUpdated
        /// </summary>
        protected bool IsOnStatusUpdatedEventHandlerPresent()
        {
            return OnStatusUpdated != null;
        }

        /// <summary>
        /// Metoda rzucająca zdarzenie OnStatusUpdated w przypadku podpięcia
        /// </summary>
        protected virtual void RaiseStatusUpdated()
        {
            // With no subscribers, raising the event does nothing.
            if (OnStatusUpdated != null)
            {
                OnStatusUpdated(this, new StatusUpdatedEventArgs(this.statusData));
            }
        }


        /// <summary>
        /// Zachowanie pól obiektu Capability do obiektu 
        /// Clone wraz z kopią danych statusu, jeśli są ustawione
        /// </summary>
        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // Only Status capabilities receive the snapshot, and the cast below relies on that
            // Kind.
            if (capability.Kind == DeviceCapabilityKind.Status)
            {
                if (this.statusData != null)
                    (capability as AbstractStatus).statusData = (IStatusData)this.statusData.Clone();
            }

        }


        #endregion


        #region Class Methods

        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
        }

        #endregion
    }
}
