/*
 * Declares the manager contract that ties page groups, the selected page and a browser together,
 * with events for loading, saving and selection changes, and the per-page loading and saving mode
 * choices.
 */
using System;
using System.Windows.Forms;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Common
{
    /// <summary>
    /// SettingsSaved handlers receive SettingsSavedEventArgs, unlike the plain EventHandler used by
    /// the other three events.
    /// </summary>
    public delegate void SettingsSavedEventHandler(object sender, SettingsSavedEventArgs args);

    //--------------------------------------------------------------------------------------------------
    public interface ISettingsPagesManager
    {
        event EventHandler SettingsLoaded;
        event SettingsSavedEventHandler SettingsSaved;
        event EventHandler SelectedPageChanging;
        event EventHandler SelectedPageChanged;
        /// <summary>
        /// Browser and ISettingsBrowser.PagesManager reference each other, and both have setters,
        /// so either side can set the link.
        /// </summary>
        ISettingsBrowser Browser { get; set; }
        GeoList<ISettingsPageGroup> Groups { get; }
        ISettingsPage SelectedPage { get; set; }
        bool AnySaved { get; }
        void LoadSettings();
        void SaveSettings();
        void RestoreDefaults();
    }

    //--------------------------------------------------------------------------------------------------
    public enum SettingsPageLoadingMode
    {
        Always,
        Lazy
    }

    //--------------------------------------------------------------------------------------------------
    public enum SettingsPageSavingMode
    {
        Always,
        WhenModified
    }
}
