/*
 * Contract for a per-user configuration entry that can be written to XML and carries the persister
 * used to store it.
 */
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration.Manager;


namespace Obvetor.MapaSTv3.Core.Configuration.Local
{
    public interface IUserConfigEntry : IConfigEntry, IXmlSerializable
    {
        IUserParameterPersister Persister { get; set; }

        void SaveToAll();
    }
}
