/*
 * Coordinates the settings dialog's page groups: it loads, saves and resets pages across all
 * groups and tracks which page is selected. Adding a group to Groups sets that group's Manager
 * back to this instance, and the Browser property is linked the same way in both directions. Pages
 * load in two ways: eager-load pages are initialized in LoadSettings, and any other page is
 * initialized and loaded the first time it is selected. SaveSettings writes only loaded pages, and
 * it saves the shared map configuration when a map page was among them. The Loaded and Saved
 * events are raised after the work is done.
 */
using System;
using System.Linq;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Gui.Framework;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Manager {
	public class SettingsPagesManager : ISettingsPagesManager {
		private ISettingsBrowser browser;
        ISettingsPage selectedPage;
		private bool anySaved;
		
		private GeoList<ISettingsPageGroup> groups = new GeoList<ISettingsPageGroup>();

		public SettingsPagesManager() {
			groups.ListChanged += new GeoListChangedEventHandler<ISettingsPageGroup>(Groups_ListChanged);
		}

		public event EventHandler SettingsLoaded;
		public event SettingsSavedEventHandler SettingsSaved;
		public event EventHandler SelectedPageChanging;
		public event EventHandler SelectedPageChanged;

		public ISettingsBrowser Browser {
			get { return browser; }
			set {
				// Mirrors SettingsPageGroup.Manager: the old browser is detached first, and the
				// new browser's callback into this setter sees an equal value and stops.
				if (browser != value) {
					if (browser != null && browser.PagesManager == this)
						browser.PagesManager = null;

					browser = value;

					if (browser != null && browser.PagesManager != this)
						browser.PagesManager = this;
				}
			}
		}

		public GeoList<ISettingsPageGroup> Groups {
			get { return groups; }
		}

		public ISettingsPage SelectedPage {
            get { return selectedPage; }
			set {
                // The order matters: the old page is deactivated in the Changing step before the
                // field changes, and the new page is prepared in the Changed step after it.
                if (selectedPage != value) {
                    OnSelectedPageChanging(EventArgs.Empty);

                    selectedPage = value;

                    OnSelectedPageChanged(EventArgs.Empty);
				}
			}
		}

		public bool AnySaved {
			get { return anySaved; }
		}

		public void LoadSettings() {
            // Only pages with the Always load mode are loaded here; other pages wait until
            // OnSelectedPageChanged selects them.
            var itemPages =
				from itemGroup in Groups
                from itemPage in itemGroup.Pages
                where itemPage.LoadMode == SettingsPageLoadingMode.Always
				select itemPage;

            foreach (ISettingsPage itemPage in itemPages) {
                itemPage.Initialize();
                itemPage.LoadSettings();
            }

            OnSettingsLoaded(EventArgs.Empty);
		}

		public void SaveSettings() {
            // Pages that were never loaded are skipped even when their save mode is Always,
            // because they have nothing to write back.
            var itemPages =
                from itemGroup in Groups
                from itemPage in itemGroup.Pages
                where itemPage.Loaded && (itemPage.Modified || itemPage.SaveMode == SettingsPageSavingMode.Always)
                select itemPage;

            // AnySaved is true when at least one page qualifies for saving, and false when no
            // group or page matches.
            anySaved = itemPages.Any();

			foreach (ISettingsPage itemPage in itemPages)
				itemPage.SaveSettings();

			// The map configuration is saved once after the page saves, no matter how many map
			// pages took part.
			if (itemPages.Any(page => page is MapSettingsPage)) {
				var config = (ConfigEntry)GuiFramework.MapConfigEntry;
				config.Save();
			}

            OnSettingsSaved(new SettingsSavedEventArgs(itemPages));
		}

		public void RestoreDefaults() {
			// Unlike load and save, defaults are restored on every page in every group, loaded or
			// not.
			var itemPages =
				from itemGroup in Groups
				from itemPage in itemGroup.Pages
				select itemPage;

			foreach (ISettingsPage itemPage in itemPages)
				itemPage.RestoreDefaults();
		}

		public virtual void OnSettingsLoaded(EventArgs args) {
			if (SettingsLoaded != null)
				SettingsLoaded(this, args);
		}

		public virtual void OnSettingsSaved(SettingsSavedEventArgs args) {
			if (SettingsSaved != null)
				SettingsSaved(this, args);
		}

		protected virtual void OnSelectedPageChanging(EventArgs args) {
            if (selectedPage != null)
                selectedPage.Deactivate();

			if (SelectedPageChanging != null)
				SelectedPageChanging(this, args);
		}

        protected virtual void OnSelectedPageChanged(EventArgs args) {
			// Setting the selection to null skips this block, so only the Changed event is raised.
			if (selectedPage != null) {
                // Lazy path for pages not loaded eagerly: the page is initialized, then loaded,
                // then activated. For a page already loaded, only Activate runs.
                if (!selectedPage.Initialized)
                    selectedPage.Initialize();

                if (!selectedPage.Loaded)
                    selectedPage.LoadSettings();

                selectedPage.Activate();
			}

			if (SelectedPageChanged != null)
				SelectedPageChanged(this, args);
		}

		/// <summary>
		/// Keeps each group's Manager in step with the list: added groups point back to this
		/// manager, and removed or cleared groups are detached.
		/// </summary>
		private void Groups_ListChanged(object sender, GeoListChangedEventArgs<ISettingsPageGroup> args) {
			switch (args.Action) {
				case GeoListAction.Add:
					foreach (ISettingsPageGroup group in args.Items)
						group.Manager = this;
					break;

				case GeoListAction.Remove:
					foreach (ISettingsPageGroup group in args.Items)
						group.Manager = null;
					break;

				case GeoListAction.Clear:
					foreach (ISettingsPageGroup group in args.Items)
						group.Manager = null;
					break;
			}
		}
	}
}
