/*
 * Holds the display options of a daily report chart: several on/off flags and a list of named
 * regions, each with a visibility flag. The constructor sets the flag defaults, and the properties
 * read and write the fields without checks.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class DailyReportChartCustomStateObject : ICustomStateObject
    {
        private bool isHistogram;
        private bool showLegend;
        private bool showPoints;
        private bool showValues;
        private bool showPercents;
        private List<RegionVisibility> regions;

        /// <summary>
        /// Defaults to histogram mode with the legend, values and points shown and percents hidden.
        /// The region list starts empty, so no region entry exists until a caller adds one.
        /// </summary>
        public DailyReportChartCustomStateObject()
        {
            isHistogram = true;
            showLegend = true;
            showValues = true;
            showPercents = false;
            showPoints = true;
            regions = new List<RegionVisibility>();
        }

        #region ICustomStateObject Members

        public bool IsHistogram
        {
            get
            {
                return isHistogram;
            }
            set
            {
                this.isHistogram = value;
            }
        }

        public bool ShowLegend
        {
            get
            {
                return showLegend;
            }
            set
            {
                this.showLegend = value;
            }
        }


        public bool ShowValues
        {
            get
            {
                return showValues;
            }
            set
            {
                this.showValues = value;
            }
        }

        public bool ShowPercents
        {
            get
            {
                return showPercents;
            }
            set
            {
                this.showPercents = value;
            }
        }

        public bool ShowPoints
        {
            get
            {
                return showPoints;
            }
            set
            {
                this.showPoints = value;
            }
        }

        /// <summary>
        /// The setter stores the given list as is, including null, so a later read can return null
        /// after such an assignment.
        /// </summary>
        public List<RegionVisibility> Regions
        {
            get
            {
                return regions;
            }
            set
            {
                this.regions = value;
            }
        }

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.DAILY_REPORT_CHART_CONFIG;
        }
        #endregion


        /// <summary>
        /// Pairs a region name with a flag saying whether that region is visible.
        /// </summary>
        public class RegionVisibility
        {
            private string name;
            private bool visible;

            /// <summary>
            /// Gives an empty name and a hidden region.
            /// </summary>
            public RegionVisibility()
            {
                name = string.Empty;
                visible = false;
            }

            /// <summary>
            /// Stores both values without checks, so the name may be null.
            /// </summary>
            public RegionVisibility(string name, bool visible)
            {
                this.name = name;
                this.visible = visible;
            }

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public bool Visible
            {
                get
                {
                    return visible;
                }
                set
                {
                    visible = value;
                }
            }
        }
    }
}
