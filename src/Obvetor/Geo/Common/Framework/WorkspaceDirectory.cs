/*
 * Tracks a workspace path that can be set directly, reset to a default of root plus name, or moved
 * under a new root with the same name. It also converts paths to and from forms relative to that
 * directory.
 */
using System;
using System.IO;

namespace Obvetor.Geo.Common.Framework
{
    /// <summary>
    /// Directory where the application saves documents and temporary files.
    /// The user can modify the directory path.
    /// </summary>
    public class WorkspaceDirectory
    {
        private string directoryPath;
        private readonly string defaultDirectoryName;
        private readonly string defaultDirectoryPath;

        /// <summary>
        /// Leaves both defaults null, so RestoreDefaultDirectoryPath clears the path and
        /// ChangeDirectoryRootPath throws from Path.Combine.
        /// </summary>
        public WorkspaceDirectory()
        {
        }

        public WorkspaceDirectory(string defaultRootDirectoryPath, string defaultDirectoryName)
        {
            this.defaultDirectoryName = defaultDirectoryName;
            this.defaultDirectoryPath = Path.Combine(defaultRootDirectoryPath, defaultDirectoryName);
        }

        public string DefaultDirectoryName
        {
            get { return defaultDirectoryName; }
        }

        public string DefaultDirectoryPath
        {
            get { return defaultDirectoryPath; }
        }

        public string DirectoryPath
        {
            get { return directoryPath; }
            set { directoryPath = value; }
        }

        public bool Exists
        {
            get { return Directory.Exists(directoryPath); }
        }

        public bool HasPath
        {
            get { return !string.IsNullOrEmpty(directoryPath); }
        }

        public void RestoreDefaultDirectoryPath()
        {
            directoryPath = defaultDirectoryPath;
        }

        /// <summary>
        /// For example, root "D:\Data" with default name "Maps" gives "D:\Data\Maps".
        /// </summary>
        public void ChangeDirectoryRootPath(string newDirectoryRootPath)
        {
            directoryPath = Path.Combine(newDirectoryRootPath, defaultDirectoryName);
        }

        public string GetRelativePath(string absolutePath)
        {
            if (!string.IsNullOrEmpty(directoryPath) && !string.IsNullOrEmpty(absolutePath))
            {
                // The prefix match ignores case, but the exact comparison below then sends
                // differently cased input back unchanged.
                if (absolutePath.StartsWith(directoryPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    string relativePath = absolutePath.Substring(directoryPath.Length);
                    if (relativePath.StartsWith("\\"))
                    {
                        relativePath = relativePath.Substring(1);
                    }
                    // Rejects partial folder names: with directory "C:\Work", the path
                    // "C:\Workshop\a.xml" gives "shop\a.xml", which recombines to
                    // "C:\Work\shop\a.xml" and fails the comparison.
                    if (Path.Combine(directoryPath, relativePath) == absolutePath)
                    {
                        return relativePath;
                    }
                }
            }
            // Null, empty or unrelated paths come back unchanged.
            return absolutePath;
        }

        /// <summary>
        /// Without a set directory the input is returned as is, and a rooted argument wins in
        /// Path.Combine.
        /// </summary>
        public string GetAbsolutePath(string relativePath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                return relativePath;
            }
            return Path.Combine(directoryPath, relativePath);
        }

        /// <summary>
        /// Probes writability by creating and deleting a uniquely named subfolder, which also
        /// creates any missing parents. Any exception, including one from a null path, yields
        /// false.
        /// </summary>
        public bool TryCreateDirectory()
        {
            try
            {
                string guidFolderName = Guid.NewGuid().ToString();
                string guidFolderPath = Path.Combine(directoryPath, guidFolderName);
                Directory.CreateDirectory(guidFolderPath);
                Directory.Delete(guidFolderPath);
                if (!Exists)
                {
                    Directory.CreateDirectory(directoryPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
