/*
 * Handles three groups of main-form events: a nearest-SiS search started from a search-result
 * drop-down, load and refresh notifications from feature sources and WMS raster sources, and
 * ribbon buttons for map projects, logout, exit and the admin page. The nearest search picks one
 * visible GPS layer, asking the user when there are several. It then runs the distance query as a
 * background operation and, on completion, fills the SiS grid and highlights the result. The load
 * handlers share reloadingLayerIds: a layer id is added when loading starts and removed when it
 * ends, with RefreshLoadingMarquee called after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Frames.MapProject;
using static Obvetor.ObraTix.Framework;
using DevExpress.XtraBars;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3
{
	public partial class MapMainForm : Obvetor.ObraTix.GUIFramework.MainForm, IMainGeoForm, IBackgroundOperationSupporter
	{
		/// <summary>
		/// The clicked item's Tag must hold a SearchMatch, since sm is used without a null check.
		/// mapLayers is a lazy LINQ query, so Any, Count and First each re-enumerate the visible
		/// layers.
		/// </summary>
		private void BtnIncNearestSis_DropDownMenuItemClick(object sender, ItemClickEventArgs e)
		{
			SearchMatch sm = e.Item.Tag as SearchMatch;
			var mapLayers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<GalneniaSisFeatureLayerWrp>();
			GalneniaSisFeatureLayerWrp pspGpsLayer = null;
			if (!mapLayers.Any())
			{
				mapViewer.ShowMessage(GeoMessageKind.Information, "Nie znaleziono widocznych warstw GPS");
				return;
			}
			// With several visible GPS layers the user picks exactly one in a single-check dialog,
			// and cancelling aborts the search. The `as` cast yields null if the checked layer is
			// not a GalneniaSisFeatureLayerWrp.
			if (mapLayers.Count() > 1)
			{
				IGeoForm<LayerSelectionFrame> layerSelectionForm = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();
				layerSelectionForm.Frame.Layers = mapLayers.Cast<LayerWrp>();
				layerSelectionForm.Frame.LayersMultiCheck = false;
				if (layerSelectionForm.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				pspGpsLayer = layerSelectionForm.Frame.GetCheckedLayers().First() as GalneniaSisFeatureLayerWrp;
			}
			else
			{
				pspGpsLayer = mapLayers.First();
			}
			// One data object carries the search point (the centre of the matched feature's shape)
			// and the chosen layer into DoWork, and returns the result to WorkCompleted.
			var searchData = new ResultThreadData<PointShape, GalneniaSisFeatureLayerWrp, Dictionary<Feature, double>>();
			searchData.Param1 = sm.Feature.GetShape().GetCenterPoint();
			searchData.Param2 = pspGpsLayer;
			CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(new DoWorkEventHandler(GetIncNearestSisFeatures_DoWork),
				new RunWorkerCompletedEventHandler(GetIncNearestSisFeatures_WorkCompleted), searchData, "Szukanie najbliższych SiS...", true, false);
		}

		/// <summary>
		/// Runs on the background worker. It stores the data object in e.Result before searching so
		/// the completion handler gets it back. GetNearestFeatures is given every feature of the
		/// layer and the configured radius in meters, and returns a map from feature to distance.
		/// </summary>
		private void GetIncNearestSisFeatures_DoWork(Object sender, DoWorkEventArgs e)
		{
			var searchData = e.Argument as ResultThreadData<PointShape, GalneniaSisFeatureLayerWrp, Dictionary<Feature, double>>;
			e.Result = searchData;
			double searchRadius = GuiFramework.MapConfigEntry.MapConfig.Swd.NearestFeatureSearchRadiusInMeters;
			searchData.Result = mapViewer.RoutingManager.GetNearestFeatures(searchData.Param1,
				searchData.Param2.FeatureSource.GetAllFeatures(), searchRadius);
		}

		/// <summary>
		/// Uses the result dictionary in the order GetNearestFeatures filled it. The first entry is
		/// taken as the nearest, and only the first ten go to the grid.
		/// </summary>
		public void GetIncNearestSisFeatures_WorkCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
			var searchData = e.Result as ResultThreadData<PointShape, GalneniaSisFeatureLayerWrp, Dictionary<Feature, double>>;
			var searchResults = searchData.Result;
			double searchRadius = GuiFramework.MapConfigEntry.MapConfig.Swd.NearestFeatureSearchRadiusInMeters;
			if (searchResults.Any())
			{
				var infos = new List<FeatureInfo>();
				foreach (var result in searchResults.Take(10))
				{
					var fi = new FeatureInfo(result.Key, searchData.Param2);
					// The distance is converted from meters to the map's display unit and
					// formatted to two decimals. For example, 1234.567 m shown in kilometers
					// becomes "1.23".
					fi.AuxColumnValues.Add(FeaturesGridColumnsRepository.SisToIncDistance.FieldName,
						GeoHelper.ConvertDistance(result.Value, DistanceUnitEx.Meter, mapViewer.DistanceUnit).ToString("0.00"));
					infos.Add(fi);
				}
				ctrlSisFeatures.DataSource = infos;
				var nearestFeature = searchResults.First().Key;
				// Draws a segment from the search point to the nearest feature. The `as
				// PointShape` cast expects SiS features to be point shapes.
				LineShape ls = new LineShape(new[] { new Vertex(searchData.Param1), new Vertex(nearestFeature.GetShape() as PointShape) });
				var routeLine = ls.GetFeature();
				// Buffers the search point by the same radius used in DoWork, so the highlighted
				// circle shows the area that was searched. It is drawn together with the segment
				// and the nearest feature.
				var clickNearestFeature = searchData.Param1.Buffer(searchRadius, (GeographyUnit)mapViewer.MapUnit, DistanceUnit.Meter).GetFeature();
				mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(
					new[] { clickNearestFeature, routeLine, nearestFeature }, true);
				guiManager.ShowDockPanel(this.dockPnlSis, true);
			}
			else
			{
				// With no results the grid is cleared, but the search circle is still highlighted,
				// so the user sees that the area was empty.
				ctrlSisFeatures.DataSource = null;
				Feature clickNearestFeature = searchData.Param1.Buffer(searchRadius, (GeographyUnit)mapViewer.MapUnit, DistanceUnit.Meter).GetFeature();
				mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new[] { clickNearestFeature }, true);
			}

		}

		/// <summary>
		/// Marks the layer as loading. The Contains check keeps the id unique, so the single Remove
		/// in FeaturesReloaded clears it.
		/// </summary>
		private void SwdFeatureSource_FeaturesReloading(Object sender, EventArgs e)
		{
			SwdFeatureSourceWrp qsw = sender as SwdFeatureSourceWrp;
			string layerId = qsw.FeatureLayer.Id.ToString();
			if (!reloadingLayerIds.Contains(layerId))
			{
				reloadingLayerIds.Add(layerId);
			}
			RefreshLoadingMarquee();
		}

		/// <summary>
		/// Returns early when the viewer or source is gone. In that case the layer id stays in
		/// reloadingLayerIds.
		/// </summary>
		private void SwdFeatureSource_FeaturesReloaded(Object sender, SwdFeaturesModifiedEventArgs e)
		{
			var featureSource = sender as SwdFeatureSourceWrp;
			if (mapViewer.IsDisposed || featureSource == null || featureSource.IsDisposed)
			{
				return;
			}
			if (featureSource.FeatureLayer != null && featureSource.FeatureLayer.Overlay != null)
			{
				// In Identifiers mode with notices shown in the information window, the
				// EmptyFeatures section for this layer is rebuilt. The old section with the same
				// layer id is removed first so repeated reloads do not stack sections. Each
				// ignored feature adds one item holding its DisplayColumn value.
				if(featureSource.Filter.Mode == SwdFilterMode.Identifiers)
				{
					if(featureSource.Filter.GeneralSection.NoticesKind == NoticesKind.ShowInInformationWindow)
					{
						var columnName = featureSource.DisplayColumn;
						ctrlInfo.InformationsEdit.InfoContent.Sections.RemoveAll(item =>
							item.InfoKind == InfoKind.EmptyFeatures
							&& item.Id == featureSource.FeatureLayer.Id
						);
						var section = new InfoSection(InfoKind.EmptyFeatures, featureSource.FeatureLayer.Id, featureSource.FeatureLayer.Name);
						foreach (var f in featureSource.GetIgnoredFeatures())
						{
							var value = f.ToFeature().ColumnValues[columnName];
							var infoValuesColumns = new Dictionary<string, string>();
							infoValuesColumns.Add(columnName, value);
							var item = new InfoSectionItem
							(
								infoValuesColumns,
								GuiFramework.MapConfigEntry.MapConfig.Info.ColumnsNamesAppearance,
								GuiFramework.MapConfigEntry.MapConfig.Info.ColumnsValuesAppearance
							);
							section.Items.Add(item);
						}
						ctrlInfo.InformationsEdit.InfoContent.InfoKindHeaderAppearance = GuiFramework.MapConfigEntry.MapConfig.Info.InfoKindHeaderAppearance;
						ctrlInfo.InformationsEdit.InfoContent.SectionNameAppearance = GuiFramework.MapConfigEntry.MapConfig.Info.SectionNameAppearance;
						ctrlInfo.InformationsEdit.InfoContent.Sections.Add(section);
						ctrlInfo.InformationsEdit.RefreshContents();
					}
				}
				// Redraws the layer's overlay. SiS sources also refresh their row in the GPS grid.
				mapViewer.Refresh(featureSource.FeatureLayer.Overlay, false);
				if(featureSource is SisFeatureSourceWrp)
				{
					this.RefreshGpsGrid(new[] { (featureSource as SisFeatureSourceWrp).FeatureLayer as SisFeatureLayerWrp });
				}
			}
			// Features reported by the reload are highlighted only in Identifiers mode and only
			// when the event carries items.
			if(featureSource.Filter.Mode == SwdFilterMode.Identifiers && e.Items != null && e.Items.Any())
			{
				mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(e.Items, true);
			}
			// Ends the loading state begun in FeaturesReloading and updates the marquee.
			string layerId = featureSource.FeatureLayer.Id.ToString();
			reloadingLayerIds.Remove(layerId);
			RefreshLoadingMarquee();
		}

		/// <summary>
		/// Runs only while the viewer, source, layer and overlay all exist. For SiS sources, an
		/// Update that contains the followed feature's id replaces featureToFollow with the new
		/// version and recentres the map on it, so following tracks moving features. A new version
		/// without a shape or centre is ignored. Every source type then refreshes the features
		/// manager and the overlay.
		/// </summary>
		private void SwdFeatureSource_FeaturesModified(Object sender, FeaturesModifiedEventArgs e)
		{
			var featureSource = sender as FeatureSourceWrp;
			if (!mapViewer.IsDisposed && featureSource != null && !featureSource.IsDisposed &&
				featureSource.FeatureLayer != null && featureSource.FeatureLayer.Overlay != null)
			{
				if (featureSource is SisFeatureSourceWrp)
				{
					this.RefreshGpsGrid(new[] { (featureSource as SisFeatureSourceWrp).FeatureLayer as SisFeatureLayerWrp });
					if(featureToFollow != null && e.Items != null && e.ModificationKind == FeatureSourceModificationKind.Update &&
						e.Items.Any(item => item.Id != null && item.Id.Equals(featureToFollow.Id)))
					{
						// refeshnięty element, za którym śledzona wcześniej - aktualizacja
						var currentValue = e.Items.First(item => item.Id != null && item.Id.Equals(featureToFollow.Id));
						if(currentValue.GetShape() != null && currentValue.GetShape().GetCenterPoint() != null)
						{
							featureToFollow = currentValue;
							mapInteractionManager.CenterMap(currentValue.GetShape().GetCenterPoint(), CoreFramework.MapSrid, -1);
						}
					}
				}
				this.RefreshFeaturesManager(new[] { featureSource.FeatureLayer });
				mapViewer.Refresh(featureSource.FeatureLayer.Overlay, false);
			}
		}

		/// <summary>
		/// The disposal and logout check comes before Invoke, because invoking on a disposed form
		/// fails. When called off the UI thread, the handler re-invokes itself synchronously with
		/// the same arguments and returns, so the body runs once, on the UI thread.
		/// </summary>
		private void WmsRasterSource_Downloading(Object sender, EventArgs e)
		{
			if (this.IsDisposed || this.Disposing || this.LoggingOut)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				object[] parameters = new[] { sender, e };
				this.Invoke(new EventHandler(WmsRasterSource_Downloading), parameters);
				return;
			}
			var wmsSource = sender as WmsRasterSourceWrp;
			if (mapViewer.IsDisposed || wmsSource == null || wmsSource.IsDisposed)
			{
				return;
			}
			string layerId = wmsSource.RasterLayer.Id.ToString();
			if (!reloadingLayerIds.Contains(layerId))
			{
				reloadingLayerIds.Add(layerId);
			}
			RefreshLoadingMarquee();
		}

		/// <summary>
		/// Mirrors WmsRasterSource_Downloading. It removes the layer id on the UI thread and
		/// updates the marquee.
		/// </summary>
		private void WmsRasterSource_Downloaded(Object sender, EventArgs e)
		{
			if (this.IsDisposed || this.Disposing || this.LoggingOut)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				object[] parameters = new[] { sender, e };
				this.Invoke(new EventHandler(WmsRasterSource_Downloaded), parameters);
				return;
			}
			var wmsSource = sender as WmsRasterSourceWrp;
			if (mapViewer.IsDisposed || wmsSource == null || wmsSource.IsDisposed)
			{
				return;
			}
			string layerId = wmsSource.RasterLayer.Id.ToString();
			reloadingLayerIds.Remove(layerId);
			RefreshLoadingMarquee();
		}

		/// <summary>
		/// Runs once per downloaded tile. It redraws the raster overlay only when the tile's
		/// bounding box intersects the current extent, so tiles outside the view cause no redraw.
		/// </summary>
		private void WmsRasterSource_TileDownloaded(Object sender, GeoTileEventArgs e)
		{
			if (this.IsDisposed || this.Disposing || this.LoggingOut)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				object[] parameters = new[] { sender, e };
				this.Invoke(new GeoTileEventHandler(WmsRasterSource_TileDownloaded), parameters);
				return;
			}
			var wmsSource = sender as WmsRasterSourceWrp;
			if (mapViewer.IsDisposed || wmsSource == null || wmsSource.IsDisposed)
			{
				return;
			}
			if (mapViewer.CurrentExtent.Intersects(e.Tile.BoundingBox.ToRectangleShape()))
			{
				mapViewer.Refresh(wmsSource.RasterLayer.Overlay, false);
			}
		}

		#region events handlers

		/// <summary>
		/// Creates a user project with a new Guid from the dialog's name and description.
		/// Cancelling creates nothing.
		/// </summary>
		private void BtnProjectCreate_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var newProjectForm = GuiFramework.FormFactory.GetForm<MapProjectEditFrame>();
			if (newProjectForm.ShowDialog() == DialogResult.OK)
			{
				mapViewer.ProjectsManager.CreateProject(Guid.NewGuid(),
					newProjectForm.Frame.ProjectName, newProjectForm.Frame.ProjectDescription,
					MapProjectKind.UserProject);
			}
		}

		/// <summary>
		/// Shared by two submenus: menuProjects lists user projects, and any other sender lists
		/// templates. The items are rebuilt each time the menu asks for data. Check buttons in
		/// group 3 with AllowAllUp false act as a radio group, and the active project is shown
		/// pressed. The Tag holds the project for BtnProjectLoad_ItemClick.
		/// </summary>
		private void MenuProjects_GetItemData(Object sender, EventArgs e)
		{
			var item = sender as BarSubItem;
			var kind = item == menuProjects ? MapProjectKind.UserProject : MapProjectKind.Template;
			item.BeginUpdate();
			item.ItemLinks.Clear();
			foreach (var mapProject in mapViewer.ProjectsManager.GetProjects(false))
			{
				if (mapProject.ProjectKind == kind)
				{
					var btnLoadProject = new BarButtonItem();
					btnLoadProject.ButtonStyle = BarButtonStyle.Check;
					btnLoadProject.GroupIndex = 3;
					btnLoadProject.AllowAllUp = false;
					btnLoadProject.Caption = mapProject.NameWithUserName;
					btnLoadProject.Description = mapProject.Description;
					btnLoadProject.AllowRightClickInMenu = false;
					btnLoadProject.Down = mapViewer.ProjectsManager.ActiveProject != null &&
						mapProject.Id == mapViewer.ProjectsManager.ActiveProject.Id;
					btnLoadProject.Tag = mapProject;
					btnLoadProject.ItemClick += new ItemClickEventHandler(BtnProjectLoad_ItemClick);
					item.ItemLinks.Add(btnLoadProject);
				}
			}
			item.EndUpdate();
		}

		/// <summary>
		/// Activation comes first because LoadProjectToMap is given no project and works from the
		/// manager's state.
		/// </summary>
		private void BtnProjectLoad_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var item = e.Item;
			var mapProject = item.Tag as MapProject;
			mapViewer.ProjectsManager.ActivateProject(mapProject.Id);
			mapViewer.ProjectsManager.LoadProjectToMap();
		}

		private void BtnProjectsSaveDb_ItemClick(Object sender, ItemClickEventArgs e)
		{
			this.PersistMapProjects(false);
		}

		/// <summary>
		/// The dialog is prefilled from the active project, if there is one. The map is saved as a
		/// new project under a new Guid, and the projects are then written at once through
		/// DbPersister.
		/// </summary>
		private void BtnProjectSaveAs_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var projectForm = GuiFramework.FormFactory.GetForm<MapProjectEditFrame>();
			if (mapViewer.ProjectsManager.ActiveProject != null)
			{
				projectForm.Frame.ProjectName = mapViewer.ProjectsManager.ActiveProject.Name;
				projectForm.Frame.ProjectDescription = mapViewer.ProjectsManager.ActiveProject.Description;
			}
			if (projectForm.ShowDialog() == DialogResult.OK)
			{
				mapViewer.ProjectsManager.SaveMapToProjectAs(Guid.NewGuid(),
					projectForm.Frame.ProjectName, projectForm.Frame.ProjectDescription);
				mapViewer.ProjectsManager.DbPersister.Save();
			}
		}

		/// <summary>
		/// The dialog works on the viewer's own ProjectsManager, which is assigned before the
		/// dialog is shown modally.
		/// </summary>
		private void BtnProjectsManager_ItemClick(Object sender, ItemClickEventArgs e)
		{
			IGeoForm<MapProjectsManagerFrame> frm = GuiFramework.FormFactory.GetForm<MapProjectsManagerFrame>();
			frm.Frame.ProjectsManager = mapViewer.ProjectsManager;
			frm.ShowDialog();
		}

		/// <summary>
		/// Logs out only when the user answers Yes.
		/// </summary>
		private void BtnLogout_ItemClick(Object sender, ItemClickEventArgs e)
		{
			if (GeoMessageBox.ShowQuestion("Czy na pewno chcesz się wylogować?", "Wylogowywanie", TimeSpan.Zero) == DialogResult.Yes)
			{
				SystemSequence.LogOut();
			}
		}

		/// <summary>
		/// User settings are saved before closing, when a StateManager exists. OnClosed is raised
		/// only if CloseSystem reports that the system closed.
		/// </summary>
		private void BtnExit_ItemClick(Object sender, ItemClickEventArgs e)
		{
			if (this.StateManager != null)
			{
				this.StateManager.SaveUserSettings();
			}
			if (this.CloseSystem())
			{
				this.OnClosed(null);
			}
		}

		/// <summary>
		/// Uses the page being switched to. The template manager button is visible only on the
		/// admin page for a service user, and every other page hides it.
		/// </summary>
		private void RbnMain_SelectedPageChanging(Object sender, DevExpress.XtraBars.Ribbon.RibbonPageChangingEventArgs e)
		{
			bool visible = e.Page == this.rbnPgAdmin && CoreFramework.LoggedUser.IsServiceUser;
			this.btnLayerTemplatesManager.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
		}

		#endregion
	}
}
