/*
 * Stores one workspace directory path as a global configuration entry and writes it as a single
 * XML element.
 */
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public class WorkspacePathGlobalConfigEntry : GlobalConfigEntry
    {
        private string workspacePath;

        #region IGlobalConfigEntry Members

        public override GlobalParameterKind PersistKind
        {
            get { return GlobalParameterKind.WorkspaceDirectory; }
        }

        public override string PersistName
        {
            get { return "defaultDirectoriesConfig"; }
        }

        #endregion

        #region IGlobalConfigEntry Properties

        public string WorkspacePath
        {
            get { return workspacePath; }
            set { workspacePath = value; }
        }

        /// <summary>
        /// Both null and an empty string count as empty.
        /// </summary>
        public override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(workspacePath); }
        }

        #endregion

        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Writes the element straight into xmlElement with no wrapper. A null path writes an
            // empty element, which reads back as an empty string, so the entry stays empty either
            // way.
            xmlElement.Add(new XElement("defaultWorkspaceDirectoryPath", workspacePath));
        }

        /// <summary>
        /// Accepts the path under a defaultWorkspaceDirs child or directly in xmlElement. The
        /// defaultWorkspaceDirectoryPath element must be present, because its Value is read without
        /// a check.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            var toolsConfigElement = xmlElement.Element("defaultWorkspaceDirs");
            if(toolsConfigElement == null)
                toolsConfigElement = xmlElement;
            workspacePath = toolsConfigElement.Element("defaultWorkspaceDirectoryPath").Value;

        }
    }
}
