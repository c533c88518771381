/*
 * Shows HTML-formatted hover tooltips on the map for features found under the cursor, through a
 * DevExpress ToolTipController, and saves or loads its display settings as XML. ShowToolTip takes
 * the search matches, checks the current map scale against the optional thresholds and builds the
 * hint text with GetFeatureColumnsValuesText. Showing and hiding go through the assigned
 * controller, so it must be set before ShowToolTip or HideToolTip is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.Text;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using DevExpress.Utils;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    /// <summary>
    /// Основной класс для управления всплывающими подсказками.
    /// </summary>
    public class MapToolTipManager : Component, IXmlSerializable
    {
        private WinformsMapEx mapViewer;
        private ToolTipController controller;

        private bool displayLayerName;
        /// <summary>
        /// Scale bounds in map scale units; truncated to int when compared. When both are zero, no
        /// scale filtering is applied.
        /// </summary>
        private double lowerThreshold;
        private double upperThreshold;

        public MapToolTipManager(WinformsMapEx mapViewer)
        {
            this.mapViewer = mapViewer;
        }

        [Browsable(false)]
        public WinformsMapEx MapViewer
        {
            get { return mapViewer; }
        }

        [DefaultValue(null)]
        public ToolTipController Controller
        {
            get { return controller; }
            set
            {
                if (controller != value)
                {
                    controller = value;
                    // HTML text is enabled because the hint text uses <b> tags for layer and
                    // column names.
                    if (controller != null)
                        controller.AllowHtmlText = true;
                }
            }
        }

        [DefaultValue(false)]
        public bool ShowToolTips
        {
            // The flag is held by the controller itself, so it reads false and ignores writes
            // while no controller is assigned.
            get { return controller == null ? false : controller.Active; }
            set
            {
                if (controller != null && controller.Active != value)
                    controller.Active = value;
            }
        }

        [DefaultValue(false)]
        public bool DisplayLayerName
        {
            get { return displayLayerName; }
            set { displayLayerName = value; }
        }

        [DefaultValue(0d)]
        public double LowerThreshold
        {
            get { return lowerThreshold; }
            set { lowerThreshold = value; }
        }

        [DefaultValue(0d)]
        public double UpperThreshold
        {
            get { return upperThreshold; }
            set { upperThreshold = value; }
        }

        public void ShowToolTip(List<SearchMatch> matches, Point screenPoint)
        {
            if (this.ShowToolTips == false)
                return;

            // The scale is truncated to an integer before the inclusive range check. When the
            // scale falls outside the range, the method returns without showing or hiding
            // anything.
            int scale = (int)mapViewer.CurrentScale;

            int lowerThreshold = (int)this.lowerThreshold;
            int upperThreshold = (int)this.upperThreshold;

            if ((lowerThreshold == 0 && upperThreshold == 0) || (scale >= lowerThreshold && scale <= upperThreshold))
            {
                StringBuilder text = new StringBuilder();

                SearchMatch firstMatch = matches.FirstOrDefault();
                // A single match whose layer has tooltip columns gets a full name/value list. Any
                // other non-empty set gets one short value per feature, grouped by layer.
                if (matches.Count == 1 && firstMatch.Layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].Any())
                {
                    text.Append(this.GetFeatureColumnsValuesText(firstMatch, true));
                }
                else if (matches.Count >= 1)
                {
                    var groups = matches.GroupBy(item => item.Layer).Select(item => new { Layer = item.Key, Matches = item });
                    // The count covers every layer group, including groups whose values all turn
                    // out empty.
                    bool displayLayerNames = this.displayLayerName && groups.Count() > 1;

                    foreach (var group in groups)
                    {
                        // Each feature gives one value. Empty values are dropped, and duplicates
                        // within a layer are removed. Example: matches A:"X", A:"X", B:"Y" with
                        // layer names on give "<b>A</b>", "X", "<b>B</b>", "Y" on separate lines.
                        IEnumerable<string> values = group.Matches.Select(item => GetFeatureColumnsValuesText(item, false)).Where(item => !string.IsNullOrEmpty(item)).Distinct();
                        if (values.Any())
                        {
                            string valueString = values.Aggregate((item1, item2) => item1 + Environment.NewLine + item2);
                            if (displayLayerNames)
                                text.Append(string.Format("<b>{0}</b>{1}", group.Layer.Name, Environment.NewLine));
                            text.AppendLine(valueString);
                        }
                    }
                }

                // Empty text hides any visible hint, so a stale tooltip does not stay up.
                if (text.Length > 0)
                {
                    controller.ShowHint(text.ToString(), ToolTipLocation.BottomRight, screenPoint);
                }
                else
                {
                    this.HideToolTip();
                }
            }
        }

        public void HideToolTip()
        {
            controller.HideHint();
        }

        #region IXmlSerializable members

        /// <summary>
        /// Only the two flags are saved. The thresholds are not written.
        /// </summary>
        public void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("showToolTips", this.ShowToolTips));
            xmlElement.Add(new XElement("displayLayerName", displayLayerName));
        }

        public void ReadXml(XElement xmlElement)
        {
            // Assigning ShowToolTips only takes effect when a controller is already set.
            this.ShowToolTips = bool.Parse(xmlElement.Element("showToolTips").Value);

            XElement displayLayerNameElement = xmlElement.Element("displayLayerName");
            // An alternative element name is accepted when "displayLayerName" is absent.
            if (displayLayerNameElement == null)
                displayLayerNameElement = xmlElement.Element("showLayerNameInToolTip");
            displayLayerName = bool.Parse(displayLayerNameElement.Value);
        }

        #endregion

        /// <summary>
        /// With allColumns, returns one "&lt;b&gt;column&lt;/b&gt;: value" line per tooltip column,
        /// in tooltip column order. Otherwise returns the value of the first tooltip column, or the
        /// match's display column value.
        /// </summary>
        private string GetFeatureColumnsValuesText(SearchMatch match, bool allColumns)
        {
            var columns = match.Layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips];
            string firstColumn = columns.FirstOrDefault();
            if (allColumns)
            {
                var text = new StringBuilder();

                // The join keeps only those tooltip columns for which the feature has a value.
                var columnsInfo = columns.Join(match.Feature.ColumnValues, item => item, item => item.Key, (item1, item2) => item2);

                foreach (var columnInfo in columnsInfo)
                {
                    text.Append(string.Format("<b>{0}</b>: {1}{2}", columnInfo.Key, columnInfo.Value, Environment.NewLine));
                }

                return text.ToString();
            }

            if (!String.IsNullOrEmpty(firstColumn) && match.Feature.ColumnValues.ContainsKey(firstColumn))
                return match.Feature.ColumnValues[firstColumn];
            // Falls back when the layer has no tooltip columns or the feature lacks the first one.
            return match.GetDisplayColumnValue();
        }
    }
}
