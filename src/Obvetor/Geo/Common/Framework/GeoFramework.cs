/*
 * Keeps one process-wide ApplicationInfo. XmlSerializationHelper reads its StartupPath when it
 * loads typed items, so it must be assigned before that.
 */
namespace Obvetor.Geo.Common.Framework
{
    public static class GeoFramework
    {
        private static ApplicationInfo applicationInfo;
        public static ApplicationInfo ApplicationInfo
        {
            get
            {
                return applicationInfo;
            }
            set
            {
                applicationInfo = value;
            }
        }
    }
}
