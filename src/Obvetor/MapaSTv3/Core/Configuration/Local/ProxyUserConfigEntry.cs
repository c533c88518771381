/*
 * User-scoped entry for proxy settings, stored under the key "ProxyConfig" and serialized by
 * delegating to the held ProxyConfig, which starts as a new default instance.
 */
using System;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Configuration.Local
{
   public class ProxyUserConfigEntry : UserConfigEntry
   {
      // Fields

      private ProxyConfig config = new ProxyConfig();

      #region Properties

      public override String PersistName
      {
         get 
         { 
            return "ProxyConfig"; 
         }
      }

      /// <summary>
      /// Empty only when no ProxyConfig is held; a default ProxyConfig counts as non-empty, so Save
      /// writes it.
      /// </summary>
      public override Boolean IsEmpty
      {
         get
         {
            return config == null;
         }
      }

      #endregion

      #region ProxyEntry member

      public ProxyConfig Config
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

      protected override void WriteXmlCore(XElement xmlElement)
      {
         config.WriteXml(xmlElement);
      }

      protected override void ReadXmlCore(XElement xmlElement)
      {
         config.ReadXml(xmlElement);
      }
   }
}
