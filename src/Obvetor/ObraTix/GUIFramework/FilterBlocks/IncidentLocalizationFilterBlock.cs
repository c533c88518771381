/*
 * Builds one location filter from six text fields holding city, street, object, floor, floor
 * description and incident description. GetFilter turns each non-empty field into one entry of a
 * single FilterSimple, joined by FilterLogic (OR unless set), and wraps it in a FilterList. All
 * six fields share one TextChanged handler, so any edit raises ValueChanged. IsFilterActive and
 * Clear read or reset the same six fields.
 */
using System;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class IncidentLocalizationFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent, IFilterChangeNotifier
    {
        /// <summary>
        /// GetFilter copies this value into each filter it builds, so a change here only affects
        /// filters built afterwards.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.OR;

        public IncidentLocalizationFilterBlock()
        {
            InitializeComponent();
        }

        public override bool IsFilterActive
        {
            get
            {
                // Whitespace-only text still counts as active, because only null or empty text is
                // rejected.
                return !string.IsNullOrEmpty(textEditCity.Text)
                    || !string.IsNullOrEmpty(textEditStreet.Text)
                    || !string.IsNullOrEmpty(textEditObject.Text)
                    || !string.IsNullOrEmpty(textEditFloor.Text)
                    || !string.IsNullOrEmpty(textEditFloorDescription.Text)
                    || !string.IsNullOrEmpty(textEditIncidentDescription.Text);
            }
        }

        public EnumFilterLogic FilterLogic
        {
            get { return this.filterLogic; }
            set { this.filterLogic = value; }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Always returns a list with exactly one FilterSimple; if every field is empty, that
        /// filter has no entries. The prefix is passed on unchanged.
        /// </summary>
        public IFilterList GetFilter(string prefix)
        {
            FilterSimple<object> localizationFilter = new FilterSimple<object>();
            localizationFilter.FilterLogic = this.filterLogic;
            localizationFilter.Prefix = prefix;

            // Each single quote is doubled before the empty check, so a'b becomes a''b. The "'"
            // passed with the value is that same quote character.
            string cityValue = textEditCity.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(cityValue))
            {
                localizationFilter.Add(cityValue, "loc_locality", "'", true);
            }

            string streetValue = textEditStreet.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(streetValue))
            {
                localizationFilter.Add(streetValue, "loc_street", "'", true);
            }

            string objectValue = textEditObject.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(objectValue))
            {
                localizationFilter.Add(objectValue, "loc_object_name", "'", true);
            }

            string incidentDescription = textEditIncidentDescription.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(incidentDescription))
            {
                localizationFilter.Add(incidentDescription, "description", "'", true);
            }

            string floorNumber = textEditFloor.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(floorNumber))
            {
                // The floor field goes to loc_floor_level and the floor description goes to
                // loc_floor, so the column names do not follow the field names.
                localizationFilter.Add(floorNumber, "loc_floor_level", "'", true);
            }

            string floorDescription = textEditFloorDescription.Text.Replace("'", "''");
            if (!string.IsNullOrEmpty(floorDescription))
            {
                localizationFilter.Add(floorDescription, "loc_floor", "'", true);
            }

            FilterList result = new FilterList();
            result.Add(localizationFilter);

            return result;
        }

        /// <summary>
        /// Setting Text goes through TextChanged, so ValueChanged can be raised once for each field
        /// whose text actually changes.
        /// </summary>
        public override void Clear()
        {
            this.textEditCity.Text = string.Empty;
            this.textEditStreet.Text = string.Empty;
            this.textEditObject.Text = string.Empty;
            this.textEditFloor.Text = string.Empty;
            this.textEditFloorDescription.Text = string.Empty;
            this.textEditIncidentDescription.Text = string.Empty;
        }

        public IFilterComponentSettings GetUpdatedSettings()
        {
            throw new NotImplementedException();
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every edit is reported with this block as the sender, not the individual field. Nothing
        /// happens when ValueChanged has no subscribers.
        /// </summary>
        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
