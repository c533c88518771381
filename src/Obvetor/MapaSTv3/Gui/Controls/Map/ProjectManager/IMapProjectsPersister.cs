/*
 * Contract for saving and loading map projects for an assigned ProjectsManager and for writing a
 * given set of projects into an XElement.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Obvetor.Geo.Common.Serialization;

    public interface IMapProjectsPersister : IXmlSerializable
    {
        IMapProjectsManager ProjectsManager { get; set; }

        void Save();

        void Load();

        void WriteXml(XElement xmlElement, IEnumerable<MapProject> mapProjects);
    }
}
