/*
 * Wraps a ThinkGeo FeatureLayer, reached through the base LayerCore, with change notification, XML
 * persistence and per-scope lists of visible column names. Property setters raise OnModifying
 * before a real change and OnModified after it. Edits in the feature source or in any column list
 * are forwarded as OnModified. A category other than None replaces the zoom level set with a deep
 * clone from global config, so the zoom level set goes to and from XML only when the category is
 * None. A subclass must assign FeatureSource before OpenCore, WriteXmlCore or ReadXmlCore run,
 * because they use the field directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
  // Grupa wspólnych właściowości dla warstw typu FeatureLayer.
  // Dodawanie do wielu klas (FeatureLayerWrp, RichFeatureLayerRrp, ImageCachedRichFeatureLayerWrp, ...) tych samych właściwości,
  // uniemożliwia ich uogólnienie np. przy wymuszaniu właściwości.
  // impl. abstrakcyjną klasę bazową o odpowiednim poziomie dziedziczenia.
  public abstract class FeatureLayerWrp : LayerWrp
  {
    #region Fields

    /// <summary>
    /// None means the layer keeps and serializes its own zoom level set instead of taking one from
    /// global config.
    /// </summary>
    private FeatureLayerCategory featureLayerCategory = FeatureLayerCategory.None;

    #endregion

    #region Constructors 

    public FeatureLayerWrp()
    {
      // Creates one list for every enum value, so indexing columnsVisibility[scope] in ReadXmlCore
      // finds the key for any valid scope.
      columnsVisibility = new Dictionary<FeatureLayerColumnsVisibilityScope, GeoList<string>>();
      foreach (EnumWrapper<FeatureLayerColumnsVisibilityScope> itemEnumWrapper in EnumWrapper<FeatureLayerColumnsVisibilityScope>.GetListByEnum())
      {
        GeoList<string> itemColumnsNames = new GeoList<string>();
        // Each list reports its changes as OnModified, so editing column visibility marks the
        // layer as modified.
        itemColumnsNames.ListChanged += ColumnsVisibility_ColumnsNames_ListChanged;
        columnsVisibility.Add(itemEnumWrapper.Enumeration, itemColumnsNames);
      }
    }

    #endregion

    #region Properties

    public FeatureSourceWrp FeatureSource
    {
      get { return featureSource; }
      protected set
      {
        // Assigning the same source again does nothing. Otherwise the old source's handlers are
        // removed before the new one's are added, so only the current source forwards Modifying
        // and Modified to this layer. This setter raises no events of its own.
        if (featureSource != value)
        {
          if (featureSource != null)
          {
            featureSource.Modifying -= FeatureSource_Modifying;
            featureSource.Modified -= FeatureSource_Modified;
          }

          featureSource = value;

          if (featureSource != null)
          {
            featureSource.Modifying += FeatureSource_Modifying;
            featureSource.Modified += FeatureSource_Modified;
          }
        }
      }
    }

    public ZoomLevelSetWrp ZoomLevelSet
    {
      get { return zoomLevelSet; }
      set
      {
        // Order matters: OnZoomLevelSetChanged enumerates the new set and hands it to the core
        // layer between the Modifying and Modified notifications. A null value would fail there,
        // so the new set must be non-null.
        if (zoomLevelSet != value)
        {
          OnModifying(EventArgs.Empty);
          zoomLevelSet = value;
          OnZoomLevelSetChanged(EventArgs.Empty);
          OnModified(EventArgs.Empty);
        }
      }
    }

    public FeatureLayerCategory FeatureLayerCategory
    {
      get { return featureLayerCategory; }
      set
      {
        if (featureLayerCategory != value)
        {
          OnModifying(EventArgs.Empty);
          featureLayerCategory = value;
          // A non-None category replaces ZoomLevelSet with a deep clone of that category's
          // configured set, so the layer does not share it with the config. This raises a nested
          // Modifying/Modified pair inside the outer one. Switching back to None keeps whatever
          // set is current.
          if (featureLayerCategory != FeatureLayerCategory.None)
          {
            this.ZoomLevelSet = CoreFramework.GlobalConfig.LayerCategoriesEntry.Config[featureLayerCategory].CloneDeep();
          }
          OnModified(EventArgs.Empty);
        }
      }
    }

    public QueryTools QueryTools
    {
      get { return LayerCore.QueryTools; }
    }

    public EditTools EditTools
    {
      get { return LayerCore.EditTools; }
    }

    public DrawingQualityEx DrawingQuality
    {
      // DrawingQualityEx and ThinkGeo's DrawingQuality are cast to each other by underlying
      // integer value, so their members must line up numerically.
      get { return (DrawingQualityEx)LayerCore.DrawingQuality; }
      set
      {
        if ((DrawingQualityEx)LayerCore.DrawingQuality != value)
        {
          OnModifying(EventArgs.Empty);
          LayerCore.DrawingQuality = (DrawingQuality)value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public double DrawingMarginPercentage
    {
      get { return LayerCore.DrawingMarginPercentage; }
      set
      {
        if (LayerCore.DrawingMarginPercentage != value)
        {
          OnModifying(EventArgs.Empty);
          LayerCore.DrawingMarginPercentage = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public Dictionary<FeatureLayerColumnsVisibilityScope, GeoList<string>> ColumnsVisibility
    {
      // Returns the live dictionary. Callers edit the lists in place, and each edit reaches
      // OnModified through the ListChanged handlers.
      get { return columnsVisibility; }
    }

    public string InfoFontColorName
    {
      get { return infoFontColorName; }
      set
      {
        if (infoFontColorName != value)
        {
          OnModifying(EventArgs.Empty);
          infoFontColorName = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public virtual bool IsSelectable
    {
      get { return isSelectable; }
      set
      {
        if (isSelectable != value)
        {
          OnModifying(EventArgs.Empty);
          isSelectable = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public virtual bool IsVisibleInObjectsManager
    {
      get { return isVisibleInObjectsManager; }
      set
      {
        if (isVisibleInObjectsManager != value)
        {
          OnModifying(EventArgs.Empty);
          isVisibleInObjectsManager = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public virtual bool IsInfoEnabled
    {
      get { return isInfoEnabled; }
      set
      {
        if (isInfoEnabled != value)
        {
          OnModifying(EventArgs.Empty);
          isInfoEnabled = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public bool IsToolTipsEnabled
    {
      get { return isToolTipsEnabled; }
      set
      {
        if (isToolTipsEnabled != value)
        {
          OnModifying(EventArgs.Empty);
          isToolTipsEnabled = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    private ThinkGeo.MapSuite.Core.FeatureLayer LayerCore
    {
      // Is null when the base core is not a FeatureLayer, and then every member that delegates to
      // it throws.
      get { return base.LayerCore as ThinkGeo.MapSuite.Core.FeatureLayer; }
    }

    #endregion

    

    #region Methods

    #region Protected

    protected override void OpenCore()
    {
      // The base layer is opened first, then the feature source. featureSource must already be
      // set.
      base.OpenCore();
      featureSource.Open();
    }

    protected override void WriteXmlCore(XElement xmlElement)
    {
      base.WriteXmlCore(xmlElement);

      // Each setting becomes its own child element, and ReadXmlCore reads the same names.
      xmlElement.Add(new XElement("drawingQuality", ConvertHelper.ToString(this.DrawingQuality, true)));
      xmlElement.Add(new XElement("drawingMarginPercentage", ConvertHelper.ToString(this.DrawingMarginPercentage)));
      xmlElement.Add(new XElement("displayColumn", featureSource.DisplayColumn));
      xmlElement.Add(new XElement("isSelectable", ConvertHelper.ToString(isSelectable, true)));
      xmlElement.Add(new XElement("isInfoEnabled", ConvertHelper.ToString(isInfoEnabled, true)));
      xmlElement.Add(new XElement("isToolTipsEnabled", ConvertHelper.ToString(isToolTipsEnabled, true)));
      xmlElement.Add(new XElement("isVisibleInObjectsManager", ConvertHelper.ToString(isVisibleInObjectsManager, true)));
      xmlElement.Add(new XElement("featuresBufferEnabled", ConvertHelper.ToString(featureSource.FeatureBufferEnabled, true)));
      xmlElement.Add(new XElement("featureLayerCategory", ConvertHelper.ToString(featureLayerCategory, true)));
      xmlElement.Add(new XElement("infoFontColorName", infoFontColorName));

      XElement columnsVisibilityElement = new XElement("columnsVisibility");
      // Writes one scopeColumns element for every scope, even one with an empty list. This is the
      // format that ReadXmlCore reads in its scopeColumns branch. The columnNameScopes format is
      // never written here.
      foreach (KeyValuePair<FeatureLayerColumnsVisibilityScope, GeoList<string>> itemScopeColumns in columnsVisibility)
      {
        // implementacja zapisu listy nazw kolumn jako atrybuty elementu
        XElement itemScopeColumnsElement = new XElement("scopeColumns");
        string itemScopeStr = ConvertHelper.ToString(itemScopeColumns.Key, true);
        itemScopeColumnsElement.Add(new XAttribute("scope", itemScopeStr));

        XmlSerializationHelper.WriteXml(itemScopeColumnsElement, itemScopeColumns.Value, @",");
        columnsVisibilityElement.Add(itemScopeColumnsElement);

      }
      xmlElement.Add(columnsVisibilityElement);
      
      // For other categories, the set is rebuilt from global config when ReadXmlCore assigns
      // FeatureLayerCategory, so it is not stored.
      if (featureLayerCategory == FeatureLayerCategory.None)
      {
        XElement zoomLevelSetElement = new XElement("zoomLevelSet");
        ZoomLevelSet.WriteXml(zoomLevelSetElement);
        xmlElement.Add(zoomLevelSetElement);
      }
    }

    protected override void ReadXmlCore(XElement xmlElement)
    {
      base.ReadXmlCore(xmlElement);

      // drawingQuality, drawingMarginPercentage, displayColumn, isSelectable and
      // featureLayerCategory must be present, because Element returns null for a missing element
      // and .Value then throws. Some values go through property setters and raise events.
      // isSelectable and isVisibleInObjectsManager are assigned to fields and raise none.
      this.DrawingQuality = ConvertHelper.ToEnum<DrawingQualityEx>(xmlElement.Element("drawingQuality").Value);
      this.DrawingMarginPercentage = ConvertHelper.ToDouble(xmlElement.Element("drawingMarginPercentage").Value);
      featureSource.DisplayColumn = xmlElement.Element("displayColumn").Value;
      isSelectable = ConvertHelper.ToBool(xmlElement.Element("isSelectable").Value);
      // Older element names showInObjectTree, showHints and showDetails are accepted as fallbacks.
      // If neither name is present, .Value throws.
      XElement isVisibleInObjectsManagerElement = xmlElement.Element("isVisibleInObjectsManager") ?? xmlElement.Element("showInObjectTree");
      isVisibleInObjectsManager = ConvertHelper.ToBool(isVisibleInObjectsManagerElement.Value);


      XElement isToolTipsEnabledElement = xmlElement.Element("isToolTipsEnabled") ?? xmlElement.Element("showHints");
      this.IsToolTipsEnabled = ConvertHelper.ToBool(isToolTipsEnabledElement.Value);
      XElement isInfoEnabledElement = xmlElement.Element("isInfoEnabled") ?? xmlElement.Element("showDetails");
      this.IsInfoEnabled = ConvertHelper.ToBool(isInfoEnabledElement.Value);

      // Runs before the zoomLevelSet read at the end. A non-None category loads the configured set
      // here, and that later read is then skipped.
      this.FeatureLayerCategory = ConvertHelper.ToEnum<FeatureLayerCategory>(xmlElement.Element("featureLayerCategory").Value);

      XElement featuresBufferEnabledElement = xmlElement.Element("featuresBufferEnabled");
      // Optional. When the element is absent, the source keeps its current FeatureBufferEnabled
      // value.
      if (featuresBufferEnabledElement != null)
      {
        featureSource.FeatureBufferEnabled = ConvertHelper.ToBool(featuresBufferEnabledElement.Value);
      }

      XElement columnsVisibilityElement = xmlElement.Element("columnsVisibility");
      if (columnsVisibilityElement != null)
      {
        var columnNameScopesElements = columnsVisibilityElement.Elements("columnNameScopes");
        // Three layouts are handled: columnNameScopes (column to scopes), scopeColumns (scope to
        // columns, as WriteXmlCore writes it), and, when columnsVisibility is absent, a legacy
        // infoColumnsNames list.
        if (columnNameScopesElements.Any())
        {
          // Odczyt nowego serializowanego dla konfiguracji zakresów widoczności kolumn słownika (ComponentBase)
          // Klucami są nazwy kolumn
          // Wartościami listy zakresów widoczności, w których będzie ona widoczna
          var columnNamesScopes = new Dictionary<string, List<FeatureLayerColumnsVisibilityScope>>();
          foreach (XElement itemColumnNameScopes in columnNameScopesElements)
          {
            string itemColumnName = itemColumnNameScopes.Attribute("columnName").Value;
            var itemColumnScopes = new List<FeatureLayerColumnsVisibilityScope>();
            XmlSerializationHelper.ReadXml(itemColumnNameScopes, itemColumnScopes,
                                           item => ConvertHelper.ToEnum<FeatureLayerColumnsVisibilityScope>(item), @",");
            // A repeated columnName attribute makes Dictionary.Add throw ArgumentException.
            columnNamesScopes.Add(itemColumnName, itemColumnScopes);
          }

          // Przekształcenie słownika Dictionary[columnName, scopesList] na Dictionary[scope, columnNamesList]
          var scopesColumns = from itemColumnNameScopes in columnNamesScopes
                              from itemScope in itemColumnNameScopes.Value
                              select new { ColumnName = itemColumnNameScopes.Key, Scope = itemScope };
          // Flattens to (column, scope) pairs and groups them by scope. For example, A with scopes
          // S1,S2 and B with S1 become S1 → A,B and S2 → A.
          var scopeColumnsNamesGroups = from itemColumnNameScope in scopesColumns
                                        group itemColumnNameScope by itemColumnNameScope.Scope into itemsGroup
                                        select new
                                                 {
                                                   Scope = itemsGroup.Key,
                                                   ColumnsNames = from item in itemsGroup select item.ColumnName
                                                 };

          // Przypisanie nazw kolumn do obecnego słownika Dictionary[scope, columnNamesList]
          foreach (var itemGroup in scopeColumnsNamesGroups)
          {
            // Only scopes that appear in the file are cleared and refilled, so other scopes keep
            // their current lists. Distinct drops a column that lists the same scope twice.
            var scopeColumnsNames = columnsVisibility[itemGroup.Scope];
            scopeColumnsNames.Clear();
            scopeColumnsNames.AddRange(itemGroup.ColumnsNames.Distinct());
          } 
        }
        else
        {
          // Wcześniejsza serializacja dla konfiguracji zakresów widoczności kolumn słownika (ComponentBase)
          foreach (XElement itemScopeColumnsElement in columnsVisibilityElement.Elements("scopeColumns"))
          {
            // The scope attribute is required. Any valid enum name has a key, because the
            // constructor filled every scope.
            FeatureLayerColumnsVisibilityScope scope = ConvertHelper.ToEnum<FeatureLayerColumnsVisibilityScope>(itemScopeColumnsElement.Attribute("scope").Value);
            GeoList<string> scopeColumns = columnsVisibility[scope];
            XmlSerializationHelper.ReadXml(itemScopeColumnsElement, scopeColumns, @",");
          } 
        }
      }
      else
      {
        // Odczyt starszej serializacji listy nazw kolumn wyświetlanych w informacji (obecnie jest to właściwość zależna od zakresu visibility)
        // Gdy wykryta serializacja ze starszej wersji, to wczytanie nazw kolumn dla informacji (poza status.xml)
        XElement infoColumnsNamesElement = xmlElement.Element("infoColumnsNames");
        if (infoColumnsNamesElement != null)
        {
          GeoList<string> informationsColumnsNames = columnsVisibility[FeatureLayerColumnsVisibilityScope.Informations];
          informationsColumnsNames.Clear();

          // Blank entries are skipped, so "A,,B" yields A and B. Only the emptiness test trims, so
          // "A, B" stores " B" with its leading space.
          string[] columnsNames = infoColumnsNamesElement.Value.Split(new char[] { ',' });
          foreach (string itemColumnName in columnsNames)
          {
            if (!string.IsNullOrEmpty(itemColumnName.Trim()))
            {
              informationsColumnsNames.Add(itemColumnName);
            }
          }
        }
      }

      // Optional, with showDetailsColorName as a fallback. When both are absent, the field keeps
      // its current value ("Transparent" by default). The field is assigned directly, so no events
      // are raised.
      XElement infoFontColorNameElement = xmlElement.Element("infoFontColorName") ?? xmlElement.Element("showDetailsColorName");
      if (infoFontColorNameElement != null)
      {
        infoFontColorName = infoFontColorNameElement.Value;
      }
      if (featureLayerCategory == FeatureLayerCategory.None)
      {
        // Reads into the existing wrapper in place rather than through the setter, so
        // OnZoomLevelSetChanged is called explicitly to push the result into the core layer.
        ZoomLevelSet.ReadXml(xmlElement.Element("zoomLevelSet"));
        OnZoomLevelSetChanged(EventArgs.Empty);
      }
    }

    protected override void DisposeCore()
    {
      // The source is disposed before the base. After this the field is null, so OpenCore and
      // WriteXmlCore would throw.
      featureSource.Dispose();
      featureSource = null;
      base.DisposeCore();
    }

    protected override void OnLayerCoreChanged(EventArgs args)
    {
      base.OnLayerCoreChanged(args);

      // When the base core layer is replaced, the wrapper is rebuilt from the new core's set. It
      // is assigned to the field, so no events fire and OnZoomLevelSetChanged is not called.
      zoomLevelSet = ZoomLevelSetWrp.FromZoomLevelSet(LayerCore.ZoomLevelSet);
    }

    protected virtual void OnZoomLevelSetChanged(EventArgs args)
    {
      // Hands the wrapper set to the core layer, then deactivates the default point, line, area
      // and text styles on every zoom level, so those defaults do not draw.
      LayerCore.ZoomLevelSet = zoomLevelSet;

      foreach (ZoomLevelWrp itemZoomLevela in zoomLevelSet.GetZoomLevels())
      {
        ThinkGeo.MapSuite.Core.ZoomLevel itemZoomLevel = (ThinkGeo.MapSuite.Core.ZoomLevel)itemZoomLevela;
        
        itemZoomLevel.DefaultPointStyle.IsActive = false;
        itemZoomLevel.DefaultLineStyle.IsActive = false;
        itemZoomLevel.DefaultAreaStyle.IsActive = false;
        itemZoomLevel.DefaultTextStyle.IsActive = false;
      }
    }

    #endregion

    #region Private

    public void FeatureSource_Modifying(object sender, EventArgs e)
    {
      // Forwards the source's event arguments unchanged, so listeners see source edits as edits of
      // this layer.
      OnModifying(e);
    }

    public void FeatureSource_Modified(object sender, EventArgs e)
    {
      OnModified(e);
    }
    
    /// <summary>
    /// Any add, remove or clear in any scope's list raises OnModified. No OnModifying precedes it.
    /// </summary>
    private void ColumnsVisibility_ColumnsNames_ListChanged(object sender, GeoListChangedEventArgs<string> args)
    {
      OnModified(EventArgs.Empty);
    }

    #endregion

    #endregion

    #region Fields

    /// <summary>
    /// Assigned by a subclass through the protected FeatureSource setter, which also wires its
    /// events.
    /// </summary>
    private FeatureSourceWrp featureSource;
    private ZoomLevelSetWrp zoomLevelSet;
    private Dictionary<FeatureLayerColumnsVisibilityScope, GeoList<string>> columnsVisibility;

    private bool isSelectable;
    private bool isInfoEnabled;
    private bool isToolTipsEnabled;
    private bool isVisibleInObjectsManager;
    /// <summary>
    /// The default used when the XML has neither infoFontColorName nor showDetailsColorName.
    /// </summary>
    private string infoFontColorName = @"Transparent";
    
    #endregion    
  }  
}
