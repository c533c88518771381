/*
 * Contract for a set of map projects identified by Guid, with one active project that can be
 * loaded into the MapViewer map or filled from it. Projects can be created, added, listed with or
 * without deleted ones, looked up and deleted by id, and database and file persisters are exposed.
 * Events report activation, loading, saving, clearing and changes to the active project's
 * persistence state.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    using System;
    using System.Collections.Generic;

    public interface IMapProjectsManager
    {
        event EventHandler ActiveProjectPersistenceStateChanged;

        event EventHandler ProjectActivating;

        event EventHandler ProjectActivated;

        event EventHandler ProjectLoaded;

        event EventHandler ProjectSaved;

        event EventHandler ProjectCleared;

        WinformsMapEx MapViewer { get; set; }

        MapProject ActiveProject { get; }

        DbMapProjectsPersister DbPersister { get; }

        FileMapProjectsPersister FilePersister { get; }

        List<MapProject> GetProjects(bool includeDeleted);

        MapProject GetProjectById(Guid id);

        bool ContainsProject(Guid id);

        void AddProject(MapProject mapProject);

        void CreateProject(Guid id, string projectName, string projectDescription, MapProjectKind projectKind);

        bool DeleteProject(Guid id);

        bool DeleteProjects();

        void ActivateProject(Guid id);

        void LoadProjectToMap();

        void SaveMapToProject();

        void SaveMapToProjectAs(Guid id, string projectName, string projectDescription);

        void ClearProject();
    }
}
