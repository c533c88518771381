/*
 * Holds SMS settings, tagged SMS_CONFIGURATION: a receiver count starting at 12 and an optional
 * custom signature, which starts turned off and empty.
 */
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class SmsConfigCustomStateObject : ICustomStateObject
    {
        private int lastUsedReceivers;
        private bool useCustomSignature;
        private string customSignature;

        public SmsConfigCustomStateObject()
        {
            this.lastUsedReceivers = 12; //potrzebne max. 10 odbiorców + 2 na zapas
            this.useCustomSignature = false;
            this.customSignature = string.Empty;
        }

        /// <summary>
        /// The setter accepts any int, so 12 is only the initial value.
        /// </summary>
        public int LastUsedReceivers
        {
            get { return this.lastUsedReceivers; }
            set { this.lastUsedReceivers = value; }
        }

        /// <summary>
        /// UseCustomSignature and CustomSignature are independent; setting one does not change the
        /// other.
        /// </summary>
        public bool UseCustomSignature
        {
            get { return this.useCustomSignature; }
            set { this.useCustomSignature = value; }
        }

        public string CustomSignature
        {
            get { return this.customSignature; }
            set { this.customSignature = value; }
        }

        #region ICustomStateObject Members

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.SMS_CONFIGURATION;
        }

        #endregion
    }
}
