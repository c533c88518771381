/*
 * Builds a default zoom-level style set for each FeatureLayerCategory value and keeps it in memory
 * only. The entry is not persistable and its XML read and write do nothing, so the map's content
 * comes only from LoadPredefinedConfigCore. Most categories get one or two styles on the first
 * custom level, which is active up to Level20. Streets get three zoom ranges, with road styles
 * chosen by the "DROGI" column value and labels taken from "ULICA".
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    /// <summary>
    /// Konfiguracja predefiniowanych kategorii warstw.
    /// </summary>
    public class LayerCategoriesGlobalConfigEntry : GlobalConfigEntry
    {
        public LayerCategoriesGlobalConfigEntry() :
            base()
        {
            // ConfigEntriesManager.Save and Load check Persistable and pass over this entry.
            // LoadPredefinedConfig does not check it, so it still fills the map.
            base.Persistable = false; 
        }

        #region Fields
        
        private Dictionary<FeatureLayerCategory, ZoomLevelSetWrp> config = new Dictionary<FeatureLayerCategory, ZoomLevelSetWrp>();

        #endregion

        #region Properties

        /// <summary>
        /// Only the persister-based members of GlobalConfigEntry read this kind, and the manager's
        /// Save and Load never reach them for this entry.
        /// </summary>
        public override GlobalParameterKind PersistKind
        {
            get { return GlobalParameterKind.FeatureLayerCategories; }
        }

        /// <summary>
        /// Nazwa konfiguracji używana podczas persystencji.
        /// </summary>
        public override string PersistName
        {
            get { return "layerCategoriesConfig"; }
        }

        /// <summary>
        /// Zwraca <see langword="true"/> gdy konfiguracja jest pusta.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // True until LoadPredefinedConfigCore has run or a filled map has been assigned
                // through the setter.
                return !this.Config.Any();
            }
        }

        /// <summary>
        /// Pobiera konfigurację predefiniowanych warstw.
        /// </summary>
        public Dictionary<FeatureLayerCategory, ZoomLevelSetWrp> Config
        {
            get { return config; }
            set { config = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wczytuje konfigurację predefiniowaną.
        /// </summary>
        protected override void LoadPredefinedConfigCore()
        {
            // One pass per FeatureLayerCategory value. Categories the switch does not name still
            // get an entry, with an active first level and no styles.
            foreach (var item in EnumWrapper<FeatureLayerCategory>.GetListByEnum())
            {
                ZoomLevelSetWrp wrp = CoreFramework.ZoomLevels.ToZoomLevelSet();
                // The first custom level is the only range used by every category except Streets.
                // It is made active up to Level20.
                ZoomLevelWrp parent = wrp.CustomZoomLevels.First();
                parent.IsActive = true;
                parent.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level20;

                switch (item.Enumeration)
                {
                    case FeatureLayerCategory.Border:
                        // Styles are added as CloneDeep results rather than as the map styles
                        // entry's own objects. In the global manager this entry comes after the
                        // map styles entry.
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Province.CloneDeep());
                        break;
                    case FeatureLayerCategory.GreenAreas:
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Forest.CloneDeep());
                        break;
                    case FeatureLayerCategory.RiversAndWater:
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.River.CloneDeep());
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Lake.CloneDeep());
                        break;
                    case FeatureLayerCategory.Railways:
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Railway.CloneDeep());
                        break;
                    case FeatureLayerCategory.Streets:

                        // Road line styles are chosen by the value in the "DROGI" column. Items
                        // "1", "2" and "3" are built once here and serve as the template for both
                        // value styles.
                        var streetNameStyle = new Drawing.Styles.ValueStyleWrp() { ColumnName = "DROGI" };
                        
                        for (int i = 0; i < 3; i++)
                            streetNameStyle.ValueItems.Add(new Drawing.Styles.ValueItemWrp() { Value = (i + 1).ToString() });

                        // Taken before the removal below, so this copy keeps all three items.
                        var streetNameStyle2 =
                            (Drawing.Styles.ValueStyleWrp)streetNameStyle.CloneDeep();
                        
                        // Drops item "3". This leaves "1" as main road and "2" as local road for
                        // the lowest range.
                        streetNameStyle.ValueItems.RemoveAt(2);
                        streetNameStyle.ValueItems[0].CustomStyles.Add(
                            CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.MainRoad.CloneDeep());
                        streetNameStyle.ValueItems[1].CustomStyles.Add(
                            CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.LocalRoad.CloneDeep());

                        // The middle and highest ranges use all three values: "1" provincial road,
                        // "2" main road and "3" local road.
                        streetNameStyle2.ValueItems[0].CustomStyles.Add(
                            CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.ProvincialRoad.CloneDeep());
                        streetNameStyle2.ValueItems[1].CustomStyles.Add(
                            CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.MainRoad.CloneDeep());
                        streetNameStyle2.ValueItems[2].CustomStyles.Add(
                            CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.LocalRoad.CloneDeep());

                        // Labels read the "ULICA" column. The provincial road text style serves
                        // the two lower ranges and the local road text style serves the highest.
                        var textStyle = (Drawing.Styles.TextStyleWrp)CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.ProvincialRoad.CloneDeep();
                        textStyle.TextColumnsNames.Add("ULICA");

                        var textStyle2 = (Drawing.Styles.TextStyleWrp)CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.LocalRoad.CloneDeep();
                        textStyle2.TextColumnsNames.Add("ULICA");

                        // Streets use three ranges: level 0 until Level13, level 13 until Level17
                        // and level 17 until Level20. Each range is made active with its own
                        // styles.
                        wrp.CustomZoomLevels[0].IsActive = true;
                        wrp.CustomZoomLevels[0].ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level13;

                        wrp.CustomZoomLevels[13].IsActive = true;
                        wrp.CustomZoomLevels[13].ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level17;

                        wrp.CustomZoomLevels[17].IsActive = true;
                        wrp.CustomZoomLevels[17].ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level20;


                        wrp.CustomZoomLevels[0].CustomStyles.Add(streetNameStyle);
                        wrp.CustomZoomLevels[0].CustomStyles.Add(textStyle);

                        wrp.CustomZoomLevels[13].CustomStyles.Add(streetNameStyle2);
                        // Each range gets a CloneDeep result instead of the object already added
                        // at another level.
                        wrp.CustomZoomLevels[13].CustomStyles.Add((Drawing.Styles.TextStyleWrp)textStyle.CloneDeep());

                        wrp.CustomZoomLevels[17].CustomStyles.Add(
                            (Drawing.Styles.ValueStyleWrp)streetNameStyle2.CloneDeep());
                        wrp.CustomZoomLevels[17].CustomStyles.Add(textStyle2);


                        break;
                    case FeatureLayerCategory.Plazas:
                        parent.CustomStyles.Add(CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Square.CloneDeep());
                        break;
                    default:
                        break;
                }

                // Dictionary.Add throws on a key that is already present, so this fill expects
                // Config not to hold these categories yet.
                config.Add(item.Enumeration, wrp);
            }
        }

        /// <summary>
        /// Zapisuje konfigurację do pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
        }

        /// <summary>
        /// Odczytuje konfigurację z pliku XML.
        /// </summary>
        /// <param name="xmlElement">Element XML konfiguracji globalnej.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
        }

        #endregion
    }
}
