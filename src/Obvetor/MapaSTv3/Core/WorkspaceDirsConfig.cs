/*
 * Keeps a workspace's on-disk folders: a root workspace folder, a layers subfolder under it and a
 * separate cache folder, all starting under the user's local application data. It saves and loads
 * the root and cache paths as XML and rebuilds the subfolder paths from the root. It can reset the
 * paths to defaults, create the folders on disk, or move them to a new path and roll back if
 * creation fails. It also prunes the cache tree, deleting tile files by size and age and removing
 * folders left empty.
 */
using System;
using System.Xml.Linq;
using System.IO;

using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core
{
    /// <summary>
    /// Defniuje ustawienia workspace
    /// </summary>
    public class WorkspaceDirsConfig : Config
    {
        /// <summary>
        /// Position of the layers folder in subdirectories; the array has one slot, so another
        /// subfolder needs a larger array and its own index.
        /// </summary>
        private const int LAYERS_SUBDIRECTORY_INDEX = 0;

        public WorkspaceDirsConfig()
        {
            // All three folders start under this root: the cache and layers folders are named
            // beneath it, and the workspace folder itself has an empty subname.
            string rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Northwind Mapping\\Mapa-ST 3\\Folder Roboczy");
            cacheDirectory = new WorkspaceDirectory(rootPath, "Bufor");
            workspaceDirectory = new WorkspaceDirectory(rootPath, string.Empty);
            subdirectories = new WorkspaceDirectory[1];
            subdirectories[LAYERS_SUBDIRECTORY_INDEX] = new WorkspaceDirectory(rootPath, "Warstwy");
        }

        private WorkspaceDirectory cacheDirectory;
        private WorkspaceDirectory workspaceDirectory;
        /// <summary>
        /// Every entry is re-rooted whenever the workspace path changes and is included in restore
        /// and create calls; the cache folder is handled separately.
        /// </summary>
        private WorkspaceDirectory[] subdirectories;

        #region Implementation of Config
        /// <summary>
        /// Empty means no workspace path is set; the cache path plays no part.
        /// </summary>
        public override bool IsEmpty
        {
            get { return !this.workspaceDirectory.HasPath; }
        }
        #endregion

        #region Public Properties
        public WorkspaceDirectory WorkspaceDirectory
        {
            get { return this.workspaceDirectory; }
        }

        public WorkspaceDirectory CacheDirectory
        {
            get { return this.cacheDirectory; }
        }

        public WorkspaceDirectory LayersSubdirectory
        {
            get { return this.subdirectories[LAYERS_SUBDIRECTORY_INDEX]; }
        }        
        #endregion

        #region Public Methods
        /// <summary>
        /// Only the workspace and cache paths are stored; ReadXml derives the layers path from the
        /// workspace path again.
        /// </summary>
        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);
            xmlElement.Add(new XElement("workspaceDirectoryPath", this.workspaceDirectory.DirectoryPath));
            xmlElement.Add(new XElement("cacheDirectoryPath", this.cacheDirectory.DirectoryPath));
        }

        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);
            // The workspace path is accepted either nested in a workspaceDirectories element or
            // directly under the given element. One of the two must be present, because its Value
            // is read without a check.
            XElement workspaceDirectories = xmlElement.Element("workspaceDirectories");
            if (workspaceDirectories != null)
                this.workspaceDirectory.DirectoryPath = workspaceDirectories.Element("workspaceDirectoryPath").Value;
            else
                this.workspaceDirectory.DirectoryPath = xmlElement.Element("workspaceDirectoryPath").Value;

            // A missing cache path falls back to the cache folder's default path rather than
            // keeping the current one.
            if (xmlElement.Element("cacheDirectoryPath") != null)
               this.cacheDirectory.DirectoryPath = xmlElement.Element("cacheDirectoryPath").Value;
            else
                this.cacheDirectory.DirectoryPath = cacheDirectory.DefaultDirectoryPath;
            // Re-roots the layers folder so it follows the loaded workspace path; an empty
            // workspace path leaves the subfolders as they were.
            if (this.workspaceDirectory.HasPath)
                ChangeDirectoriesRootPath(this.workspaceDirectory.DirectoryPath);
        }

        /// <summary>
        /// Przywraca domylne ustawienia wszystkich katalogw roboczych
        /// </summary>
        public void RestoreDefaultDirectoriesPaths()
        {
            // The cache folder is not reset here; RestoreDefaultCacheDirectoriesPaths handles it.
            this.workspaceDirectory.RestoreDefaultDirectoryPath();
            foreach (var subdirectory in subdirectories)
                subdirectory.RestoreDefaultDirectoryPath();
        }

        /// <summary>
        /// Przywraca domylne ustawienia katalogw z cache'em
        /// </summary>
        public void RestoreDefaultCacheDirectoriesPaths()
        {
            this.cacheDirectory.RestoreDefaultDirectoryPath();
        }

        /// <summary>
        /// Prbuje stworzy fizyczne katalogi dla workspace
        /// </summary>
        /// <returns>True jeeli operacja wykonana pomylnie. False w przeciwnym przypadku.</returns>
        public bool TryCreateDirectories()
        {
            var result = this.workspaceDirectory.TryCreateDirectory();
            // The non-short-circuit &= still tries every subfolder after a failure, so the result
            // is true only if the root and all subfolders were created.
            foreach (var subdirectory in this.subdirectories)
                result &= subdirectory.TryCreateDirectory();
            return result;
        }

        /// <summary>
        /// Prbuje stworzy fizyczne katalogi dla cache
        /// </summary>
        /// <returns>True jeeli operacja wykonana pomylnie. False w przeciwnym przypadku.</returns>
        public bool TryCreateCacheDirectories()
        {
            return this.cacheDirectory.TryCreateDirectory();
        }

        /// <summary>
        /// Przypisuje katalogi dla warstw i workspace jeeli to konieczne a nastpnie je fizycznie zakada
        /// </summary>
        /// <returns>True jeeli operacja wykonana pomylnie. False w przeciwnym przypadku.</returns>
        public bool AutoAssignAndCreateDirectories()
        {
            // Fills in only missing paths: the global workspace path is preferred, and defaults
            // are used when that is empty too. A missing cache path falls back to its default.
            if (!this.workspaceDirectory.HasPath)
            {
                if (CoreFramework.GlobalConfig.WorkspacePathEntry.IsEmpty)
                    RestoreDefaultDirectoriesPaths();
                else
                {
                    string workspaceDirectoryPath = CoreFramework.GlobalConfig.WorkspacePathEntry.WorkspacePath;
                    this.workspaceDirectory.DirectoryPath = workspaceDirectoryPath;
                    foreach (WorkspaceDirectory subdirectory in subdirectories)
                        subdirectory.ChangeDirectoryRootPath(workspaceDirectoryPath);
                }
            }
            if(!this.cacheDirectory.HasPath)
                RestoreDefaultCacheDirectoriesPaths();

            // Creation runs on the configuration held in
            // CoreFramework.UserConfig.WorkspacePathEntry, cache first and then workspace. On a
            // failure that configuration is reset to default paths and creation is tried again,
            // with the retry's outcome ignored. False therefore means the chosen paths were
            // replaced by defaults.
            bool result = true;
            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateCacheDirectories())
            {
                CoreFramework.UserConfig.WorkspacePathEntry.Config.RestoreDefaultCacheDirectoriesPaths();
                CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateCacheDirectories();
                result = false;
            }
            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateDirectories())
            {
                CoreFramework.UserConfig.WorkspacePathEntry.Config.RestoreDefaultDirectoriesPaths();
                CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateDirectories();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Przypisuje katalogi dla warstw i workspace jeeli to konieczne a nastpnie je fizycznie zakada
        /// </summary>
        /// <returns>True jeeli operacja wykonana pomylnie. False w przeciwnym przypadku.</returns>
        public bool AssignAndCreateDirectories(string workspaceDirectoryPath)
        {
            // Zapobiega ewentualnemu zresetowaniu wczeniejszej wartoci
            string oldWorkspaceDirectoryPath = this.workspaceDirectory.DirectoryPath;
            // The new root is applied to the subfolders too, so creation checks the full new
            // layout.
            this.workspaceDirectory.DirectoryPath = workspaceDirectoryPath;
            foreach (WorkspaceDirectory subdirectory in subdirectories)
                subdirectory.ChangeDirectoryRootPath(workspaceDirectoryPath);

            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateDirectories())
            {
                // Moves the root and every subfolder back to the previous root, so a failed move
                // leaves the old paths in place.
                this.workspaceDirectory.DirectoryPath = oldWorkspaceDirectoryPath;
                foreach (WorkspaceDirectory subdirectory in subdirectories)
                    subdirectory.ChangeDirectoryRootPath(oldWorkspaceDirectoryPath);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Przypisuje katalogi dla warstw i workspace jeeli to konieczne a nastpnie je fizycznie zakada
        /// </summary>
        /// <returns>True jeeli operacja wykonana pomylnie. False w przeciwnym przypadku.</returns>
        public bool AssignAndCreateCacheDirectories(string cacheDirectoryPath)
        {
            // Zapobiega ewentualnemu zresetowaniu wczeniejszej wartoci
            string oldCacheDirectoryPath = this.cacheDirectory.DirectoryPath;
            this.cacheDirectory.DirectoryPath = cacheDirectoryPath;

            if (!CoreFramework.UserConfig.WorkspacePathEntry.Config.TryCreateCacheDirectories())
            {
                // On failure the previous cache path is restored and false is returned.
                this.cacheDirectory.DirectoryPath = oldCacheDirectoryPath;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Changes only the paths and creates nothing on disk; the cache folder keeps its own path.
        /// </summary>
        public void ChangeDirectoriesRootPath(string workspaceDirectoryPath)
        {
            this.workspaceDirectory.DirectoryPath = workspaceDirectoryPath;
            foreach (WorkspaceDirectory subdirectory in this.subdirectories)
                subdirectory.ChangeDirectoryRootPath(workspaceDirectoryPath);
        }

        /// <summary>
        /// Usuwa pliki cache'a w wybranym przedziale czasowym.
        /// </summary>
        /// <param name="clearMode">Tryb wyczyszczenia cache'a.</param>
        public void DeleteCacheTiles(CacheClearMode clearMode)
        {
            // Never skips the walk entirely, so in that mode even undersized tiles are kept.
            if (clearMode != CacheClearMode.Never)
                DeleteCacheTiles(this.cacheDirectory.DirectoryPath, clearMode);
        }

        /// <summary>
        /// Usuwa pliki cache'a o rozmiarze mniejszym ni 1,5 kB
        /// </summary>
        public void DeleteWrongCacheTiles()
        {
            // A null mode makes DeleteCacheTilesInPath remove only files under 1536 bytes and keep
            // every larger file.
            DeleteCacheTiles(this.cacheDirectory.DirectoryPath, null);
        }

        /// <summary>
        /// Walks depth first: subfolders are pruned before this folder's files, so any folder they
        /// emptied is already gone when this folder checks for subfolders. A folder is removed only
        /// when no files and no subfolders remain, and the cache root itself is never removed.
        /// </summary>
        private void DeleteCacheTiles(string path, CacheClearMode? clearMode)
        {
            foreach (string subpath in System.IO.Directory.GetDirectories(path))
                DeleteCacheTiles(subpath, clearMode);
            if (DeleteCacheTilesInPath(path, clearMode))
            {
                if (System.IO.Directory.GetDirectories(path).Length == 0 && !path.Equals(this.cacheDirectory.DirectoryPath))
                    System.IO.Directory.Delete(path);
            }
        }

        private bool DeleteCacheTilesInPath(string path, CacheClearMode? clearMode)
        {
            // Stays true only while every file in this folder has been deleted; a folder with no
            // files also returns true.
            bool remainingFiles = true;
            foreach (string filename in System.IO.Directory.GetFiles(path))
            {
                FileInfo file = new FileInfo(filename);
                // Files under 1536 bytes are deleted in every mode that reaches this point.
                if (file.Length < 1536)
                    File.Delete(filename);
                else if (clearMode != null)
                {
                    bool shallBeDeleted = false;
                    // A mode not listed in the switch leaves shallBeDeleted false, so the file is
                    // kept.
                    switch (clearMode.Value)
                    {
                        case CacheClearMode.EveryStartup:
                            shallBeDeleted = true;
                            break;
                        // Age is measured from the file's creation time in UTC; a file created 13
                        // hours ago is deleted under OlderThan12Hours but kept under
                        // OlderThan24Hours.
                        case CacheClearMode.OlderThan12Hours:
                            shallBeDeleted = (DateTime.UtcNow - file.CreationTimeUtc).TotalHours > 12;
                            break;
                        case CacheClearMode.OlderThan24Hours:
                            shallBeDeleted = (DateTime.UtcNow - file.CreationTimeUtc).TotalHours > 24;
                            break;
                        case CacheClearMode.OlderThan3Days:
                            shallBeDeleted = (DateTime.UtcNow - file.CreationTimeUtc).TotalDays > 3;
                            break;
                        case CacheClearMode.OlderThan7Days:
                            shallBeDeleted = (DateTime.UtcNow - file.CreationTimeUtc).TotalDays > 7;
                            break;
                    }
                    if (shallBeDeleted)
                        File.Delete(filename);
                    else
                        remainingFiles = false;
                }
                else
                    remainingFiles = false;
            }
            return remainingFiles;
        }
        #endregion
    }
}
