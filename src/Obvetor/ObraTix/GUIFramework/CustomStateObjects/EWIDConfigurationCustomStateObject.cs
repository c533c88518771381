/*
 * Keeps two 40-character field-selection strings, one for preview and one for print. Each getter
 * repairs its value on read: a null, empty or wrong-length string is replaced by forty '1'
 * characters, and the replacement is written back to the field.
 */
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class EWIDConfigurationCustomStateObject : ICustomStateObject
    {
        private string previewFieldsConfig;

        public string PreviewFieldsConfig
        {
            get
            {
                // The value is replaced, not padded: a 39-character value also becomes forty '1'
                // characters. The setter accepts any value, so this check on read is the only
                // place the length is enforced.
                if (string.IsNullOrEmpty(this.previewFieldsConfig) || (this.previewFieldsConfig.Length != 40))
                {
                    this.previewFieldsConfig = string.Empty.PadRight(40, '1');
                }
                return this.previewFieldsConfig;
            }
            set { this.previewFieldsConfig = value; }
        }

        private string printFieldsConfig;

        public string PrintFieldsConfig
        {
            get 
            {
                if (string.IsNullOrEmpty(this.printFieldsConfig) || (this.printFieldsConfig.Length != 40))
                {
                    this.printFieldsConfig = string.Empty.PadRight(40, '1');
                }
                return this.printFieldsConfig; 
            }
            set { this.printFieldsConfig = value; }
        }

        #region ICustomStateObject Members

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.EWID_CONFIGURATION;
        }

        #endregion
    }
}
