using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    /// <summary>
    /// Klasa bazowa dla konfiguracji globalnych zawierających kolekcje elementów.
    /// </summary>
    /// <typeparam name="TConfig">Typ zawartych w kolekcji elementów konfiguracji.</typeparam>
    public abstract class CollectionGlobalConfigEntry<TConfig> : GlobalConfigEntry, ICollectionGlobalConfigEntry<TConfig>
        where TConfig : IConfig
    {
        #region Fields

        /// <summary>
        /// Configs holds the visible items, which are the only ones saved and counted by IsEmpty.
        /// HiddenConfigs is searched only by id lookups.
        /// </summary>
        private List<TConfig> configs = new List<TConfig>();
        private List<TConfig> hiddenConfigs = new List<TConfig>();

        #endregion

        #region Properties

        /// <summary>
        /// Zwraca <see langword="true"/> gdy konfiguracja jest pusta.
        /// </summary>
        public override bool IsEmpty
        {
            // Hidden items do not count, so an entry that has only hidden items reports itself
            // empty.
            get { return !this.configs.Any(); }
        }

        /// <summary>
        /// Pobiera lub ustawia listę elementów konfiguracji.
        /// </summary>
        public List<TConfig> Configs
        {
            get { return configs; }
            // The setter swaps the list reference. Earlier references from Configs then no longer
            // track this entry, and null here makes IsEmpty and Save throw.
            set { configs = value; }
        }

        /// <summary>
        /// Pobiera listę ukrytych elementów konfiguracji.
        /// </summary>
        protected List<TConfig> HiddenConfigs
        {
            get { return hiddenConfigs; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sprawdza czy element o zadanym identyfikatorze znajduje się w konfiguracji.
        /// </summary>
        /// <param name="itemId">Identyfikator elementu.</param>
        /// <returns>Wartość <see langword="true"/> gdy element istnieje, <see langword="false"/> w przeciwnym przypadku.</returns>
        public bool ContainsConfig(Guid itemId)
        {
            return this.GetConfigById(itemId) != null;
        }

        /// <summary>
        /// Pobiera konfigurację na podstawie jej identyfikatora.
        /// </summary>
        /// <param name="itemId">Identyfikator konfiguracji.</param>
        public TConfig GetConfigById(Guid itemId)
        {
            // Visible items are searched before hidden ones. With a duplicate id, the visible item
            // wins. If nothing matches, the result is default(TConfig), which is null for a
            // reference type.
            return this.configs.Concat(this.hiddenConfigs).Where(item => item.Id == itemId).FirstOrDefault();
        }

        /// <summary>
        /// Tworzy listę z predefiniowaną konfiguracją.
        /// </summary>
        public virtual List<TConfig> GetPredefinedConfigs()
        {
            // The base gives an empty list, so LoadPredefinedConfig leaves the entry empty unless
            // a subclass overrides this.
            return new List<TConfig>();
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Wczytuje konfigurację predefiniowaną.
        /// </summary>
        protected override void LoadPredefinedConfigCore()
        {
            // Clears first, so the predefined items replace the current ones rather than being
            // added to them.
            this.configs.Clear();
            this.configs.AddRange(this.GetPredefinedConfigs());
        }

        /// <summary>
        /// Zapisuje konfigurację do pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Each item must also implement IXmlWritable. Cast throws InvalidCastException on an
            // item that does not.
            XmlSerializationHelper.WriteXml(
                xmlElement, 
                this.configs.Cast<IXmlWritable>());
        }

        /// <summary>
        /// Odczytuje konfigurację z pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Clearing first makes a read replace the list, so loading twice does not duplicate
            // items.
            this.configs.Clear();
            XmlSerializationHelper.ReadXml<TConfig>(xmlElement, this.configs);
        }

        #endregion
    }
}
