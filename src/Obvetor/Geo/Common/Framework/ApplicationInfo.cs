/*
 * Holds a version string and a startup directory fixed at construction, and supplies the current
 * time through an overridable method.
 */
using System;

namespace Obvetor.Geo.Common.Framework
{
    public class ApplicationInfo
    {
        private readonly string version;
        private readonly string startupPath;

        public ApplicationInfo(string version, string startupPath)
        {
            this.version = version;
            this.startupPath = startupPath;
        }

        public string Version
        {
            get { return version; }
        }

        public string StartupPath
        {
            get { return startupPath; }
        }
        
        /// <summary>
        /// Returns local time, and a subclass can override it to supply a different clock.
        /// </summary>
        public virtual DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
    }
}
