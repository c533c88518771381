/*
 * Template for a persisted configuration entry: public Load, Save, ReadXml, WriteXml and
 * LoadPredefinedConfig call protected Core methods that derived classes supply, log any exception
 * through the framework logger and return normally. Save depends on state that Load leaves behind,
 * so the expected order is Load first, then Save.
 */
using System;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Configuration
{
   public abstract class ConfigEntry : IConfigEntry
   {
      /// <summary>
      /// When false, Load and Save do nothing, while ReadXml and WriteXml still run.
      /// </summary>
      private bool persistable = true;
      /// <summary>
      /// Records whether the entry held data right after the last successful load.
      /// </summary>
      private bool hadItemsOnLoad;

      #region Methods

      public void LoadPredefinedConfig()
      {
         try
         {
            LoadPredefinedConfigCore();
         }
         catch (Exception ex)
         {
            Framework.CoreFramework.Logger.Error(ex);
         }
      }

      public void WriteXml(XElement xmlElement)
      {
         try
         {
            WriteXmlCore(xmlElement);
         }
         catch (Exception ex)
         {
            Framework.CoreFramework.Logger.Error(ex);
         }
      }

      public void ReadXml(XElement xmlElement)
      {
         try
         {
            ReadXmlCore(xmlElement);
         }
         catch (Exception ex)
         {
            Framework.CoreFramework.Logger.Error(ex);
         }
      }

      public void Save()
      {
         if (persistable)
         {
            // Skips writing an entry that was empty when loaded and is still empty, but still
            // writes one that had data on load and is empty now, so clearing an entry replaces
            // what was stored. E.g. three items loaded, user removes all: IsEmpty is true,
            // hadItemsOnLoad is true, and SaveCore runs.
            if (!IsEmpty || hadItemsOnLoad)
            {
               try
               {
                  SaveCore();
               }
               catch (Exception ex)
               {
                  Framework.CoreFramework.Logger.Error(ex);
               }
            }
         }
      }

      public void Load()
      {
         if (persistable)
         {
            try
            {
               LoadCore();
               // Only reached when LoadCore succeeds; after a failed load the flag keeps its
               // previous value.
               hadItemsOnLoad = !IsEmpty;
            }
            catch (Exception ex)
            {
               Framework.CoreFramework.Logger.Error(ex);
            }
         }
      }

      public bool Persistable
      {
         get
         {
            return persistable;
         }
         set
         {
            persistable = value;
         }
      }

      /// <summary>
      /// Does nothing by default; derived entries override it to fill built-in values.
      /// </summary>
      protected virtual void LoadPredefinedConfigCore() { }

      #endregion

      #region IConfigEntry member

      public abstract String PersistName { get; }
      public abstract Boolean IsPersisted { get; }
      public abstract Boolean IsEmpty { get; }

      #endregion

      #region IXmlWritable members

      protected abstract void WriteXmlCore(XElement xmlElement);

      #endregion

      #region IXmlReadable members

      protected abstract void ReadXmlCore(XElement xmlElement);

      #endregion

      #region Abstract Methods

      protected abstract void SaveCore();

      protected abstract void LoadCore();

      #endregion
   }
}
