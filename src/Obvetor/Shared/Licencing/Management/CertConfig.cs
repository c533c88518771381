namespace Obvetor.Shared.Licencing.Management
{
    ///<summary>
    ///Obiekt z parametrami konfiguracji certyfikatów
    ///</summary>
    public class CertConfig
    {
        ///<summary>
        ///Ścieżka do pliku certyfikatu
        ///</summary>
        public string CfgFilePath
        {
            // Reads and writes the shared LicSettings instance, so every CertConfig object sees
            // the same values.
            get
            {
                return LicSettings.Instance.CertConfigFile;
            }
            set
            {
                LicSettings.Instance.CertConfigFile = value;
            }
        }

        ///<summary>
        ///Tablica z parametrami konfiguracji
        ///</summary>
        public HashtableSerializable Params
        {
            // This is the live settings table, so changes show up at once in every config object.
            get
            {
                return LicSettings.Instance.Settings;
            }
        }

        ///<summary>
        ///Indekser parametrów konfiguracji
        ///</summary>
        public string this[string index]
        {
            get
            {
                // Missing keys return null; other values are returned through ToString.
                if (Params[index] == null)
                {
                    return null;
                }
                return Params[index].ToString();
            }
            set
            {
                // The key is added when missing; a key whose value is null would make Add throw
                // because the key already exists.
                if (Params[index] != null)
                {
                    Params[index] = value;
                }
                else
                {
                    Params.Add(index, value);
                }
            }
        }

        ///<summary>
        ///Zapis pliku z konfiguracją
        ///</summary>
        public void Save()
        {
            // Persists the whole shared LicSettings instance, not just this object.
            LicSettings.Serialize();
        }
    }
}
