/*
 * Handles the main window's ribbon and menu commands: tool-window toggles, settings, zoom levels,
 * the altitude chart's map highlight, and adding overlays and layers from files, WMS services and
 * databases. Several menus are rebuilt each time they open, from the dock panels, zoom levels or
 * the visible configs in the global config, and each new button carries its source object in Tag
 * for its click handler to read back. Layer loading goes through CoreFramework.LayersFactory and
 * reports back through LayerLoadCompletedCallback. In Mini mode the menus show fewer options and a
 * separate callback also centers the map on the user's unit.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.Geo.Gui.WinApi;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Shapes;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Gui.Frames.About;
using Obvetor.MapaSTv3.Gui.Frames.Data;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.GUIFramework;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3
{
  public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
  {
    #region Ribbon controls

    /// <summary>
    /// Allows the ribbon customization menu only when the right-click lands on an item link whose
    /// item is not in notAllowedItems; a click outside any link (null Link) also gets no menu.
    /// </summary>
    private void RbnMain_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
    {
      BarItem[] notAllowedItems = new BarItem[]
      {
        edtSearchValue,edtSearchCondition,btnSearch,
        edtGeocodingAddress, btnGeocoding,
        edtServiceAreaTime, btnGpsRoutes, 
        btnToolSettings, menuToolWindows, menuToolHelp, btnToolAbout
      };
      e.ShowCustomizationMenu = e.Link != null && !notAllowedItems.Contains(e.Link.Item);
    }
    #endregion

    #region Floating menu buttons

    /// <summary>
    /// Builds the settings dialog from the current map config, GUI mode and map extent. Pressing OK
    /// saves the settings through PagesManager; the auxiliary button is a separate path that also
    /// writes them to all users.
    /// </summary>
    private void BtnToolSettings_ItemClick(object sender, ItemClickEventArgs e)
    {
      IGeoForm<SettingsBrowserFrame> settingsForm = GuiFramework.FormFactory.GetSettingsForm(GuiFramework.MapConfigEntry.MapConfig, guiManager.Mode, mapViewer.CurrentExtent);
      settingsForm.Frame.ApplyEnabled = true;
      // Mini mode hides the auxiliary button and the tools. Other modes show the auxiliary button,
      // which writes the settings for every user.
      if (guiManager.Mode == GuiMode.Mini)
      {
        settingsForm.Frame.AuxButtonVisible = false;
        settingsForm.Frame.ToolsVisible = false;
      }
      else
      {
        settingsForm.Frame.AuxButtonVisible = true;
        settingsForm.Frame.AuxButtonText = "Przypisz wszystkim użytkownikom";
        settingsForm.Frame.AuxButtonClick += MapSettingsBrowserFrame_AuxButtonClick;
      }

      if (settingsForm.ShowDialog() == DialogResult.OK)
         settingsForm.Frame.PagesManager.SaveSettings();
    }

    /// <summary>
    /// Runs only after the user confirms overwriting every user's settings. The sender is cast to
    /// SettingsBrowserFrame without a check, so this handler must only be attached to that frame's
    /// AuxButtonClick.
    /// </summary>
    void MapSettingsBrowserFrame_AuxButtonClick(object sender, EventArgs e)
    {
      string message = "Wybrana operacja spowoduje nadpisanie ustawień wszystkich użytkowników systemu.<BR>Czy na pewno chcesz kontynuować?";
      if (GeoMessageBox.ShowQuestion(message) == DialogResult.Yes)
      {
        SettingsBrowserFrame frame = sender as SettingsBrowserFrame;
        try
        {
          frame.Cursor = Cursors.WaitCursor;
          // The open pages are saved first so that SaveToAll writes the values just edited rather
          // than the previously stored ones.
          frame.PagesManager.SaveSettings();

          GuiFramework.MapConfigEntry.SaveToAll();
        }
        finally
        {
          // Restored in finally so the wait cursor does not stay if either save throws.
          frame.Cursor = Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Rebuilds the tool-windows menu each time it opens. Only btnToolWindowsReset survives the
    /// removal, and one checkable button is added per dock panel that holds no child panels.
    /// </summary>
    private void MenuToolWindows_GetItemData(object sender, EventArgs e)
    {
      menuToolWindows.BeginUpdate();

      // Removing the current items 
      BarItemLink[] itemsToRemove = menuToolWindows.ItemLinks.Cast<BarItemLink>().Where(item => item.Item != btnToolWindowsReset).ToArray();
      foreach (BarItemLink item in itemsToRemove)
        menuToolWindows.ItemLinks.Remove(item);

      // Add the custom container items
      foreach (DockPanel panel in dockManager.Panels)
        if (panel.Count == 0)
          if (guiManager.Mode != GuiMode.Mini || panel == dockPnlGps || panel == dockPnlInfo || panel == dockPnlChart)
          {
            BarButtonItem toolWinButton = new BarButtonItem();
            toolWinButton.ButtonStyle = BarButtonStyle.Check;
            toolWinButton.Caption = panel.Text;
            // Auto-hidden and floating panels count as shown here, because only Hidden leaves the
            // button unchecked.
            toolWinButton.Down = panel.Visibility != DockVisibility.Hidden;
            toolWinButton.Tag = panel;
            toolWinButton.AllowRightClickInMenu = false;
            toolWinButton.ItemClick += MenuToolWindows_ToolWindowButton_ItemClick;

            // Inserting at Count - 1 keeps the last link, the reset button left after the removal,
            // at the bottom of the menu.
            int index = menuToolWindows.ItemLinks.Count - 1;
            menuToolWindows.ItemLinks.Insert(index, toolWinButton);
          }

      menuToolWindows.EndUpdate();
    }

    /// <summary>
    /// Toggles the panel stored in the button's Tag. Any state other than Hidden, auto-hide
    /// included, becomes Hidden, and Hidden becomes Visible.
    /// </summary>
    private void MenuToolWindows_ToolWindowButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      DockPanel panel = e.Item.Tag as DockPanel;
      panel.Visibility = panel.Visibility != DockVisibility.Hidden
        ? DockVisibility.Hidden
        : DockVisibility.Visible;
    }

    /// <summary>
    /// Restores the dock layout from the text stored in the application resources, undoing the
    /// user's panel arrangement.
    /// </summary>
    private void BtnToolWindowsReset_ItemClick(object sender, ItemClickEventArgs e)
    {
      string layout = Properties.Resources.ToolWindowsLayout;
      MainGeoFormManager.DeserializeLayoutFromText(dockManager, layout);
    }

    private void BtnToolHelp_ItemClick(object sender, ItemClickEventArgs e)
    {
      Process.Start("https://www.help-portal.example/baza-wiedzy/instrukcje-obslugi/mapa-st-3/");
    }

    #endregion

    #region Floating element buttons
    /// <summary>
    /// Links the altitude chart to the map. While the cursor is over the diagram, the series point
    /// nearest along the argument axis is highlighted on the map and labelled with its height. For
    /// example, with points at 0, 100 and 200 and the cursor at 130, the distances are 130, 30 and
    /// 70, so the point at 100 wins. Ties keep the earlier point because the test is strict.
    /// </summary>
    private void ChartControlAltitude_ObjectHotTracked(object sender, HotTrackEventArgs e)
    {
      if (e.HitInfo.InDiagram && chartControlAltitude.Series.Any())
      {
        Vertex3D? nearestVertex = null;
        double minMilekmetrValue = double.MaxValue;

        DiagramCoordinates dc = ((XYDiagram2D)chartControlAltitude.Diagram).PointToDiagram(e.HitInfo.HitPoint);
        foreach (SeriesPoint sp in chartControlAltitude.Series[0].Points)
        {
          double value = Math.Abs(sp.NumericalArgument - dc.NumericalArgument);
          // Points whose Tag is not a Vertex3D are skipped, so only points with map coordinates
          // can be picked.
          if (value < minMilekmetrValue && sp.Tag is Vertex3D)
          {
            nearestVertex = (Vertex3D)sp.Tag;
            minMilekmetrValue = value;
          }
        }

        // Skipping the vertex already highlighted avoids rebuilding the highlight on every mouse
        // move inside the same point's range.
        if (nearestVertex != null 
          && !nearestVertex.Value.Equals(lastChartPointHit.Item1))
        { 
          // Highlight the feature
          PointShape ps = nearestVertex.Value.ToPointShape();
          Feature hookupFeature = new Feature(ps);

          // The WCF_POINT_OPIS column holds the label text, here the Z value in metres, and is
          // named again as the label column in the Highlight call.
          hookupFeature.ColumnValues.Add("ID", ps.Id);
          hookupFeature.ColumnValues.Add("WCF_POINT_OPIS", nearestVertex.Value.Z + " m");
          mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(hookupFeature, ps, false, "WCF_POINT_OPIS",
            lastChartPointHit.Item2);
          // The vertex and feature are kept so the next call can pass the previous feature to
          // Highlight or ClearHighlight and compare vertices.
          lastChartPointHit = new Tuple<Vertex3D, Feature>(nearestVertex.Value, hookupFeature);
        }
        return;
      }
      // Clear the highlighted feature
      mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.ClearHighlight(lastChartPointHit.Item2);
      // Leaving the diagram, or a chart with no series, clears the highlight and resets the stored
      // pair to a default vertex and a null feature.
      lastChartPointHit = new Tuple<Vertex3D, Feature>(new Vertex3D(), null);
    }
    #endregion

    #region Status bar
    #endregion
    #region Info dock control
    #endregion

    #region Actions
    #endregion

    #region Ribbon

    #region File page
    #endregion

    #region Map page

    private void BtnToolAbout_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The about form opens unless both the left Shift and left Ctrl keys are held down.
      if (!KeyboardApi.IsKeyDown(Keys.LShiftKey) || !KeyboardApi.IsKeyDown(Keys.LControlKey))
      {
        IGeoForm<AppAboutFrame> aboutForm = GuiFramework.FormFactory.GetForm<AppAboutFrame>();
        aboutForm.ShowDialog();        
      }
    }

    /// <summary>
    /// Rebuilds the zoom-level menu from CoreFramework.ZoomLevels each time it opens.
    /// </summary>
    private void MenuZoomLevel_GetItemData(object sender, EventArgs e)
    {
      menuZoomLevel.BeginUpdate();

      menuZoomLevel.ItemLinks.Clear();
      foreach (ZoomLevelWrp zl in CoreFramework.ZoomLevels)
      {
        BarButtonItem zoomLevelButton = new BarButtonItem();
        zoomLevelButton.ButtonStyle = BarButtonStyle.Check;
        // GroupIndex with AllowAllUp false makes the buttons a radio group, so exactly one can be
        // checked once a level is chosen.
        zoomLevelButton.GroupIndex = 6;
        zoomLevelButton.AllowAllUp = false;
        zoomLevelButton.Caption = GeoHelper.GetScaleDescription(zl.Name, zl.Scale);
        zoomLevelButton.Tag = zl;
        zoomLevelButton.ItemClick += BtnZoomLevel_ItemClick;
        // The current level is found by matching captions, which works because
        // BtnZoomLevel_ItemClick copies the chosen caption onto the menu.
        zoomLevelButton.Down = zoomLevelButton.Caption == menuZoomLevel.Caption;
        zoomLevelButton.AllowRightClickInMenu = false;
        menuZoomLevel.ItemLinks.Add(zoomLevelButton);
      }

      menuZoomLevel.EndUpdate();
    }

    /// <summary>
    /// Applies the scale of the ZoomLevelWrp in the button's Tag and repaints the map. The caption
    /// is set first so the next menu rebuild marks this level as checked.
    /// </summary>
    private void BtnZoomLevel_ItemClick(object sender, ItemClickEventArgs e)
    {
      menuZoomLevel.Caption = (e.Item as BarButtonItem).Caption;
      ZoomLevelWrp zoomLevel = (e.Item as BarButtonItem).Tag as ZoomLevelWrp;
      mapViewer.CurrentScale = zoomLevel.Scale;
      mapViewer.Refresh();
    }
    #endregion

    #region Overlay page

    /// <summary>
    /// The clicked button decides the overlay type: a plain LayerOverlayWrp or an
    /// SwdLayerOverlayWrp. The overlay is added only if the user confirms a name.
    /// </summary>
    private void BtnOverlayAdd_ItemClick(Object sender, ItemClickEventArgs e)
    {
      LayerOverlayWrp overlay = null;
      if (e.Item == btnOverlayAdd)
        overlay = new LayerOverlayWrp();
      else if (e.Item == btnSwdOverlayAdd)
        overlay = new SwdLayerOverlayWrp();
      TextDialogResult textDialogResult = GetInputValue("Podaj nazwę powłoki", "Nazwa powłoki:");
      if (textDialogResult.DialogResult == DialogResult.OK)
      {
        overlay.Name = textDialogResult.Text;
        AddLayerOverlay(overlay, false);
      }
    }

    /// <summary>
    /// Loads an overlay saved as XML. Any exception during loading, deserializing or adding is
    /// logged and reported with one generic error message.
    /// </summary>
    private void BtnFileOverlayAdd_ItemClick(Object sender, ItemClickEventArgs e)
    {
      try
      {
        TextDialogResult dialogResult = FileDialogHelper.LoadFile(GuiStatements.FILE_FILTER_LAYER_OVERLAY, 1);
        if (dialogResult.DialogResult == DialogResult.OK)
        {
          XDocument xDoc = XmlSerializationHelper.LoadDocument(dialogResult.Text);
          LayerOverlayWrp overlay = XmlSerializationHelper.Deserialize(xDoc) as LayerOverlayWrp;
          AddLayerOverlay(overlay, false);
        }
      }
      catch (Exception ex)
      {
        CoreFramework.Logger.Error(ex);
        GeoMessageBox.ShowError("Wczytywanie danych z pliku zakończyło się niepowodzeniem.");
      }
    }
    #endregion

    #region Layer page

    /// <summary>
    /// FilterIndex is 1-based, so 3 preselects the third entry of FILE_FILTER_LAYERS. Several files
    /// can be chosen, and all are passed in one call to the layers factory.
    /// </summary>
    private void BtnFileLayerAdd_ItemClick(Object sender, ItemClickEventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = GuiStatements.FILE_FILTER_LAYERS;
      openFileDialog.FilterIndex = 3;
      openFileDialog.Multiselect = true;
      openFileDialog.InitialDirectory = CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.DirectoryPath;
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        CoreFramework.LayersFactory.LoadFileLayers(openFileDialog.FileNames, LayerLoadCompletedCallback);
    }

    /// <summary>
    /// Rebuilds the WMS menu. Links carrying a Tag are the config buttons added on the last opening
    /// and are removed, while links with a null Tag stay in place.
    /// </summary>
    private void MenuWmsLayerAdd_GetItemData(object sender, EventArgs e)
    {
      menuWmsLayerAdd.BeginUpdate();

      // Removing the current items 
      List<BarItemLink> itemsToRemove = menuWmsLayerAdd.ItemLinks.Cast<BarItemLink>().Where(item => item.Item.Tag != null).ToList();
      foreach (BarItemLink item in itemsToRemove)
        menuWmsLayerAdd.ItemLinks.Remove(item);

      // Add the custom container items
      IEnumerable<IWmsUrlConfig> wmsUrlConfigs = CoreFramework.GlobalConfig.WmsUrlsEntry.Configs.Where(item => item is IWmsUrlConfig && item.Visible)
        .Cast<IWmsUrlConfig>();

      foreach (IWmsUrlConfig config in wmsUrlConfigs)
      {
        BarButtonItem btn = new BarButtonItem();
        btn.Caption = config.Name;
        btn.Tag = config;
        btn.AllowRightClickInMenu = false;
        btn.ItemClick += BtnWmsLayerAdd_ItemClick;

        // Each new button goes before the last link, so the fixed item at the end of the menu
        // stays last.
        int index = menuWmsLayerAdd.ItemLinks.Count - 1;
        menuWmsLayerAdd.ItemLinks.Insert(index, btn);
      }

      menuWmsLayerAdd.EndUpdate();
    }

    /// <summary>
    /// btnNewWmsLayerAdd opens the URL manager for administrators and service users and shows a
    /// notice to everyone else. Any other item is a config button built by
    /// MenuWmsLayerAdd_GetItemData.
    /// </summary>
    private void BtnWmsLayerAdd_ItemClick(Object sender, ItemClickEventArgs e)
    {
      if (e.Item == btnNewWmsLayerAdd)
      {
        if (CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
          BtnWmsUrlManager_ItemClick(sender, e);
        else
          GeoMessageBox.ShowInformation("W celu dodania własnej konfiguracji, proszę skontaktować się z administratorem aplikacji.");
      }
      else
      {
        IWmsUrlConfig config = (e.Item.Tag as IWmsUrlConfig);

        // A project may hold at most one layer from the ObvetorWmsConfig service. Existing layers
        // are matched by walking the raster source, client, service and URL config, with each step
        // checked for null.
        if (config.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
        {
          IEnumerable<WmsRasterLayerWrp> wmsLayers = mapViewer.OverlaysManager.GetLayers<WmsRasterLayerWrp>(
            l => l.RasterSource != null
                        && l.RasterSource.WmsClient != null
                        && l.RasterSource.WmsClient.WebMapService != null
                        && l.RasterSource.WmsClient.WebMapService.UrlConfig != null
                        && l.RasterSource.WmsClient.WebMapService.UrlConfig.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id);

          if (wmsLayers.Count() > 0)
          {
            mapViewer.ShowMessage(GeoMessageKind.Subscription, "W projekcie może znajdować się tylko jedna warstwa Serwera Miderio.");
            return;
          }
        }

        string caption = @"Używając warstw WMS w aplikacji MapaST3 użytkownik akceptuje regulamin danego serwisu udostępniającego dane WMS.<BR>Więcej informacji znajdziesz <link=http://www.help-portal.example/index.php/instrukcja-uzytkowania-swd-st/mapast-3/spis-tresci/74-01-warunki-korzystania-z-warstw-wms>TUTAJ</link>";

        // The ObvetorWmsConfig service loads without a question. Other services first ask the user
        // to accept the service terms, with a three-second timeout passed to the question box, and
        // load only on Yes.
        if (config.Id == UrlsGlobalConfigEntry.ObvetorWmsConfig.Id 
          || GeoMessageBox.ShowQuestion(caption, TimeSpan.FromSeconds(3)) == DialogResult.Yes)
        {
          IWebMapService wms = CoreFramework.WebServiceFactory.GetWebMapService(config);
          CoreFramework.LayersFactory.LoadWmsRasterLayers(new IWebMapService[] { wms }, LayerLoadCompletedCallback);
        }
      }
    }

    /// <summary>
    /// Rebuilds the database menu completely each time it opens, with one button per visible
    /// connection config stored in Tag.
    /// </summary>
    private void MenuDbLayerAdd_GetItemData(object sender, EventArgs e)
    {
      menuDbLayerAdd.BeginUpdate();
      menuDbLayerAdd.ItemLinks.Clear();

      IEnumerable<IDbConnectionConfig> dbConnectionConfigs = CoreFramework.GlobalConfig.DbConnectionsEntry.Configs
        .Where(item => item.Visible);

      foreach (IDbConnectionConfig config in dbConnectionConfigs)
      {
        BarButtonItem btn = new BarButtonItem();
        btn.Caption = config.Name;
        btn.Tag = config;
        btn.AllowRightClickInMenu = false;
        btn.ItemClick += BtnDbLayerAdd_ItemClick;
        menuDbLayerAdd.ItemLinks.Add(btn);
      }
      menuDbLayerAdd.EndUpdate();
    }

    /// <summary>
    /// Opens the feature and raster services for the chosen connection, merges their layer configs
    /// into one list and lets the user pick which to load.
    /// </summary>
    private void BtnDbLayerAdd_ItemClick(Object sender, ItemClickEventArgs e)
    {
      IDbConnectionConfig dbConnection = e.Item.Tag as IDbConnectionConfig;

      IFeatureSpatialService dbFeatureProvider = null;
      IRasterSpatialService dbRasterProvider = null;

      try
      {
        // Busy appearance covers only creating the services. The finally block resets it even when
        // the SqlException branch returns.
        CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
        dbFeatureProvider = CoreFramework.DataServiceFactory.GetFeatureService(dbConnection);
        dbRasterProvider = CoreFramework.DataServiceFactory.GetRasterService(dbConnection);
      }
      catch (SqlException sqlEx)
      {
        CoreFramework.Logger.Error(sqlEx);
        GeoMessageBox.ShowError("Próba nawiązania połączenia z serwerem bazodanowym zakończyła się niepowodzeniem.");
        return;
      }
      finally
      {
        CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
      }

      // Feature layer configs come first in the list, followed by the raster ones.
      List<DbLayerConfig> layersConfigs = dbFeatureProvider.GetLayersConfigs(true).ToList();
      layersConfigs.AddRange(dbRasterProvider.GetLayersConfigs(true));

      IGeoForm<DbLayerSelectionFrame> form = GuiFramework.FormFactory.GetForm<DbLayerSelectionFrame>();
      form.Frame.DbLayers = layersConfigs;
      if (form.ShowDialog() == DialogResult.OK)
        CoreFramework.LayersFactory.LoadDbLayers(form.Frame.GetCheckedLayers(), dbConnection, LayerLoadCompletedCallback);
    }

    /// <summary>
    /// Completion callback for Mini mode: the overlay is put first, the normal callback runs, and
    /// then the map is centered on the logged-in user's organizational unit if one is set.
    /// </summary>
    void LayerLoadCompletedInMiniModeCallback(LayerProcessReport result)
    {
      result.AddOverlayAsFirst = true;
      LayerLoadCompletedCallback(result);

      if (CoreFramework.LoggedUser.OuId.HasValue)
      {
        // Zoom 14 applies when the maps service returns coordinates for the unit; otherwise a
        // fixed fallback point is used with the wider zoom 8.
        int zoomLevel = 14;
        GeoPoint ouCoords = ServicesFactory.GetMapsService().GetOuCoords(CoreFramework.LoggedUser.OuId.Value);
        if (ouCoords == null)
        {
          // Jezeli nie ma wspolrzednych dla OU uzytkownik
          ouCoords = new GeoPoint(19.48055555, 52.06916666);
          zoomLevel = 8;
        }

        // The point is given in EPSG:4326, matching the geographic coordinates returned by the
        // service and the fallback point.
        mapInteractionManager.CenterMap(ouCoords.ToPointShape(), SridRepository.EPSG_4326, zoomLevel);
      }      
    }
    #endregion

    #region Tools page


    #endregion

    #region Help page

    #endregion


    #endregion
  }
}
