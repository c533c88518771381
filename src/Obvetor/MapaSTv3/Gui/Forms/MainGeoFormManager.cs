/*
 * Controls which ribbon items, ribbon pages and dock panels the main window shows, across three
 * GUI modes (Advanced, Simple, Mini) and a full-screen state. Setting Mode or FullScreenEnabled
 * runs ApplyMode or ApplyFullScreen only when the value actually changes. ApplyMode works on the
 * cached items list, which the constructor fills and CheckLayerTemplateItems rebuilds, and then
 * hides hiddenItems and any empty groups and pages. Entering full screen saves the dock layout as
 * text, and leaving restores it, unless a user docking or visibility change has discarded it in
 * between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Serializing;
using System.IO;

namespace Obvetor.MapaSTv3.Gui.Forms
{
	/// <summary>
	/// Klasa zajmuje się zarządzeniem stanem widoczności kontrolek na głównym oknie programu
	/// </summary>
	public class MainGeoFormManager
	{
		public event EventHandler OnModeChanged;

		private GuiMode mode;
		private IMainGeoForm mainForm;
		/// <summary>
		/// Snapshot of the ribbon's items; ApplyMode only changes items in this list, so items
		/// added to the ribbon later are untouched until CheckLayerTemplateItems refills it.
		/// </summary>
		private List<BarItem> items = new List<BarItem>();
		private List<BarItem> hiddenItems = new List<BarItem>();
		private List<BarItem> simpleModeItems = new List<BarItem>();
		private List<BarItem> miniModeItems = new List<BarItem>();
		/// <summary>
		/// Group built in Mini mode with links to layer-template items; it is kept across mode
		/// switches and reused on return to Mini.
		/// </summary>
		private RibbonPageGroup miniModeRibbonGroup;
		private bool fullScreenEnabled;
		private bool isRibbonMinimized;
		/// <summary>
		/// Dock layout captured on entering full screen; null means there is nothing to restore on
		/// exit.
		/// </summary>
		private string dockManagerLayout;
		/// <summary>
		/// While true, the dock event handlers keep dockManagerLayout, so the manager's own hiding
		/// and restoring is not taken for a user change.
		/// </summary>
		private bool suppressDockManagerLayoutClear;

		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="mainForm">Główne okno z którym będzie powiązana ta klasa</param>
		public MainGeoFormManager(IMainGeoForm mainForm)
		{
			this.mainForm = mainForm;
			items.AddRange(mainForm.RibbonControl.Items.Cast<BarItem>());

			// Any docking or visibility change made while the flag is off drops the saved layout,
			// so leaving full screen keeps that newer arrangement instead of overwriting it.
			mainForm.DockManager.EndDocking += MapMainForm_DockManager_EndDocking;
			mainForm.DockManager.VisibilityChanged +=
				MapMainForm_DockManager_VisibilityChanged;
		}

		public GuiMode Mode
		{
			get { return mode; }
			set
			{
				if (mode != value)
				{
					mode = value;
					// Raises OnModeChanged through ApplyMode; assigning the current value does
					// nothing.
					ApplyMode(value, true);
				}
			}
		}

		public bool FullScreenEnabled
		{
			get { return fullScreenEnabled; }
			set
			{
				if (fullScreenEnabled != value)
				{
					fullScreenEnabled = value;
					ApplyFullScreen();
				}
			}
		}

		public List<BarItem> HiddenItems
		{
			get
			{
				return hiddenItems;
			}
		}

		public List<BarItem> SimpleModeItems
		{
			get
			{
				return simpleModeItems;
			}
		}

		public List<BarItem> MiniModeItems
		{
			get
			{
				return miniModeItems;
			}
		}

		private void ApplyFullScreen()
		{
			mainForm.Enabled = false;
			if (fullScreenEnabled)
			{
				// Captured before any panel is hidden, so the text holds the pre-full-screen
				// arrangement.
				dockManagerLayout = SerializeLayoutToText(mainForm.DockManager);
				suppressDockManagerLayoutClear = true;
				mainForm.DockManager.BeginUpdate();
				// Only non-floating panels with no child panels are switched to auto-hide and
				// collapsed at once.
				foreach (var panel in
					mainForm.DockManager.Panels.Cast<DockPanel>().ToList().
					Where(p => p.Count == 0 && p.Dock != DockingStyle.Float))
				{
					panel.Visibility = DockVisibility.AutoHide;
					panel.HideImmediately();
				}

				mainForm.DockManager.EndUpdate();
				suppressDockManagerLayoutClear = false;

				// Remembers the ribbon's state so leaving full screen returns to it rather than
				// always expanding the ribbon.
				isRibbonMinimized = mainForm.RibbonControl.Minimized;
				mainForm.RibbonControl.Minimized = true;
			}
			else
			{
				// Obsługa zmian widoczności dockManagera musi być wyłączona na czas przywracania wyglądu.
				if (dockManagerLayout != null)
				{
					suppressDockManagerLayoutClear = true;
					mainForm.DockManager.BeginUpdate();
					DeserializeLayoutFromText(mainForm.DockManager, dockManagerLayout);
					mainForm.DockManager.EndUpdate();
					suppressDockManagerLayoutClear = false;
				}

				mainForm.RibbonControl.Minimized = isRibbonMinimized;
			}

			mainForm.Padding = fullScreenEnabled ? new Padding(10) : new Padding(0);

			mainForm.FormBorderStyle = fullScreenEnabled ? FormBorderStyle.None : FormBorderStyle.Sizable;
			mainForm.Enabled = true;
		}

		public static string SerializeLayoutToText(ISupportXtraSerializer serializer)
		{
			// The layout is written to memory, rewound to the start and read back as text;
			// DeserializeLayoutFromText encodes that text as UTF-8, so the two methods form a
			// round trip.
			var stream = new MemoryStream();
			serializer.SaveLayoutToStream(stream);
			stream.Position = 0;
			var reader = new StreamReader(stream);
			var text = reader.ReadToEnd();
			stream.Close();
			stream.Dispose();
			return text;
		}

		public static void DeserializeLayoutFromText(ISupportXtraSerializer serializer, string layoutAsText)
		{
			var stream = new MemoryStream(Encoding.UTF8.GetBytes(layoutAsText));
			serializer.RestoreLayoutFromStream(stream);
			stream.Close();
			stream.Dispose();
		}

		/// <summary>
		/// Metoda, która przechodzi szablony warstw i przerzuca je do trybu mini(do ribona) w razie potrzeby
		/// </summary>
		public void CheckLayerTemplateItems()
		{
			// The old mini group and its items are removed before the ribbon is read again, so the
			// next Mini apply rebuilds the group from the current layer-template items; the mode
			// is re-applied without raising the event.
			items.Clear();

			if (miniModeRibbonGroup != null)
			{
				// ToArray copies the links first because removing items changes the group's link
				// collection.
				foreach (var b in miniModeRibbonGroup.ItemLinks.Cast<BarItemLink>().ToArray())
				{
					mainForm.RibbonControl.Items.Remove(b.Item);
				}

				mainForm.RibbonControl.Pages[0].Groups.Remove(miniModeRibbonGroup);
				miniModeRibbonGroup = null;
			}

			items.AddRange(mainForm.RibbonControl.Items.Cast<BarItem>());
			ApplyMode(mode, false);
		}

		private void ApplyMode(GuiMode mode, bool fireChangedEvent)
		{
			switch (mode)
			{
				case GuiMode.Advanced:
					// Advanced shows every cached item; hiddenItems are still suppressed after the
					// switch.
					items.ForEach(item =>
					{
						item.Visibility = BarItemVisibility.Always;
					});

					if (miniModeRibbonGroup != null)
					{
						mainForm.RibbonControl.Pages[0].Groups.Remove(miniModeRibbonGroup);
					}

					break;

				case GuiMode.Simple:
					foreach (var item in items)
					{
						// Only items listed in SimpleModeItems stay visible; hidden check items
						// are unchecked so a hidden toggle does not stay switched on.
						var isVisible = simpleModeItems.Contains(item);
						item.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
						if (item.Visibility == BarItemVisibility.Never && item is BarCheckItem)
						{
							(item as BarCheckItem).Checked = false;
						}
					}

					if (miniModeRibbonGroup != null)
					{
						mainForm.RibbonControl.Pages[0].Groups.Remove(miniModeRibbonGroup);
					}

					break;

				case GuiMode.Mini:
					foreach (var item in items)
					{
						// Mini shows MiniModeItems plus every item whose Tag is a layer template
						// config.
						var isVisible = miniModeItems.Contains(item) || item.Tag is ILayerTemplateConfig;
						item.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;

						if (item.Visibility == BarItemVisibility.Never && item is BarCheckItem)
						{
							(item as BarCheckItem).Checked = false;
						}
					}

					// dodajemy wszystkie górne warstwy do pierwszej zakładki
					if (items.Any(i => i.Tag is ILayerTemplateConfig))
					{
						mainForm.RibbonControl.BeginInit();
						try
						{
							// The group is built once, from the layer-template items present at
							// that moment; later Mini applies add the same group back to the first
							// page.
							if (miniModeRibbonGroup == null)
							{
								miniModeRibbonGroup = new RibbonPageGroup();
								miniModeRibbonGroup.Text = "Warstwy";
								miniModeRibbonGroup.Name = "rbnGrpMiniMode";
								miniModeRibbonGroup.AllowTextClipping = false;
								miniModeRibbonGroup.ShowCaptionButton = false;
								miniModeRibbonGroup.Visible = true;
								miniModeRibbonGroup.ItemLinks.AddRange(items.Where(i => i.Tag is ILayerTemplateConfig).ToArray());
							}

							mainForm.RibbonControl.Pages[0].Groups.Add(miniModeRibbonGroup);
						}
						finally
						{
							mainForm.RibbonControl.EndInit();
						}
					}

					break;
			}

			// Runs after every mode, so an item in HiddenItems stays hidden even if the mode would
			// show it.
			foreach (var hidden in hiddenItems)
			{
				hidden.Visibility = BarItemVisibility.Never;
				if (hidden is BarCheckItem)
				{
					(hidden as BarCheckItem).Checked = false;
				}
			}

			foreach (RibbonPage page in mainForm.RibbonControl.Pages)
			{
				foreach (RibbonPageGroup group in page.Groups)
				{
					// A group is visible when at least one of its linked items is shown; a page is
					// visible when any of its groups is, except that the second page (index 1) is
					// always hidden in Mini.
					group.Visible = group.ItemLinks.Cast<BarItemLink>().
						Any(item => item.Item.Visibility == BarItemVisibility.Always);
				}

				page.Visible = page.Groups.Cast<RibbonPageGroup>().
					Any(item => item.Visible) &&
					!(mode == GuiMode.Mini && page.PageIndex == 1);
			}

			if (fireChangedEvent && OnModeChanged != null)
				OnModeChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Pokazuje dock panel(lub otwiera, jeżeli jest automatycznie schowany)
		/// </summary>
		/// <param name="panel">Panel który chcemy otworzyć</param>
		/// <param name="permanentShow">Jeżeli true - docki zostana automatycznie zapisane po powrocie do domylnego trybu gui</param>
		public void ShowDockPanel(DockPanel panel, bool permanentShow)
		{
			// Uses the same panel filter as full-screen hiding. With permanentShow the root panel
			// is made permanently visible instead of sliding out, and if the dock manager reports
			// that change, the handler discards the saved full-screen layout.
			if (panel.Count == 0 && panel.Dock != DockingStyle.Float)
			{
				if (permanentShow)
				{
					panel.RootPanel.Visibility = DockVisibility.Visible;
				}
				panel.Show();
			}
		}

		private void MapMainForm_DockManager_EndDocking(object sender, EndDockingEventArgs e)
		{
			// Ignored while the manager is changing the dock layout itself.
			if (!suppressDockManagerLayoutClear)
			{
				dockManagerLayout = null;
			}
		}

		private void MapMainForm_DockManager_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
		{
			if (!suppressDockManagerLayoutClear)
			{
				dockManagerLayout = null;
			}
		}
	}
}
