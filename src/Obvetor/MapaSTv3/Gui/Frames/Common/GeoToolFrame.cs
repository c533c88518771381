using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Obvetor.MapaSTv3.Gui.Controls.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
	/// <summary>
	/// A frame with tools: the links that a frame appends are shown in its menu bar (top) or its
	/// status bar (bottom), while the bar is enabled and has links; the tools menu links follow the
	/// menu bar's, after the tools menu's own
	/// "restore defaults" item. Preload runs once when the frame is loaded.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class GeoToolFrame : GeoFrame
	{
		private readonly BarManager toolBarManager;
		private readonly BarButtonItem btnRestoreDefaults;
		private bool menuBarVisible = true;
		private bool statusBarVisible = true;
		private readonly Dictionary<GeoToolFrameLinkContainer, Bar> bars = new Dictionary<GeoToolFrameLinkContainer, Bar>();
		private readonly Dictionary<GeoToolFrameLinkContainer, List<LinkPersistInfo>> links = new Dictionary<GeoToolFrameLinkContainer, List<LinkPersistInfo>>();

		public GeoToolFrame()
		{
			this.toolBarManager = new BarManager();
			this.toolBarManager.Form = this;
			this.bars[GeoToolFrameLinkContainer.MenuBar] = this.CreateBar("MenuBar", DockStyle.Top);
			this.bars[GeoToolFrameLinkContainer.StatusBar] = this.CreateBar("StatusBar", DockStyle.Bottom);
			this.bars[GeoToolFrameLinkContainer.ToolsMenu] = this.bars[GeoToolFrameLinkContainer.MenuBar];

			this.btnRestoreDefaults = new BarButtonItem(this.toolBarManager, "Przywróć domyślne");
			this.btnRestoreDefaults.ItemClick += (sender, e) => this.RestoreDefaultSettings();
			this.AppendLinks(GeoToolFrameLinkContainer.ToolsMenu, new[] { new LinkPersistInfo(btnRestoreDefaults, true) });
		}

		/// <summary>
		/// Whether the tools menu offers to restore the defaults.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool RestoreDefaultsEnabled
		{
			get { return this.btnRestoreDefaults.Visibility == BarItemVisibility.Always; }
			set { this.btnRestoreDefaults.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
		}

		/// <summary>
		/// Restores the frame's default settings and its default size.
		/// </summary>
		public void RestoreDefaultSettings()
		{
			this.RestoreDefaults();
			this.RestoreDefaultSize();
		}

		protected virtual void Preload()
		{
		}

		protected virtual void RestoreDefaults()
		{
		}

		protected virtual void RestoreDefaultSize()
		{
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			if (! this.DesignMode)
				this.Preload();
		}

		/// <summary>
		/// The links appended to the container, in the order they came.
		/// </summary>
		public IEnumerable<LinkPersistInfo> GetLinks(GeoToolFrameLinkContainer container)
		{
			List<LinkPersistInfo> containerLinks;
			return this.links.TryGetValue(container, out containerLinks) ? containerLinks.AsReadOnly() : Enumerable.Empty<LinkPersistInfo>();
		}

		/// <summary>
		/// Enables or disables the items of the links appended to the container.
		/// </summary>
		public void SetLinksEnabled(GeoToolFrameLinkContainer container, bool enabled)
		{
			foreach (LinkPersistInfo info in this.GetLinks(container))
				info.Item.Enabled = enabled;
		}

		public void AppendLinks(GeoToolFrameLinkContainer container, IEnumerable<LinkPersistInfo> linkInfos)
		{
			List<LinkPersistInfo> containerLinks;
			if (! this.links.TryGetValue(container, out containerLinks))
				this.links[container] = containerLinks = new List<LinkPersistInfo>();

			Bar bar;
			this.bars.TryGetValue(container, out bar);

			foreach (LinkPersistInfo info in linkInfos.ToList())
			{
				containerLinks.Add(info);

				if (bar != null)
					bar.LinksPersistInfo.Add(info);
			}

			this.UpdateBarsVisibility();
		}

		/// <summary>
		/// Appends the links, or puts them, in their order, before the container's links (Begin).
		/// </summary>
		public void AppendLinks(GeoToolFrameLinkContainer container, IEnumerable<LinkPersistInfo> linkInfos, BarItemLinkLocation location)
		{
			if (location != BarItemLinkLocation.Begin)
			{
				this.AppendLinks(container, linkInfos);
				return;
			}

			List<LinkPersistInfo> containerLinks;
			if (! this.links.TryGetValue(container, out containerLinks))
				this.links[container] = containerLinks = new List<LinkPersistInfo>();

			Bar bar;
			this.bars.TryGetValue(container, out bar);

			int index = 0;
			foreach (LinkPersistInfo info in linkInfos.ToList())
			{
				containerLinks.Insert(index, info);

				if (bar != null)
				{
					bar.LinksPersistInfo.Insert(index, info);
					ToolStripItem stripItem = bar.ItemLinks.Last().ToolStripItem;
					bar.ToolStrip.Items.Remove(stripItem);
					bar.ToolStrip.Items.Insert(index, stripItem);
				}
				index++;
			}

			this.UpdateBarsVisibility();
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool MenuBarVisible
		{
			get { return this.menuBarVisible; }
			set
			{
				this.menuBarVisible = value;
				this.UpdateBarsVisibility();
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool StatusBarVisible
		{
			get { return this.statusBarVisible; }
			set
			{
				this.statusBarVisible = value;
				this.UpdateBarsVisibility();
			}
		}

		private void UpdateBarsVisibility()
		{
			Bar menuBar = this.bars[GeoToolFrameLinkContainer.MenuBar];
			Bar statusBar = this.bars[GeoToolFrameLinkContainer.StatusBar];
			menuBar.Visible = this.menuBarVisible && menuBar.ItemLinks.Count > 0;
			statusBar.Visible = this.statusBarVisible && statusBar.ItemLinks.Count > 0;
		}

		private Bar CreateBar(string name, DockStyle dock)
		{
			Bar bar = new Bar(this.toolBarManager, name);
			this.toolBarManager.Bars.Add(bar);
			bar.ToolStrip.Dock = dock;
			bar.Visible = false;
			this.Controls.Add(bar.ToolStrip);
			return bar;
		}
	}
}
