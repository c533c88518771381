/*
 * User-scoped entry for printing settings, stored under the key "PrintingConfig" through the
 * persister it inherits from UserConfigEntry. Its XML reading and writing and its emptiness check
 * are all delegated to the held IPrintingConfig, which starts as a new PrintingConfig.
 */
using System;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Configuration.Local
{
   public class PrintingUserConfigEntry : UserConfigEntry
   {
      // Fields

      private IPrintingConfig config = new PrintingConfig();

      #region Properties

      public override String PersistName
      {
         get
         {
            return "PrintingConfig";
         }
      }

      public override Boolean IsEmpty
      {
         get
         {
            return config.IsEmpty;
         }
      }

      public IPrintingConfig Config
      {
         get
         {
            return config;
         }
         set
         {
            config = value;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// The config writes straight into the entry's element, without a wrapper element of its own.
      /// </summary>
      protected override void WriteXmlCore(XElement xmlElement)
      {
         config.WriteXml(xmlElement);
      }

      protected override void ReadXmlCore(XElement xmlElement)
      {
         config.ReadXml(xmlElement);
      }

      #endregion
   }
}
