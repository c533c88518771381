/*
 * Filters one section by text matches on a name column and a description column, and by an
 * optional list of flag ids, producing SQL condition strings. Both text matches depend on the
 * single NameFilterEnabled switch; the description has no switch of its own. Setters raise
 * OnModifying and OnModified only on a real change. XML reading and writing mirror each other
 * element by element, and CloneDeep gives the copy its own flag list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

using Obvetor.Geo.Common.Helpers;

using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
    public class KogFilterSection : SwdFilterSection
    {
        #region Fields

        private bool nameFilterEnabled = false;
        private string name;
        private SqlFieldInfo nameField = new SqlFieldInfo();

        /// <summary>
        /// Starts null. GetFilterConditionsCore applies it only while nameFilterEnabled is true.
        /// </summary>
        string description = null;
        private SqlFieldInfo descriptionField = new SqlFieldInfo();

        private bool flagFilterEnabled = false;
        private List<long> flagIds = new List<long>();
        private SqlFieldInfo flagField = new SqlFieldInfo();

        #endregion

        #region Properties

        public bool NameFilterEnabled
        {
            get { return this.nameFilterEnabled; }
            set
            {
                if (this.nameFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.nameFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// String != compares values, so assigning an equal string raises no events.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.name = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public SqlFieldInfo NameField { get { return this.nameField; } }

        public string Description
        {
            get { return this.description; }
            set
            {
                if (this.description != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.description = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public SqlFieldInfo DescriptionField { get { return this.descriptionField; } }

        public bool FlagFilterEnabled
        {
            get { return this.flagFilterEnabled; }
            set
            {
                if (this.flagFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.flagFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public List<long> FlagIds
        {
            get { return this.flagIds; }
        }
        public SqlFieldInfo FlagField { get { return this.flagField; } }

        #endregion

        #region Methods

        public override SwdFilterSection CloneDeep()
        {
            KogFilterSection result = base.CloneDeep() as KogFilterSection;
            // Only the flag list needs a new list. Name and description are strings, which cannot
            // change in place, so the copy and the original cannot affect each other through them.
            result.flagIds = this.flagIds.ToList();
            return result;
        }

        public override void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("nameFilterEnabled", ConvertHelper.ToString(this.nameFilterEnabled, true)));
            // A null name or description is written as an empty element, and ReadXml reads it back
            // as "" rather than null. GetFilterConditionsCore treats both alike because it checks
            // String.IsNullOrEmpty.
            xmlElement.Add(new XElement("name", this.name));
            xmlElement.Add(new XElement("description", this.description));

            xmlElement.Add(new XElement("flagFilterEnabled", ConvertHelper.ToString(this.flagFilterEnabled, true)));
            XElement xmlFlagIdsElement = new XElement("flagIds");
            XmlSerializationHelper.WriteXml(xmlFlagIdsElement, this.flagIds, ",");
            xmlElement.Add(xmlFlagIdsElement);
        }
        /// <summary>
        /// A missing element keeps the field's current value. Fields are assigned directly, so no
        /// events fire while reading.
        /// </summary>
        public override void ReadXml(XElement xmlElement)
        {
            XElement xmlNameFilterEnabledElement = xmlElement.Element("nameFilterEnabled");
            if (xmlNameFilterEnabledElement != null)
                this.nameFilterEnabled = ConvertHelper.ToBool(xmlNameFilterEnabledElement.Value);

            XElement xmlNameElement = xmlElement.Element("name");
            if (xmlNameElement != null)
                this.name = xmlNameElement.Value;

            XElement xmlDescription = xmlElement.Element("description");
            if (xmlDescription != null)
                this.description = xmlDescription.Value;

            XElement xmlFlagFilterEnabledElement = xmlElement.Element("flagFilterEnabled");
            if (xmlFlagFilterEnabledElement != null)
                this.flagFilterEnabled = ConvertHelper.ToBool(xmlFlagFilterEnabledElement.Value);

            XElement xmlFlagIdsElement = xmlElement.Element("flagIds");
            if (xmlFlagIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlFlagIdsElement, this.flagIds, ",");
        }

        protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
        {
            if (this.nameFilterEnabled)
            {
                // Builds a case-insensitive substring match: it upper-cases both the column and
                // the text, wraps the text in %, and doubles each single quote so the text stays
                // inside the SQL literal. Example: name "o'hara", with GetName(0) returning NAME,
                // gives "UPPER(NAME) LIKE '%O''HARA%' ", including the trailing space.
                if (!String.IsNullOrEmpty(this.name))
                {
                    string condition = String.Format("UPPER({0}) LIKE '%{1}%' ", this.nameField.GetName(0), this.name.ToUpper().Replace("'", "''"));
                    filterConditions.Add(condition);
                }

                if (!String.IsNullOrEmpty(this.description))
                {
                    string condition = String.Format("UPPER({0}) LIKE '%{1}%' ", this.descriptionField.GetName(0), this.description.ToUpper().Replace("'", "''"));
                    filterConditions.Add(condition);
                }
            }

            // As with the name filter, an enabled flag filter with an empty list adds no
            // condition.
            if (this.flagFilterEnabled && this.flagIds.Any())
            {
                string condition = this.flagField.GetSqlCondition(this.flagIds, "OR");
                filterConditions.Add(condition);
            }
        }

        #endregion
    }
}
