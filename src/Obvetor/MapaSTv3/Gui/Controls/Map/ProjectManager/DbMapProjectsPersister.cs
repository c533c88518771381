/*
 * Stores map projects as XML strings in the user and global configuration persisters, and reads
 * them back. SaveCore finds each project kind with at least one project not in the Normal state
 * and rewrites the whole list for that kind. Templates go to the global ProjectsTemplates
 * parameter, and user projects go to the per-user "MapProjectsManager" parameter, split by owner
 * when a service user holds projects with a UserId. LoadCore merges the logged user's XML with the
 * global templates and reads the result into the manager. For a service user it then reads every
 * other user's XML, tagging those projects with their owner. Failures are logged and loading goes
 * on; the last recorded exception is rethrown at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.Geo.Common.Helpers;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using System.Xml;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public class DbMapProjectsPersister : MapProjectsPersister
    {
        #region Constructors

        public DbMapProjectsPersister()
        {
        }

        public DbMapProjectsPersister(MapProjectsManager projectsManager)
            : base(projectsManager)
        {
        }

        #endregion

        protected override void SaveCore()
        {
            // A kind lands here if any of its projects is Modified, Deleted or otherwise not
            // Normal. Storage is written per kind, so one changed project causes all projects of
            // its kind to be saved.
            var modifiedProjectsKinds = ProjectsManager
                   .GetProjects(true)
                   .Where(item => item.PersistenceState != Core.Data.PersistenceState.Normal)
                   .Select(item => item.ProjectKind);

            // This still includes Deleted projects, so the per-owner branch below can create an
            // entry for an owner whose projects were all deleted.
            var modifiedProjects = ProjectsManager
                   .GetProjects(true)
                   .Where(item => modifiedProjectsKinds.Contains(item.ProjectKind))
                   .OrderByDescending(item => item.ProjectKind);
            var projectKinds = modifiedProjects.Select(item => item.ProjectKind).Distinct();
            foreach (var projectKind in projectKinds)
            {
                // Deleted projects are left out, so writing this list drops them from storage.
                var projects = modifiedProjects.Where(item =>
                    item.ProjectKind == projectKind &&
                    item.PersistenceState != Core.Data.PersistenceState.Deleted);
                var settings = new XmlWriterSettings();
                settings.Encoding = Encoding.Unicode;
                settings.Indent = false;
                settings.CloseOutput = true;

                // The per-owner split applies only to a service user saving user projects when at
                // least one such project names an owner.
                if (CoreFramework.LoggedUser.IsServiceUser && projectKind == MapProjectKind.UserProject &&
                    modifiedProjects.Any(p => p.ProjectKind == projectKind && p.UserId.HasValue))
                {
                    Dictionary<long, List<MapProject>> users = new Dictionary<long, List<MapProject>>();
                    foreach (MapProject mapProject in modifiedProjects.Where(item => item.ProjectKind == projectKind))
                    {
                        // A project with no UserId is counted as owned by the logged service user.
                        long userId = mapProject.UserId ?? CoreFramework.LoggedUser.UserId;
                        // The entry is created before the Deleted check. An owner whose projects
                        // were all deleted still gets a save, built from an empty list.
                        if (!users.ContainsKey(userId))
                        {
                            users.Add(userId, new List<MapProject>());
                        }

                        if (mapProject.PersistenceState != Core.Data.PersistenceState.Deleted)
                        {
                            users[userId].Add(mapProject);
                        }
                    }

                    foreach (var user in users)
                    {
                        string xml = GetXml(user.Value, settings);
                        // Each owner's parameter is replaced as a whole by the XML for that
                        // owner's remaining projects.
                        CoreFramework.UserConfig.Persister.SaveParameter(user.Key, "MapProjectsManager", xml);
                    }
                }
                else
                {
                    string xml = GetXml(projects, settings);

                    // Kinds other than Template and UserProject get their XML built but are not
                    // stored.
                    switch (projectKind)
                    {
                        case MapProjectKind.Template:
                            {
                                // For users who are neither administrator nor service user,
                                // template changes are not written.
                                if (CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
                                {
                                    CoreFramework.GlobalConfig.Persister.SaveParameter(Core.Configuration.Manager.GlobalParameterKind.ProjectsTemplates, xml, true);
                                }

                                break;
                            }
                        case MapProjectKind.UserProject:
                            {
                                CoreFramework.UserConfig.Persister.SaveParameter(CoreFramework.LoggedUser.UserId, "MapProjectsManager", xml);
                                break;
                            }
                    }
                }
            }
        }

        protected override void LoadCore()
        {
            // mapProjectsManager gathers the merged root for the logged user. exception keeps the
            // most recent failure so it can be rethrown after every stage has run.
            XElement mapProjectsManager = null;
            Exception exception = null;

            try
            {
                string xml = CoreFramework.UserConfig.Persister.LoadParameter(CoreFramework.LoggedUser.UserId, "MapProjectsManager");

                // UpdateProject receives the raw stored value before the emptiness check, so it
                // can be called with null or an empty string.
                xml = MapProjectUpdater.UpdateProject(xml);

                if (!String.IsNullOrEmpty(xml))
                {
                    mapProjectsManager = XmlSerializationHelper.LoadDocument(xml).Root;
                }
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                exception = ex;
            }

            try
            {
                //load project from global config
                string xml = CoreFramework.GlobalConfig.Persister
                     .LoadParameterOrDefault<string>(Core.Configuration.Manager.GlobalParameterKind.ProjectsTemplates, null, true);

                xml = MapProjectUpdater.UpdateProject(xml);

                if (!String.IsNullOrEmpty(xml))
                {
                    XElement mapProjectsGlobalManager = XmlSerializationHelper.LoadDocument(xml).Root;

                    // When the user root already has child nodes, the template elements are
                    // appended after the last one. Otherwise the template root is used on its own.
                    // For example, 2 user projects plus 3 templates give one root holding 5
                    // mapProject elements.
                    if (mapProjectsManager != null && mapProjectsManager.LastNode != null)
                    {
                        mapProjectsManager.LastNode.AddAfterSelf(mapProjectsGlobalManager.Elements());
                    }
                    else
                    {
                        mapProjectsManager = mapProjectsGlobalManager;
                    }
                }
            }
            catch (Exception e)
            {
                CoreFramework.Logger.Error(e);
                exception = e;
            }

            // Whatever loaded is read even if a stage above failed, so partial data reaches the
            // manager before the rethrow.
            if (mapProjectsManager != null)
            {
                ReadXml(mapProjectsManager);
            }

            if (CoreFramework.LoggedUser.IsServiceUser)
            {
                try
                {

                    Dictionary<NamedValue<long>, string> result = CoreFramework.UserConfig.Persister.LoadParameters("MapProjectsManager");
                    foreach (KeyValuePair<NamedValue<long>, string> item in result)
                    {
                        try
                        {
                            // The logged user's own parameter is skipped because it was already
                            // read above.
                            if (item.Key.Value != CoreFramework.LoggedUser.UserId)
                            {
                                var xml = MapProjectUpdater.UpdateProject(item.Value);
                                if (!String.IsNullOrEmpty(xml))
                                {
                                    mapProjectsManager = XmlSerializationHelper.LoadDocument(xml).Root;
                                    if (mapProjectsManager != null)
                                    {
                                        // The two-argument overload stamps each project with this
                                        // owner's id and name, which SaveCore later uses to group
                                        // projects by owner.
                                        ReadXml(mapProjectsManager, item.Key);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure for one user is logged but not recorded, so the remaining
                            // users still load and this error is not rethrown.
                            CoreFramework.Logger.Error(e);
                        }

                    }
                }
                catch (Exception e)
                {
                    CoreFramework.Logger.Error(e);
                    exception = e;
                }
            }

            // The throw happens only after all loading has finished, so the manager already holds
            // every project that loaded successfully.
            if (exception != null)
            {
                throw exception;
            }

        }

        public override void ReadXml(System.Xml.Linq.XElement xmlElement)
        {
            var mapProjectNodes = xmlElement.Elements("mapProject");
            foreach (var node in mapProjectNodes)
            {
                var project = new MapProject(Guid.Empty);
                project.ReadXml(node);
                project.XmlNode = node;
                // This must come after the XmlNode assignment. That setter switches the state to
                // Modified, and this line resets it so freshly loaded projects count as unchanged.
                project.PersistenceState = Core.Data.PersistenceState.Normal;
                ProjectsManager.AddProject(project);
            }
        }

        /// <summary>
        /// Same as ReadXml, but sets UserId and UserName so NameWithUserName shows the owner. Those
        /// two setters do not change the persistence state.
        /// </summary>
        public void ReadXml(System.Xml.Linq.XElement xmlElement, NamedValue<long> user)
        {
            var mapProjectNodes = xmlElement.Elements("mapProject");
            foreach (var node in mapProjectNodes)
            {
                var project = new MapProject(Guid.Empty);
                project.ReadXml(node);
                project.XmlNode = node;
                project.UserId = user.Value;
                project.UserName = user.Name;
                project.PersistenceState = Core.Data.PersistenceState.Normal;
                ProjectsManager.AddProject(project);
            }
        }
    }
}
