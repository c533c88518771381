/*
 * Keeps an in-memory list of map projects and tracks which one is active. Each project holds an
 * XML snapshot of the viewer's extent and overlay managers. Saving writes the viewer's current
 * state into a project's XmlNode, and loading clears the overlays and replays that node into the
 * viewer. Viewer events mark the active project Modified, or set a flag when no project is active.
 * That state drives IsAnyModified. Deleting only marks projects Deleted: they leave the list when
 * the database persister reports a save, and its loading event empties the list first.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

using ThinkGeo.MapSuite.DesktopEdition;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Dialogs;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public class MapProjectsManager : IMapProjectsManager
    {
        /// <summary>
        /// The viewer whose managers are snapshotted and restored. Its modification events are
        /// wired in OnMapViewerChanged.
        /// </summary>
        private WinformsMapEx mapViewer;
        /// <summary>
        /// Still holds projects marked Deleted until DbPersister_ProjectsSaved removes them.
        /// </summary>
        private List<MapProject> projects = new List<MapProject>();
        /// <summary>
        /// May be null. While it is set, its PersistenceStateChanged is forwarded as
        /// ActiveProjectPersistenceStateChanged.
        /// </summary>
        private MapProject activeProject;

        private DbMapProjectsPersister dbPersister;
        private FileMapProjectsPersister filePersister;
        /// <summary>
        /// Records map edits made while no project is active, so IsAnyModified still reports
        /// unsaved work. It is reset on load, after a database save, and optionally on activation.
        /// </summary>
        private bool emptyProjectModified;

        public MapProjectsManager(WinformsMapEx mapViewer)
        {
            // Goes through the property rather than the field. The field starts null, so any
            // non-null viewer differs and OnMapViewerChanged subscribes to its events.
            this.MapViewer = mapViewer;

            // instancjonowanie obiektów trwałego zapisu wczytania
            this.filePersister = new FileMapProjectsPersister(this);
            // Only the database persister is wired. Its loading event empties the project list,
            // and its saved event purges deleted projects and resets states.
            this.dbPersister = new DbMapProjectsPersister(this);
            this.dbPersister.ProjectsLoading += new EventHandler(DbPersister_ProjectsLoading);
            this.dbPersister.ProjectsSaved += new EventHandler(DbPersister_ProjectsSaved);
        }

        public event EventHandler MapViewerChanging;
        public event EventHandler MapViewerChanged;

        public event EventHandler ActiveProjectPersistenceStateChanged;
        public event EventHandler ProjectActivating;
        public event EventHandler ProjectActivated;
        public event EventHandler ProjectLoaded;
        public event EventHandler ProjectSaved;
        public event EventHandler ProjectCleared;
        public event EventHandler MapCleared;
        public event EventHandler ProjectUnloaded;

        public WinformsMapEx MapViewer
        {
            get { return this.mapViewer; }
            set
            {
                // Assigning the same viewer raises nothing. Otherwise Changing runs while the old
                // viewer is still in the field, so it can detach; Changed runs after the swap, so
                // it attaches to the new one.
                if (this.mapViewer != value)
                {
                    this.OnMapViewerChanging(EventArgs.Empty);
                    this.mapViewer = value;
                    this.OnMapViewerChanged(EventArgs.Empty);
                }
            }
        }

        public MapProject ActiveProject
        {
            get { return this.activeProject; }
        }

        public DbMapProjectsPersister DbPersister
        {
            get { return this.dbPersister; }
        }

        public FileMapProjectsPersister FilePersister
        {
            get { return this.filePersister; }
        }

        public bool IsAnyModified
        {
            // For example, with no active project and a panned map the flag alone makes this true.
            // Otherwise any project not Normal counts, including Deleted ones that have not yet
            // been purged.
            get { return this.emptyProjectModified ? true : this.projects.Any(item => item.PersistenceState != PersistenceState.Normal); }
        }

        public List<MapProject> GetProjects(bool includeDeleted)
        {
            // With includeDeleted false, Deleted projects are left out. ToList returns a new list,
            // so callers cannot reorder or remove from the internal one.
            return this.projects.Where(item => includeDeleted || item.PersistenceState != PersistenceState.Deleted).ToList();
        }

        public MapProject GetProjectById(Guid id)
        {
            // AddProject does not check for duplicate ids, so the first match wins. Returns null
            // when the id is unknown.
            return this.projects.Where(item => item.Id == id).FirstOrDefault();
        }

        public bool ContainsProject(Guid id)
        {
            return this.GetProjectById(id) != null;
        }

        public void AddProject(MapProject mapProject)
        {
            // No duplicate check and no change to the project's PersistenceState.
            this.projects.Add(mapProject);
        }

        public void CreateProject(Guid id, string projectName, string projectDescription, MapProjectKind projectKind)
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                MapProject mapProject = new MapProject(id, projectName, projectDescription, projectKind);

                this.projects.Add(mapProject);
                // Activates before clearing, so the MapCleared raised by ClearMap and everything
                // after it already see the new project as active.
                this.ActivateProject(mapProject.Id);
                this.ClearMap();
                // The snapshot is taken after ClearMap. The new project therefore stores no
                // overlays, but it does store the extent manager's current state, which ClearMap
                // leaves untouched.
                this.UpdateProjectXmlNode(mapProject);

                // OnProjectLoaded sets the project to Normal and clears emptyProjectModified.
                this.OnProjectLoaded(EventArgs.Empty);

                this.mapViewer.Refresh();
                // Set last so that the Normal state from OnProjectLoaded is overridden and the new
                // project counts as unsaved in IsAnyModified.
                mapProject.PersistenceState = PersistenceState.Modified;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Ładowanie projektu mapowego zakończyło się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public bool DeleteProject(Guid id)
        {
            try
            {
                MapProject mapProject = this.GetProjectById(id);

                if (mapProject != null)
                {
                    // Goes through the shared core so the template permission check applies.
                    // Returns true even when that check skipped the project.
                    this.DeleteProjectsCore(new MapProject[] { mapProject });
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Usuwanie projektów mapowych zakończyło się niepowodzeniem.");
                return false;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public bool DeleteProjects()
        {
            try
            {
                // Only projects not already Deleted are passed on.
                var ps = this.GetProjects(false);
                this.DeleteProjectsCore(ps);

                return true;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Usuwanie projektów mapowych zakończyło się niepowodzeniem.");
                return false;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Skips templates when the user is not an administrator or service user. If the active
        /// project is deleted, the map is cleared and no project is active. For example, with two
        /// user projects and one template and a regular user, two are marked Deleted and one
        /// message is shown.
        /// </summary>
        protected void DeleteProjectsCore(IEnumerable<MapProject> mapProjects)
        {
            bool anyProjectPersonal = false;
            foreach (MapProject mapProject in mapProjects)
            {
                // sprawdzenie uperawnia do usunięcia szablonu projektu
                if (mapProject.ProjectKind == MapProjectKind.Template && !CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
                {
                    // Collected so the information box appears once after the loop rather than
                    // once per template.
                    anyProjectPersonal = true;
                    continue;
                }

                // sprawdzenie i wyczyszczenie aktywnego projektu
                if (this.activeProject != null && this.activeProject.Id == mapProject.Id)
                {
                    // ClearMap runs while activeProject still points at the project being deleted,
                    // so MapCleared subscribers see it as active.
                    this.ClearMap();
                    this.activeProject = null;
                }

                // oznaczenie projektu mapowego
                mapProject.PersistenceState = PersistenceState.Deleted;
            }

            // w razie potrzeby komunikat
            if (anyProjectPersonal)
                GeoMessageBox.ShowInformation("Brak uprawnień do usunięcia szablonu projektu mapowego.");
        }

        /// <summary>
        /// Changes only which project is active and does not touch the map content;
        /// LoadProjectToMap does that. An unknown id leaves no active project.
        /// </summary>
        public void ActivateProject(Guid id)
        {
            // zdarzenie przed aktywacją - odpinamy aktualizację stanu projektu aktywnego
            OnProjectActivating(EventArgs.Empty);

            // zmiana aktywnego projektu
            this.activeProject = this.GetProjectById(id);

            // zdarzenie po aktywacji - podpinamy aktualizację stanu projektu aktywnego
            OnProjectActivated(EventArgs.Empty);
        }

        /// <summary>
        /// The flag is cleared before activation, so unsaved edits to an unsaved map stop counting
        /// in IsAnyModified.
        /// </summary>
        public void ActivateProject(Guid id, bool clearEmptyProjectModified)
        {
            // czyścimy informację o problem niezdefiniowanym
            if (clearEmptyProjectModified)
                this.emptyProjectModified = false;

            this.ActivateProject(id);
        }

        /// <summary>
        /// Clears the overlays, then replays the active project's stored node: overlays first, then
        /// extents. If the project has no XmlNode, the dereference throws and the catch reports a
        /// load error.
        /// </summary>
        public void LoadProjectToMap()
        {
            if (this.activeProject == null)
            {
                GeoMessageBox.ShowInformation("Brak aktywnego projektu.");
                return;
            }

            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                this.ClearMap();

                var xmlNode = this.activeProject.XmlNode;
                this.mapViewer.OverlaysManager.ReadXml(xmlNode.Element("overlaysManager"));
                this.mapViewer.ExtentManager.ReadXml(xmlNode.Element("extentManager"));

                // Any Modified state set by viewer events during the reads is overwritten here
                // with Normal.
                this.OnProjectLoaded(EventArgs.Empty);
                this.mapViewer.Refresh();
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Ładowanie projektu mapowego zakończyło się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Has three paths: with no active project a new "Nowy" project is created; a template
        /// opened by a non-admin is copied to a new user project; otherwise the active project's
        /// snapshot is replaced. Only the in-memory XmlNode changes. Nothing in this method resets
        /// PersistenceState; DbPersister_ProjectsSaved does that.
        /// </summary>
        public void SaveMapToProject()
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                // zapis do nowo utworzonego projektu (nie wybrano aktywnego)
                if (this.activeProject == null)
                {
                    MapProject mapProject = new MapProject(Guid.NewGuid(), "Nowy", "Nowy projekt", MapProjectKind.UserProject);
                    this.UpdateProjectXmlNode(mapProject);

                    this.projects.Add(mapProject);
                    // Switches without the activation events, so ProjectActivating and
                    // ProjectActivated subscribers are not told.
                    this.SetActiveProjectQuietly(mapProject);
                    this.mapViewer.ShowMessage(GeoMessageKind.Information, "Utworzony został projekt: " + this.activeProject.Name);
                }
                // zapis do nowo utworzonego projektu w przypadku załadowanego szablonu
                else if (this.activeProject.ProjectKind == MapProjectKind.Template && !CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
                {
                    // For example, a template named "Plan" gives a user project "Plan_nowy" with
                    // the same description. The template itself is left unchanged.
                    MapProject mapProject = new MapProject(Guid.NewGuid(), this.activeProject.Name + "_nowy", this.activeProject.Description, MapProjectKind.UserProject);
                    this.UpdateProjectXmlNode(mapProject);

                    this.projects.Add(mapProject);
                    this.SetActiveProjectQuietly(mapProject);
                    this.mapViewer.ShowMessage(GeoMessageKind.Information, "Na podstawie załadowanego szablonu utworzony został projekt: " + mapProject.Name);
                }
                // zapis do aktualnego projektu
                else
                {
                    this.UpdateProjectXmlNode(this.activeProject);
                }

                this.OnProjectSaved(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Zapis projektu mapowego zakończył się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// The caller supplies the id, and it is not checked against existing projects. The project
        /// kind comes from the three-argument constructor.
        /// </summary>
        public void SaveMapToProjectAs(Guid id, string projectName, string projectDescription)
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                // tworzymy nowy projekt
                MapProject mapProject = new MapProject(id, projectName, projectDescription);
                // The snapshot is taken before the project joins the list and becomes active.
                this.UpdateProjectXmlNode(mapProject);

                // aktywujemy zapisany projekt
                this.projects.Add(mapProject);
                // The active project is set directly, so the activation events do not fire.
                this.SetActiveProjectQuietly(mapProject);

                this.OnProjectSaved(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowError("Zapis projektu mapowego zakończył się niepowodzeniem.");
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Needs an active project, because UpdateProjectXmlNode assigns to it. The stored snapshot
        /// becomes one with no overlays. No catch is present, so exceptions reach the caller after
        /// the busy appearance is reset.
        /// </summary>
        public void ClearProject()
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                this.ClearMap();
                this.UpdateProjectXmlNode(this.activeProject);

                this.OnProjectCleared(EventArgs.Empty);
                this.mapViewer.Refresh();
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public void UnloadProject()
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                // The handler is detached by hand because no activation events run here. The
                // project stays in the list.
                if(this.activeProject != null)
                    this.activeProject.PersistenceStateChanged -= new EventHandler(this.ActiveProject_PersistenceStateChanged);
                this.activeProject = null;
                this.ClearMap();

                this.OnProjectUnloaded(EventArgs.Empty);
                this.mapViewer.Refresh();
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        protected virtual void OnMapViewerChanging(EventArgs args)
        {
            // usuwanie zdarzenia
            if (this.mapViewer != null)
            {
                this.mapViewer.OverlaysManager.Modified -= new EventHandler(this.ProjectModified_Set);
                // ProjectModified_Set takes EventArgs, so it also binds to this event through
                // parameter contravariance. Panning or zooming therefore counts as a modification.
                this.mapViewer.CurrentExtentChanged -= new EventHandler<CurrentExtentChangedWinformsMapEventArgs>(this.ProjectModified_Set);
                this.mapViewer.ExtentManager.Modified -= new EventHandler(this.ProjectModified_Set);
            }

            // wywołanie metody zdarzenia
            if (this.MapViewerChanging != null)
                this.MapViewerChanging(this, args);
        }

        protected virtual void OnMapViewerChanged(EventArgs args)
        {
            // dodanie zdarzenia
            if (this.mapViewer != null)
            {
                this.mapViewer.OverlaysManager.Modified += new EventHandler(this.ProjectModified_Set);
                this.mapViewer.CurrentExtentChanged += new EventHandler<CurrentExtentChangedWinformsMapEventArgs>(this.ProjectModified_Set);
                this.mapViewer.ExtentManager.Modified += new EventHandler(this.ProjectModified_Set);
            }

            // wywołanie metody zdarzenia
            if (this.MapViewerChanged != null)
                this.MapViewerChanged(this, args);
        }

        protected virtual void OnActiveProjectPersistenceStateChanged(EventArgs args)
        {
            if (this.ActiveProjectPersistenceStateChanged != null)
                this.ActiveProjectPersistenceStateChanged(this, args);
        }

        /// <summary>
        /// Subscribers run while the old project is still active. Its state handler is then
        /// detached.
        /// </summary>
        protected virtual void OnProjectActivating(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectActivating != null)
                this.ProjectActivating(this, args);

            // usuwanie zdarzenia
            if (this.activeProject != null)
                this.activeProject.PersistenceStateChanged -= new EventHandler(this.ActiveProject_PersistenceStateChanged);
        }

        /// <summary>
        /// Subscribers see the new project, and its handler is attached afterwards. When
        /// activeProject is null, nothing is attached.
        /// </summary>
        protected virtual void OnProjectActivated(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectActivated != null)
                this.ProjectActivated(this, args);

            // dodanie zdarzenia
            if (this.activeProject != null)
                this.activeProject.PersistenceStateChanged += new EventHandler(this.ActiveProject_PersistenceStateChanged);
        }

        protected virtual void OnProjectLoaded(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectLoaded != null)
                this.ProjectLoaded(this, args);

            // zmiana stanu załadowanego projektu
            if (this.activeProject != null)
                this.activeProject.PersistenceState = PersistenceState.Normal;
            this.emptyProjectModified = false;
        }

        protected virtual void OnProjectSaved(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectSaved != null)
                this.ProjectSaved(this, args);
        }

        protected virtual void OnProjectCleared(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectCleared != null)
                this.ProjectCleared(this, args);
        }
        
        protected virtual void OnProjectUnloaded(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.ProjectUnloaded != null)
                this.ProjectUnloaded(this, args);
        }

        protected virtual void OnMapCleared(EventArgs args)
        {
            // wywołanie metody zdarzenia
            if (this.MapCleared != null)
                this.MapCleared(this, args);
        }

        /// <summary>
        /// Builds a new element each time and replaces the project's node rather than merging into
        /// it. Its child names match what LoadProjectToMap reads: extentManager and
        /// overlaysManager.
        /// </summary>
        private void UpdateProjectXmlNode(MapProject mapProject)
        {
            XElement xmlNode = new XElement("mapProject");

            XElement extentManagerXmlNode = new XElement("extentManager");
            this.mapViewer.ExtentManager.WriteXml(extentManagerXmlNode);
            xmlNode.Add(extentManagerXmlNode);

            XElement overlaysManagerXmlNode = new XElement("overlaysManager");
            this.mapViewer.OverlaysManager.WriteXml(overlaysManagerXmlNode);
            xmlNode.Add(overlaysManagerXmlNode);

            mapProject.XmlNode = xmlNode;
        }

        /// <summary>
        /// Czyszczenie mapy.
        /// </summary>
        private void ClearMap()
        {
            // Only overlays are removed. The extent manager keeps its contents.
            this.mapViewer.OverlaysManager.Overlays.Clear();
            this.mapViewer.Refresh();

            this.OnMapCleared(EventArgs.Empty);
        }

        /// <summary>
        /// Czyszczenie udostępnionych projektów.
        /// </summary>
        private void ClearProjects()
        {
            // Nulled before ClearMap, so MapCleared subscribers see no active project.
            this.activeProject = null;
            this.ClearMap();
            this.projects.Clear();
        }

        /// <summary>
        /// The handler shared by the overlay, extent manager and current-extent events of the
        /// viewer.
        /// </summary>
        private void ProjectModified_Set(object sender, EventArgs e)
        {
            if (this.activeProject != null)
                this.activeProject.PersistenceState = PersistenceState.Modified;
            else
                this.emptyProjectModified = true;
        }

        /// <summary>
        /// Makes a newly saved project active without the activation events, and moves the
        /// PersistenceStateChanged handler from the previous active project to it.
        /// </summary>
        private void SetActiveProjectQuietly(MapProject mapProject)
        {
            if (this.activeProject != null)
                this.activeProject.PersistenceStateChanged -= new EventHandler(this.ActiveProject_PersistenceStateChanged);
            this.activeProject = mapProject;
            this.activeProject.PersistenceStateChanged += new EventHandler(this.ActiveProject_PersistenceStateChanged);
        }

        private void ActiveProject_PersistenceStateChanged(object sender, EventArgs e)
        {
            this.OnActiveProjectPersistenceStateChanged(e);
        }

        private void DbPersister_ProjectsLoading(object sender, EventArgs e)
        {
            // wyczyszczenie udostępnionych projektów
            this.ClearProjects();
        }

        /// <summary>
        /// For example, [A Normal, B Modified, C Deleted] becomes [A, B], both Normal, and the
        /// empty-map flag is cleared.
        /// </summary>
        private void DbPersister_ProjectsSaved(object sender, EventArgs e)
        {
            // usunięcie usuniętych projektów z listy
            this.projects.RemoveAll(item => item.PersistenceState == PersistenceState.Deleted);

            foreach (var mapProject in this.projects)
            {
                // ustawienie atrybutu projektu
                mapProject.PersistenceState = PersistenceState.Normal;
            }

            this.emptyProjectModified = false;
        }
    }
}
