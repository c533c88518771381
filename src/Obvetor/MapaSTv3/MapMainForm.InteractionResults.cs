/*
 * Turns the results reported by the map's interaction overlay and interaction manager into info
 * panel sections, an altitude chart or a features list. The nearest-features and WMS handlers
 * follow the same steps. Each removes the info sections of its own kind, builds one new section
 * per layer using appearances from the map configuration, and appends them. It then either
 * switches the info control to that kind or refreshes it. The feature-selected handler makes sure
 * the chart dock panel is showing before it refills the chart's first series, and the
 * interaction-stopped handler releases every interaction toggle button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using ThinkGeo.MapSuite.Core;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;

using Obvetor.Geo.Common.Threading;

using Obvetor.ObraTix.GUIFramework;

using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Controls;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.MapaSTv3.Core.Selection;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Selection.Events;
using static Obvetor.MapaSTv3.Gui.Framework.GuiFramework;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Gui.Controls.Info;
using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Core.Shapes;

namespace Obvetor.MapaSTv3
{
	public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
	{
		void MapViewer_InteractionOverlay_NearestFeaturesFound(object sender, FeaturesFoundEventArgs args)
		{
			var infoSections = ctrlInfo.InformationsEdit.InfoContent.Sections;
			// Only Features sections are removed, so WMS sections from an earlier query stay next
			// to the new results.
			infoSections.RemoveAll(item => (item.InfoKind == InfoKind.Features));
				var features = args.FoundFeatures;
				// Grouping by layer gives exactly one section per layer, and a layer with several
				// matches gets one item per feature.
				var selectedFeatureLayerFeatures = from searchMatch in features
												   group searchMatch by searchMatch.Layer into g
												   select new {
													   Layer = g.Key,
													   Features = from item in g select item.Feature
												   };
				List<InfoSection> newInfoSections = new List<InfoSection>();
				foreach(var layerFeatures in selectedFeatureLayerFeatures)
				{
						InfoSection infoSection = new InfoSection(InfoKind.Features, 
							layerFeatures.Layer.Id, layerFeatures.Layer.Name);
						InfoAppearance columnsNamesAppearance = MapConfigEntry.MapConfig.Info.ColumnsNamesAppearance;
						InfoAppearance columnsValuesAppearance = MapConfigEntry.MapConfig.Info.ColumnsValuesAppearance;
						// A transparent colour name means the layer has no colour of its own.
						// Otherwise the shared config appearances are deep-cloned before
						// recolouring, so the global configuration keeps its colours for other
						// layers.
						if (layerFeatures.Layer.InfoFontColorName != Color.Transparent.Name)
						{
							columnsNamesAppearance = columnsNamesAppearance.CloneDeep();
							columnsNamesAppearance.FontColorName = 
								layerFeatures.Layer.InfoFontColorName;
							columnsValuesAppearance = columnsValuesAppearance.CloneDeep();
							columnsValuesAppearance.FontColorName = 
								layerFeatures.Layer.InfoFontColorName;
						}
						IEnumerable<InfoSectionItem> infoItems = 
							layerFeatures.Features.Select(featureWrp =>
								new InfoSectionItem(featureWrp.ColumnValues, 
									columnsNamesAppearance, columnsValuesAppearance));
						infoSection.Items.AddRange(infoItems);
						newInfoSections.Add(infoSection);
				}

			ctrlInfo.InformationsEdit.InfoContent.InfoKindHeaderAppearance = 
				MapConfigEntry.MapConfig.Info.InfoKindHeaderAppearance;
			ctrlInfo.InformationsEdit.InfoContent.SectionNameAppearance = 
				MapConfigEntry.MapConfig.Info.SectionNameAppearance;
			ctrlInfo.InformationsEdit.InfoContent.Sections.AddRange(newInfoSections);
			if (ctrlInfo.InfoKind != InfoKind.Features)
				ctrlInfo.InfoKind = InfoKind.Features;
			else
				ctrlInfo.InformationsEdit.RefreshContents();
		}

		void MapViewer_InteractionOverlay_FeatureSelected(object sender, FeatureSelectedEventArgs args)
		{
			// If the chart panel is no longer registered with the dock manager, it is added again
			// as floating and docked to fill the bottom container. Otherwise it is made visible
			// and brought forward.
			if (!dockManager.Panels.Contains(dockPnlChart)) {
				dockManager.AddPanel(DockingStyle.Float, dockPnlChart);
				dockPnlChart.DockTo(panelContainerBottom, DockingStyle.Fill);
			} else {
				dockPnlChart.Visibility = DockVisibility.Visible;

				// Breng het panel er naar toe
				guiManager.ShowDockPanel(dockPnlChart, true);
			}

			var minZ = Double.MaxValue;
			var maxZ = Double.MinValue;
			// The cast expects the selected feature's second item to be a LineShape3D, and any
			// other shape throws InvalidCastException.
			var lineShape3D = (LineShape3D)args.SelectedFeature.Item2;

			var dataSeries = chartControlAltitude.Series[0];
			try
			{
				// BeginUpdate and EndUpdate batch the point changes, and the finally block makes
				// sure EndUpdate runs even if the loop throws.
				dataSeries.Points.BeginUpdate();
				dataSeries.Points.Clear();
				Int32 totalLengte = 0;
				Vertex3D? prevVertex = null;
				foreach (Vertex3D vertex in lineShape3D.Vertices)
				{
					minZ = Math.Min(vertex.Z, minZ);
					maxZ = Math.Max(vertex.Z, maxZ);
					SeriesPoint seriesPoint = null;
					if (prevVertex.HasValue)
					{
						// X is the running distance along the line, with each segment rounded to
						// Int32 before it is added. Two segments of 10.4 give X values of 10 and
						// then 20, not 20.8.
						totalLengte += Convert.ToInt32(vertex.GetSimpleDistanceTo(prevVertex.Value));
                        seriesPoint = new SeriesPoint(
							totalLengte, new double[] { vertex.Z });
					}
					else
					{
						// The first vertex has no previous one, so it sits at distance 0.
						seriesPoint = new SeriesPoint(0, new double[] { vertex.Z });
					}
					// The vertex is kept on the point's Tag.
					seriesPoint.Tag = vertex;
					dataSeries.Points.Add(seriesPoint);
					prevVertex = vertex;
				}
			}
			finally
			{
				dataSeries.Points.EndUpdate();
			}

			XYDiagram diagram = (XYDiagram)chartControlAltitude.Diagram;
			// The Y axis is fixed to the line's own Z range instead of scaling automatically, so
			// altitudes from 12 to 30 give an axis from exactly 12 to 30. For a line with no
			// vertices, minZ stays Double.MaxValue and maxZ stays Double.MinValue.
			diagram.AxisY.WholeRange.Auto = false;
			diagram.AxisY.WholeRange.SetMinMaxValues(minZ, maxZ);
		}

		void MapInteractionManager_InteractionStopped(object sender, EventArgs e)
		{
			// The pressed state of each interaction button is cleared first, and then each of its
			// links is refreshed so the toolbars redraw.
			interactionButtons.ForEach(item => item.Down = false);
			foreach (var item in interactionButtons)
			{
				foreach (BarItemLink link in item.Links)
				{
					link.Refresh();
				}
			}
		}

		void MapInteractionManager_FeaturesBoundingInteractionEnded(object sender, 
			Obvetor.Geo.Common.ReadOnlyValueListEventArgs<SearchMatch> e)
		{
			// Each search match becomes a FeatureInfo that pairs the feature with its layer, and
			// the list is shown in Found mode.
			var features = e.Items.Select(item => new FeatureInfo(item.Feature, item.Layer));
			ctrlFeaturesManager.ShowFeatures(FeaturesManagerControl.FeaturesMode.Found, features);
		}

		void MapInteractionManager_WmsInfoInteractionEnded(object sender, 
			Obvetor.Geo.Common.ReadOnlyValueEventArgs<Dictionary<WmsRasterLayerWrp, 
				Core.WMS.Common.WmsFeatureInfoResult>> e)
		{
			var infoSections = ctrlInfo.InformationsEdit.InfoContent.Sections;
			// Only WmsFeatures sections are removed. A section is built for each WMS layer in the
			// result dictionary, and its items use the config appearances without any per-layer
			// colour.
			infoSections.RemoveAll(item => (item.InfoKind == InfoKind.WmsFeatures));
				var wmsFeatureInfos = e.Value;
				List<InfoSection> infoSections2 = new List<InfoSection>();
				foreach (var keyValuePair in wmsFeatureInfos)
				{
					InfoSection infoSection = new InfoSection(InfoKind.WmsFeatures, 
						keyValuePair.Key.Id, keyValuePair.Key.Name);
					foreach (var feature in keyValuePair.Value.Features)
					{
						InfoSectionItem infoItem = new InfoSectionItem(feature.ColumnsValues, 
							MapConfigEntry.MapConfig.Info.ColumnsNamesAppearance, MapConfigEntry.MapConfig.Info.ColumnsValuesAppearance);
						infoSection.Items.Add(infoItem);
					}
					infoSections2.Add(infoSection);
				}

			ctrlInfo.InformationsEdit.InfoContent.InfoKindHeaderAppearance = 
				MapConfigEntry.MapConfig.Info.InfoKindHeaderAppearance;
			ctrlInfo.InformationsEdit.InfoContent.SectionNameAppearance = 
				MapConfigEntry.MapConfig.Info.SectionNameAppearance;
			ctrlInfo.InformationsEdit.InfoContent.Sections.AddRange(infoSections2);
			if (ctrlInfo.InfoKind != InfoKind.WmsFeatures)
				ctrlInfo.InfoKind = InfoKind.WmsFeatures;
			else
				ctrlInfo.InformationsEdit.RefreshContents();
		}
	}
}
