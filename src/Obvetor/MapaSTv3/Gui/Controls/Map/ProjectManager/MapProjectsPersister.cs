/*
 * Base for storing the manager's projects. Save and Load wrap the subclass's SaveCore and LoadCore
 * between before and after events, with busy appearance and error reporting. WriteXml and GetXml
 * build XML from each project's stored XmlNode, and reading is left to subclasses.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public abstract class MapProjectsPersister : IMapProjectsPersister
    {
        private IMapProjectsManager projectsManager;

        #region Constructors

        public MapProjectsPersister()
        { }

        public MapProjectsPersister(IMapProjectsManager projectsManager)
        {
            this.projectsManager = projectsManager;
        }

        #endregion Constructors

        #region Events

        public event EventHandler ProjectsSaving;
        public event EventHandler ProjectsSaved;
        public event EventHandler ProjectsLoading;
        public event EventHandler ProjectsLoaded;

        #endregion Events

        #region Properties

        public IMapProjectsManager ProjectsManager
        {
            get { return this.projectsManager; }
            set { this.projectsManager = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Saved is raised only when SaveCore completes. Failures are logged and shown, not
        /// rethrown, so the manager resets project states only after a successful save.
        /// </summary>
        public void Save()
        {
            try
            {
                this.OnProjectsSaving(EventArgs.Empty);
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                this.SaveCore();
                this.OnProjectsSaved(EventArgs.Empty);
            }
            catch(Exception ex)
            {
                CoreFramework.Logger.Error(ex); 
                GeoMessageBox.ShowError("Trwały zapis projektów mapowych zakończył się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Loading is raised before LoadCore. Listeners that clear data on Loading, such as the
        /// manager, leave it cleared even when LoadCore then fails.
        /// </summary>
        public void Load()
        {
            try
            {
                this.OnProjectsLoading(EventArgs.Empty);
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                this.LoadCore();
                this.OnProjectsLoaded(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Wczytywanie projektów mapowych zakończyło się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public void WriteXml(XElement xmlElement)
        {
            // Deleted projects are excluded. The rest are sorted by the underlying value of
            // ProjectKind, highest first.
            var mapProjectsOrdered = this.projectsManager.GetProjects(false).OrderByDescending(item => item.ProjectKind);
            this.WriteXml(xmlElement, mapProjectsOrdered);
        }

        public void WriteXml(XElement xmlElement, IEnumerable<MapProject> mapProjects)
        {
            // dołączenie poprzednio serializowanych szablonów projektów / projektu użytkownika
            foreach (var item in mapProjects)
            {
                // Projects without a stored node are skipped.
                if (item.XmlNode != null)
                {
                    // Works on a copy, so renaming it and the project's own WriteXml additions
                    // leave the stored XmlNode unchanged.
                    XElement mapProjectXmlNode = new XElement(item.XmlNode);
                    // Forces the element name, whatever the stored node is called.
                    mapProjectXmlNode.Name = "mapProject";
                    item.WriteXml(mapProjectXmlNode);
                    xmlElement.Add(mapProjectXmlNode);
                }
            }
        }

        public abstract void ReadXml(XElement xmlElement);

        protected virtual void OnProjectsSaving(EventArgs args)
        {
            if (this.ProjectsSaving != null)
                this.ProjectsSaving(this, args);
        }

        protected virtual void OnProjectsSaved(EventArgs args)
        {
            if (this.ProjectsSaved != null)
                this.ProjectsSaved(this, args);
        }

        protected virtual void OnProjectsLoading(EventArgs args)
        {
            if (this.ProjectsLoading != null)
                this.ProjectsLoading(this, args);
        }

        protected virtual void OnProjectsLoaded(EventArgs args)
        {
            if (this.ProjectsLoaded != null)
                this.ProjectsLoaded(this, args);
        }

        protected abstract void SaveCore();
        protected abstract void LoadCore();

        /// <summary>
        /// The root holds a productVersion and serializationTime header followed by one mapProject
        /// per project. The given list is written as is, with no filtering of Deleted projects. The
        /// settings decide the text formatting.
        /// </summary>
        protected string GetXml(IEnumerable<MapProject> mapProjects, XmlWriterSettings settings)
        {
            XElement mapProjectsXML = new XElement("mapProjects");
            mapProjectsXML.Add(new XElement("productVersion", GeoFramework.ApplicationInfo.Version));
            mapProjectsXML.Add(new XElement("serializationTime", GeoFramework.ApplicationInfo.GetCurrentTime()));
            this.WriteXml(mapProjectsXML, mapProjects);

            // przygotowanie dokumentu XML
            var outputXml = new XDocument(mapProjectsXML);
            return XmlSerializationHelper.DocumentToText(outputXml, settings);
        }

        #endregion Methods
    }
}
