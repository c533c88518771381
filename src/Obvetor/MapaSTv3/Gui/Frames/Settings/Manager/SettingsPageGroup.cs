/*
 * Groups settings pages under a caption and glyph, and keeps two-way links consistent with both
 * the owning manager and its pages. Setting Manager moves the group between managers' Groups
 * lists. Changes to Pages set or clear each page's Group back-reference through the list's change
 * event.
 */
using System.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Manager {
	public class SettingsPageGroup : ISettingsPageGroup {
		private ISettingsPagesManager manager;
		private string caption;
		private Image glyph;

		private GeoList<ISettingsPage> pages = new GeoList<ISettingsPage>();

		public SettingsPageGroup() {
			pages.ListChanged += new GeoListChangedEventHandler<ISettingsPage>(Pages_ListChanged);
		}

		public ISettingsPagesManager Manager {
			get { return manager; }
			set {
				// The equality guard ends the round trip: adding this group to the manager's
				// Groups makes the manager assign Manager again with the same value, which then
				// does nothing.
				if (manager != value) {
					if (manager != null && manager.Groups.Contains(this))
						manager.Groups.Remove(this);

					// Assigned before the Add below, so the manager's callback into this setter
					// already sees an equal value.
					manager = value;

					if (manager != null && !manager.Groups.Contains(this))
						manager.Groups.Add(this);
				}
			}
		}

		public GeoList<ISettingsPage> Pages {
			get { return pages; }
		}

		public string Caption {
			get { return caption; }
			set {
				if (caption != value)
					caption = value;
			}
		}

		public Image Glyph {
			get { return glyph; }
			set {
				if (glyph != value)
					glyph = value;
			}
		}

		/// <summary>
		/// Add sets the group back-reference on the added pages, while Remove and Clear set it to
		/// null on the affected pages.
		/// </summary>
		private void Pages_ListChanged(object sender, GeoListChangedEventArgs<ISettingsPage> args) {
			switch (args.Action) {
				case GeoListAction.Add:
					foreach (ISettingsPage page in args.Items)
						page.Group = this;
					break;

				case GeoListAction.Remove:
					foreach (ISettingsPage page in args.Items)
						page.Group = null;
					break;

				case GeoListAction.Clear:
					foreach (ISettingsPage page in args.Items)
						page.Group = null;
					break;
			}
		}
	}
}
