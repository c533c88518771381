using System;
using System.Windows.Forms;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.ObraTix;
using Obvetor.XACCv3;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// The map client's start: the start sequence of 026 (settings from main_settings.xml, XACS connection,
    /// database, login form, main window) for the map client type.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            GeoFramework.ApplicationInfo = new ApplicationInfo(Application.ProductVersion, Application.StartupPath);

            var sequence = new SystemSequence<MapMainForm, GalneniaGeoFormType>(XClientType.Mapa);
            Framework.SystemSequence = sequence;
            if (sequence.ExecuteStartSequence())
                Application.Run(sequence);
        }
    }
}
