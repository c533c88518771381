/*
 * Holds a workspace directory path, by default a fixed folder name under a root, and converts file
 * paths to and from paths relative to it. DirectoryPath stays null until it is set, restored or
 * re-rooted; while it is unset, the path helpers return their input unchanged.
 */
using System;
using System.IO;

namespace Obvetor.Geo.Common
{
	public class WorkspaceDirectory
	{
		private string directoryPath;
		private readonly string defaultDirectoryName;
		private readonly string defaultDirectoryPath;

		public WorkspaceDirectory()
		{ }

		public WorkspaceDirectory(string defaultRootDirectoryPath, string defaultDirectoryName)
		{
			this.defaultDirectoryName = defaultDirectoryName;
			this.defaultDirectoryPath = Path.Combine(defaultRootDirectoryPath, defaultDirectoryName);
		}

		public string DefaultDirectoryName { get { return defaultDirectoryName; } }

		public string DefaultDirectoryPath { get { return defaultDirectoryPath; } }

		public string DirectoryPath {
			get { return directoryPath; }
			set { directoryPath = value; }
		}

		public bool Exists { get { return Directory.Exists(directoryPath); } }

		public bool HasPath { get { return !String.IsNullOrEmpty(directoryPath); } }

		public void RestoreDefaultDirectoryPath()
		{
			directoryPath = defaultDirectoryPath;
		}

		/// <summary>
		/// Keeps the default folder name and moves it under a new root: root D:\data with name Work
		/// gives D:\data\Work.
		/// </summary>
		public void ChangeDirectoryRootPath(string newDirectoryRootPath)
		{
			directoryPath = Path.Combine(newDirectoryRootPath, defaultDirectoryName);
		}

		/// <summary>
		/// The prefix match ignores case, but the result is kept only if recombining it reproduces
		/// the input exactly. With C:\Ws, the input C:\Ws\a.tif gives a.tif. The input C:\Wsx\a.tif
		/// leaves x\a.tif, which recombines to C:\Ws\x\a.tif, so the input is returned unchanged.
		/// </summary>
		public string GetRelativePath(string absolutePath)
		{
			if (!String.IsNullOrEmpty(directoryPath)
				&& !String.IsNullOrEmpty(absolutePath)
				&& absolutePath.StartsWith(directoryPath, StringComparison.InvariantCultureIgnoreCase))
			{
				string relativePath = absolutePath.Substring(directoryPath.Length);

				if (relativePath.StartsWith(@"\"))
				{
					relativePath = relativePath.Substring(1);
				}

				if (Path.Combine(directoryPath, relativePath) == absolutePath)
				{
					return relativePath;
				}
			}

			return absolutePath;
		}

		public string GetAbsolutePath(string relativePath)
		{
			if (String.IsNullOrEmpty(directoryPath))
			{
				return relativePath;
			}

			return Path.Combine(directoryPath, relativePath);
		}

		/// <summary>
		/// Tests that the location is writable by creating and deleting a uniquely named subfolder.
		/// Directory.CreateDirectory also creates missing parents, so the probe itself creates
		/// directoryPath. Any exception, including one from a null path, gives false.
		/// </summary>
		public bool TryCreateDirectory()
		{
			try
			{
				string testDirectoryPath = Guid.NewGuid().ToString();
				testDirectoryPath = Path.Combine(directoryPath, testDirectoryPath);

				Directory.CreateDirectory(testDirectoryPath);
				Directory.Delete(testDirectoryPath);

				if (!this.Exists)
				{
					Directory.CreateDirectory(this.directoryPath);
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
