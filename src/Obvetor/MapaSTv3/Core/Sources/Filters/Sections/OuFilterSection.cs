/*
 * Filters one section by type ids and by a map from id to tree check state, producing SQL
 * condition strings. The type filter becomes a plain condition on typeField. GetOuIdsCondition
 * turns the id-state map into an EXISTS subquery over a provider-specific parent table: Oracle
 * uses one id column and Firebird a two-part key. Setters raise events only on a real change, and
 * CloneDeep gives the copy its own list and dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

using Obvetor.Geo.Common.Helpers;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;

using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
    public class OuFilterSection : SwdFilterSection
    {
        #region Fields

        private bool typeFilterEnabled = false;
        private List<long> typeIds = new List<long>();
        private SqlFieldInfo typeField = new SqlFieldInfo();

        private bool idsStateFilterEnabled = false;
        /// <summary>
        /// Keys are ids and values are NodeState values stored as int. GetOuIdsCondition sorts the
        /// ids into two groups by these values, and entries with any other state add nothing.
        /// </summary>
        private Dictionary<long, int> idsState = new Dictionary<long,int>();
        private SqlFieldInfo idField = new SqlFieldInfo();

        #endregion

        #region Properties

        public bool TypeFilterEnabled
        {
            get { return this.typeFilterEnabled; }
            set
            {
                if (this.typeFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.typeFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public List<long> TypeIds
        {
            get { return this.typeIds; }
        }
        public SqlFieldInfo TypeField { get { return this.typeField; } }

        public bool IdsStateFilterEnabled
        {
            get { return this.idsStateFilterEnabled; }
            set
            {
                if (this.idsStateFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.idsStateFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Live dictionary: changes made through it raise no OnModifying or OnModified.
        /// </summary>
        public Dictionary<long, int> IdsState
        {
            get { return this.idsState; }
        }
        public SqlFieldInfo IdField { get { return this.idField; } }

        #endregion

        #region Methods

        public override SwdFilterSection CloneDeep()
        {
            OuFilterSection result = base.CloneDeep() as OuFilterSection;
            result.typeIds = this.typeIds.ToList();
            result.idsState = new Dictionary<long, int>(this.idsState);
            return result;
        }

        public override void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("typeFilterEnabled", ConvertHelper.ToString(this.typeFilterEnabled, true)));
            XElement xmlTypeIdsElement = new XElement("typeIds");
            XmlSerializationHelper.WriteXml(xmlTypeIdsElement, this.typeIds, ",");
            xmlElement.Add(xmlTypeIdsElement);

            // The element names "ouFilterEnabled" and "ouIds" differ from the field names, and
            // ReadXml looks up the same names, so both must change together. Each entry is written
            // as key text and value text via ToString, with "," passed as the separator.
            xmlElement.Add(new XElement("ouFilterEnabled", ConvertHelper.ToString(this.idsStateFilterEnabled, true)));
            XElement xmlIdsElement = new XElement("ouIds");
            XmlSerializationHelper.WriteXml(xmlIdsElement, this.idsState, (itemKey) => { return itemKey.ToString(); }, (itemValue) => { return itemValue.ToString(); }, ",");
            xmlElement.Add(xmlIdsElement);
        }
        public override void ReadXml(XElement xmlElement)
        {
            XElement xmlTypeFilterEnabledElement = xmlElement.Element("typeFilterEnabled");
            if (xmlTypeFilterEnabledElement != null)
                this.typeFilterEnabled = ConvertHelper.ToBool(xmlTypeFilterEnabledElement.Value);

            XElement xmlTypeIdsElement = xmlElement.Element("typeIds");
            if (xmlTypeIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlTypeIdsElement, this.typeIds, ",");

            XElement xmlOuFilterEnabledElement = xmlElement.Element("ouFilterEnabled");
            if (xmlOuFilterEnabledElement != null)
                this.idsStateFilterEnabled = ConvertHelper.ToBool(xmlOuFilterEnabledElement.Value);

            XElement xmlOuIdsElement = xmlElement.Element("ouIds");
            // Convert.ToInt64 and Convert.ToInt32 throw FormatException or OverflowException for
            // text that is not a whole number or is out of range.
            if (xmlOuIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlOuIdsElement, this.idsState, (itemKey) => { return Convert.ToInt64(itemKey); }, (itemValue) => { return Convert.ToInt32(itemValue); }, ",");
        }

        protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
        {
            if (this.typeFilterEnabled && this.typeIds.Any())
            {
                string condition = this.typeField.GetSqlCondition(this.typeIds, "OR");
                filterConditions.Add(condition);
            }

            if (this.idsStateFilterEnabled && this.idsState.Any())
            {
                // The result is added as returned, including string.Empty when no parent condition
                // could be built.
                string condition = GetOuIdsCondition(dbProvider);
                filterConditions.Add(condition);
            }
        }

        private string GetOuIdsCondition(DbProviderKind dbProvider)
        {
            string parentTableName = string.Empty;
            string parentConditions = string.Empty;
            SqlFieldInfo fieldInfo = new SqlFieldInfo();

            string[] sqlConditions = new string[2];
            // Ids whose state lies in the CheckedChildrenNot to CheckedSomeChildrenChecked range
            // are matched against ou_parent.ou_id (on Firebird, id and id_prod). CheckedAll ids
            // are matched against ou_parent.ou_parent_id (on Firebird, id_p and id_prod_p). Either
            // list may be empty.
            long[] includeDescendantIds = this.idsState.Where(item => item.Value.IsBetween((int)NodeState.CheckedChildrenNot, (int)NodeState.CheckedSomeChildrenChecked)).Select(item => item.Key).ToArray();
            long[] nearestIds = this.idsState.Where(item => item.Value == (int)NodeState.CheckedAll).Select(item => item.Key).ToArray();
            // Only Oracle and Firebird are handled. For any other provider both slots stay null
            // and the method returns string.Empty.
            switch (dbProvider)
            {
                case DbProviderKind.Oracle:
                    parentTableName = "swd_ou_parent";
                    parentConditions = this.IdField.Names[0] + " = ou_parent.ou_id";
                    fieldInfo.Set("ou_parent.ou_id");
                    sqlConditions[0] = fieldInfo.GetSqlCondition(includeDescendantIds, "OR");
                    fieldInfo.Set("ou_parent.ou_parent_id");
                    sqlConditions[1] = fieldInfo.GetSqlCondition(nearestIds, "OR");
                    break;
                case DbProviderKind.Firebird:
                    parentTableName = "jedn_parent";
                    // Firebird keys span two columns, so IdField must hold at least two names or
                    // the index access throws. Each id is split with IdHelper.GetIdRoot and
                    // IdHelper.GetIdProd into the pair matched against those columns.
                    parentConditions = this.IdField.Names[0] + " = ou_parent.id AND " +
                                   this.IdField.Names[1] + " = ou_parent.id_prod";
                    fieldInfo.Set("ou_parent.id", "ou_parent.id_prod");
                    sqlConditions[0] = fieldInfo.GetSqlCondition(includeDescendantIds.Select(item => new long[] { IdHelper.GetIdRoot(item), IdHelper.GetIdProd(item) }), "OR");
                    fieldInfo.Set("ou_parent.id_p", "ou_parent.id_prod_p");
                    sqlConditions[1] = fieldInfo.GetSqlCondition(nearestIds.Select(item => new long[] { IdHelper.GetIdRoot(item), IdHelper.GetIdProd(item) }), "OR");
                    break;
            }
            // Drops null or empty slots so that a missing group leaves no dangling OR in the
            // joined text.
            sqlConditions = sqlConditions.Where(item => !String.IsNullOrEmpty(item)).ToArray();

            if (sqlConditions.Any())
            {
                string conditions = sqlConditions.Where(item => !String.IsNullOrEmpty(item)).Aggregate((item1, item2) => item1 + " OR " + item2);
                // Example for Oracle with one in-range id and one CheckedAll id: EXISTS(SELECT 1
                // FROM swd_ou_parent ou_parent WHERE (A OR B) AND X = ou_parent.ou_id). Here A and
                // B are the two GetSqlCondition texts and X is IdField.Names[0], so a row passes
                // when a linked parent-table row matches either group.
                return String.Format("EXISTS(SELECT 1 FROM {0} ou_parent WHERE ({1}) AND {2})",
                    parentTableName, conditions, parentConditions);
            }
            return string.Empty;
        }

        #endregion
    }
}
