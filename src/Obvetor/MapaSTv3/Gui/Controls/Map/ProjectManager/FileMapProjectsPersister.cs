/*
 * Exports all map projects to one XML file at FilePath and imports them back; FilePath must be set
 * before Save or Load. Users who are neither administrator nor service user write and read only
 * user projects, so templates are filtered out both ways. Imported projects are left in the
 * Modified state rather than Normal.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Obvetor.Geo.Common.Helpers;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using System.Xml;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public class FileMapProjectsPersister : MapProjectsPersister
    {
        #region Fields

        private string filePath;

        #endregion

        #region Constructors

        public FileMapProjectsPersister()
        {
        }

        public FileMapProjectsPersister(MapProjectsManager projectsManager)
            : base(projectsManager)
        {
        }

        #endregion

        #region Properties

        public string FilePath
        {
            get => filePath;
            set => filePath = value;
        }

        #endregion

        protected override void SaveCore()
        {
            // Administrator and service users export every kind. Everyone else exports only user
            // projects.
            var mapProjects = CoreFramework.LoggedUser.IsAdministratorOrServiceUser ?
                ProjectsManager.GetProjects(false).OrderByDescending(item => item.ProjectKind) :
                ProjectsManager.GetProjects(false).Where(item => item.ProjectKind == MapProjectKind.UserProject).OrderByDescending(item => item.ProjectKind);
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Unicode;
            // Output is indented here, unlike the single-line XML that DbMapProjectsPersister
            // stores.
            settings.Indent = true;
            settings.CloseOutput = true;

            string xml = GetXml(mapProjects, settings);
            // An existing file at FilePath is overwritten.
            File.WriteAllText(filePath, xml);
        }

        protected override void LoadCore()
        {
            var xmlToLoad = File.ReadAllText(filePath);

            xmlToLoad = MapProjectUpdater.UpdateProject(xmlToLoad);

            // An empty result after updating means there is nothing to load, and no projects are
            // added.
            if (string.IsNullOrEmpty(xmlToLoad))
            {
                return;
            }
            var root = XmlSerializationHelper.LoadDocument(xmlToLoad).Root;
            ReadXml(root);
        }

        public override void ReadXml(XElement xmlElement)
        {
            var mapProjectNodes = xmlElement.Elements("mapProject");
            foreach (var node in mapProjectNodes)
            {
                var project = new MapProject(Guid.Empty);
                project.ReadXml(node);
                project.XmlNode = node;
                // Imported projects stay Modified, so a save that picks non-Normal projects, as
                // DbMapProjectsPersister.SaveCore does, writes their kinds.
                project.PersistenceState = Core.Data.PersistenceState.Modified;
                if (project.ProjectKind == MapProjectKind.UserProject || CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
                {
                    ProjectsManager.AddProject(project);
                }
            }
        }
    }
}
