using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Local
{
    /// <summary>
    /// Konfiguracja ścieżki workspace'a dla użytkownika.
    /// </summary>
    public class WorkspacePathUserConfigEntry : UserConfigEntry
    {
        /// <summary>
        /// The entry owns this instance, and Config always returns this same object, so callers can
        /// edit it in place before Save.
        /// </summary>
        private WorkspaceDirsConfig config = new WorkspaceDirsConfig();

        /// <summary>
        /// Nazwa na której konfiguracja zostanie utrwalona.
        /// </summary>
        public override string PersistName
        {
            get
            {
                // The key this entry is saved under. Changing it leaves settings saved under the
                // old key unread.
                return "WorkspacePathConfig";
            }
        }

        /// <summary>
        /// Sprawdza czy konfiguracja posiada jakieś elementy.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Emptiness depends only on the wrapped paths object, not on whether anything has
                // been saved.
                return this.config.IsEmpty;
            }
        }

        /// <summary>
        /// Pobiera konfigurację ścieżek.
        /// </summary>
        public WorkspaceDirsConfig Config
        {
            get
            {
                return this.config;
            }
        }

        /// <summary>
        /// Zapisuje konfigurację do pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // All XML work goes to the paths object; this entry only supplies the element.
            this.config.WriteXml(xmlElement);
        }

        /// <summary>
        /// Odczytuje konfigurację z pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Reads into the existing config object, so references taken earlier from Config stay
            // valid.
            this.config.ReadXml(xmlElement);
        }
    }
}
