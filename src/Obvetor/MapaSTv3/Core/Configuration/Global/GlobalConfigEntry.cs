using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    /// <summary>
    /// Klasa bazowa dla konfiguracji wymagających persystencji.
    /// </summary>
    public abstract class GlobalConfigEntry : ConfigEntry, IGlobalConfigEntry
    {
        #region Fields

        private IGlobalParameterPersister persister;

        #endregion

        #region Properties

        /// <summary>
        /// Rodzaj parametru dla serwisu.
        /// </summary>
        public abstract GlobalParameterKind PersistKind { get; }

        /// <summary>
        /// Serwis do utrwalania.
        /// </summary>
        public IGlobalParameterPersister Persister
        {
            get { return persister; }
            set { persister = value; }
        }
        
        /// <summary>
        /// Sprawdza czy konfiguracja została zapisana, zwraca <see langword="true"/> gdy jest zapisana, <see langword="false"/> w przeciwnym przypadku.
        /// </summary>
        public override bool IsPersisted
        {
            get 
            {
                // The XML string is loaded with a null default, so the entry counts as saved only
                // when the persister returns a non-null string. Persister must be set first.
                return this.persister.IsPersisted<string>(this.PersistKind, true); 
            }
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Zapisuje dane do XML.
        /// </summary>
        protected override void SaveCore()
        {
            // The whole entry is serialised under PersistName into one XML text and stored under
            // PersistKind, with isXml true.
            string xmlSettings = XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize(this, this.PersistName));
            this.persister.SaveParameter(this.PersistKind, xmlSettings, true);
        }
        
        /// <summary>
        /// Odczytuje dane z XML.
        /// </summary>
        protected override void LoadCore()
        {
            string xmlSettings = this.persister.LoadParameterOrDefault<string>(this.PersistKind, null, true);
            // A missing or empty value leaves the current state unchanged, so defaults loaded
            // earlier survive a Load that finds nothing.
            if (!string.IsNullOrEmpty(xmlSettings))
            {
                XDocument document = XmlSerializationHelper.LoadDocument(xmlSettings);
                XmlSerializationHelper.Deserialize(this, document);
            }
        }
        
        #endregion
    }
}
