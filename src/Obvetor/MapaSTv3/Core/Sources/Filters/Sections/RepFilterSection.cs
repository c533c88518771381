/*
 * Filters one section by an optional list of kind ids, adding one SQL condition when the switch is
 * on and the list is non-empty. The KindFilterEnabled setter raises OnModifying and OnModified
 * only on a real change, while KindIds is edited in place without events. XML reading and writing
 * use the same two element names, and CloneDeep gives the copy its own list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

using Obvetor.Geo.Common.Helpers;

using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
    public class RepFilterSection : SwdFilterSection
    {
        #region Fields

        private bool kindFilterEnabled = false;
        private List<long> kindIds = new List<long>();
        private SqlFieldInfo kindField = new SqlFieldInfo();

        #endregion

        #region Properties

        public bool KindFilterEnabled
        {
            get { return this.kindFilterEnabled; }
            set
            {
                if (this.kindFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.kindFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public List<long> KindIds 
        { 
            get { return this.kindIds; }
        }
        public SqlFieldInfo KindField { get { return this.kindField; } }

        #endregion

        #region Methods

        public override SwdFilterSection CloneDeep()
        {
            RepFilterSection result = base.CloneDeep() as RepFilterSection;
            // A new list lets the copy's ids be edited without changing this section's ids.
            result.kindIds = this.kindIds.ToList();
            return result;
        }

        /// <summary>
        /// Writes the flag and then the ids with "," as the separator, under the element names
        /// ReadXml looks up.
        /// </summary>
        public override void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("kindFilterEnabled", ConvertHelper.ToString(this.kindFilterEnabled, true)));
            XElement xmlKindIdsElement = new XElement("kindIds");
            XmlSerializationHelper.WriteXml(xmlKindIdsElement, this.kindIds, ",");
            xmlElement.Add(xmlKindIdsElement);
        }
        /// <summary>
        /// A missing element keeps the current value. Ids are read into the existing list, and no
        /// events fire.
        /// </summary>
        public override void ReadXml(XElement xmlElement)
        {
            XElement xmlKindFilterEnabledElement = xmlElement.Element("kindFilterEnabled");
            if (xmlKindFilterEnabledElement != null)
                this.kindFilterEnabled = ConvertHelper.ToBool(xmlKindFilterEnabledElement.Value);

            XElement xmlKindIdsElement = xmlElement.Element("kindIds");
            if (xmlKindIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlKindIdsElement, this.kindIds, ",");
        }

        protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
        {
            // An enabled filter with no ids adds nothing, so it does not narrow results. With ids
            // 2 and 5 it adds one condition built by GetSqlCondition with "OR" as the joiner.
            if (this.kindFilterEnabled && this.kindIds.Any())
            {
                string condition = this.kindField.GetSqlCondition(this.kindIds, "OR");
                filterConditions.Add(condition);
            }
        }

        #endregion
    }
}
