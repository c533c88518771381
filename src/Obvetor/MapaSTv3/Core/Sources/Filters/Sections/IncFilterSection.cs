/*
 * Holds three optional id-list filters and three tri-state settings for one section of a source
 * filter, and turns the enabled, non-empty id lists into SQL condition strings. Each toggle or
 * state setter raises OnModifying before a real change and OnModified after it. The id lists are
 * edited in place through their getters. WriteXml and ReadXml store and restore every field as
 * child elements of the given element, and CloneDeep builds on base.CloneDeep by giving the copy
 * its own id lists. GetFilterConditionsCore appends at most three conditions, one for each id
 * list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

using Obvetor.Geo.Common.Helpers;

using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;

namespace Obvetor.MapaSTv3.Core.Sources.Filters.Sections
{
    public class IncFilterSection : SwdFilterSection
    {
        #region Fields

        /// <summary>
        /// Each id group has three parts: a flag that turns it on, the ids to match, and the
        /// SqlFieldInfo that names the column and builds the condition text. The subtype and flag
        /// groups below follow the same pattern.
        /// </summary>
        private bool typeFilterEnabled = false;
        private List<long> typeIds = new List<long>();
        private SqlFieldInfo typeField = new SqlFieldInfo();

        private bool subtypeFilterEnabled = false;
        private List<long> subtypeIds = new List<long>();
        private SqlFieldInfo subtypeField = new SqlFieldInfo();

        private bool flagFilterEnabled = false;
        private List<long> flagIds = new List<long>();
        private SqlFieldInfo flagField = new SqlFieldInfo();

        /// <summary>
        /// All three start at Both and round-trip through XML via ConvertHelper.ToString and
        /// ConvertHelper.ToEnum.
        /// </summary>
        private IncOngoingState ongoingState = IncOngoingState.Both;
        private IncPlannedState plannedState = IncPlannedState.Both;
        private IncVehiclesState vehiclesState = IncVehiclesState.Both;

        #endregion
        #region Properties

        /// <summary>
        /// Assigning the current value again does nothing. A change raises OnModifying, stores the
        /// value, then raises OnModified, in that order, so listeners see the old value first and
        /// the new one after. The other setters in this class work the same way.
        /// </summary>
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
        /// <summary>
        /// Returns the live list, not a copy. Ids added or removed through it take effect at once
        /// in GetFilterConditionsCore and WriteXml, but raise no OnModifying or OnModified.
        /// </summary>
        public List<long> TypeIds
        {
            get { return this.typeIds; }
        }
        /// <summary>
        /// There is no setter, so the column is configured by calling members such as Set on the
        /// returned object rather than by replacing it.
        /// </summary>
        public SqlFieldInfo TypeField { get { return this.typeField; } }

        public bool SubtypeFilterEnabled
        {
            get { return this.subtypeFilterEnabled; }
            set
            {
                if (this.subtypeFilterEnabled != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.subtypeFilterEnabled = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public List<long> SubtypeIds
        {
            get { return this.subtypeIds; }
        }
        public SqlFieldInfo SubtypeField { get { return this.subtypeField; } }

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

        public IncOngoingState OngoingState
        {
            get { return this.ongoingState; }
            set
            {
                if (this.ongoingState != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.ongoingState = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public IncPlannedState PlannedState
        {
            get { return this.plannedState; }
            set
            {
                if (this.plannedState != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.plannedState = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }
        public IncVehiclesState VehiclesState
        {
            get { return this.vehiclesState; }
            set
            {
                if (this.vehiclesState != value)
                {
                    OnModifying(EventArgs.Empty);

                    this.vehiclesState = value;

                    OnModified(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Relies on base.CloneDeep returning an IncFilterSection. A different type would make the
        /// cast yield null and the next line throw. The three id lists get new lists here.
        /// </summary>
        public override SwdFilterSection CloneDeep()
        {
            IncFilterSection result = base.CloneDeep() as IncFilterSection;
            result.typeIds = new List<long>(this.typeIds);
            result.subtypeIds = new List<long>(this.subtypeIds);
            result.flagIds = new List<long>(this.flagIds);
            // The bool and enum fields are not reassigned here, so the copy keeps whatever
            // base.CloneDeep gave them.
            return result;
        }

        /// <summary>
        /// Writes nine child elements in a fixed order. For each id group it writes the enabled
        /// flag and then its ids, with "," passed as the separator. The three states follow. These
        /// element names must match the ones ReadXml looks up.
        /// </summary>
        public override void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("typeFilterEnabled", ConvertHelper.ToString(this.typeFilterEnabled, true)));
            XElement xmlTypeIdsElement = new XElement("typeIds");
            XmlSerializationHelper.WriteXml(xmlTypeIdsElement, this.typeIds, ",");
            xmlElement.Add(xmlTypeIdsElement);

            xmlElement.Add(new XElement("subtypeFilterEnabled", ConvertHelper.ToString(this.subtypeFilterEnabled, true)));
            XElement xmlSubtypeIdsElement = new XElement("subtypeIds");
            XmlSerializationHelper.WriteXml(xmlSubtypeIdsElement, this.subtypeIds, ",");
            xmlElement.Add(xmlSubtypeIdsElement);

            xmlElement.Add(new XElement("flagFilterEnabled", ConvertHelper.ToString(this.flagFilterEnabled, true)));
            XElement xmlFlagIdsElement = new XElement("flagIds");
            XmlSerializationHelper.WriteXml(xmlFlagIdsElement, this.flagIds, ",");
            xmlElement.Add(xmlFlagIdsElement);

            xmlElement.Add(new XElement("ongoingState", ConvertHelper.ToString(this.ongoingState, true)));
            xmlElement.Add(new XElement("plannedState", ConvertHelper.ToString(this.plannedState, true)));
            xmlElement.Add(new XElement("vehiclesState", ConvertHelper.ToString(this.vehiclesState, true)));
        }
        /// <summary>
        /// Each element is optional, and a missing one leaves the field's current value in place:
        /// XML without "plannedState" keeps whatever PlannedState was before. Fields are assigned
        /// directly, so reading raises no OnModifying or OnModified. Ids are read into the existing
        /// list objects rather than new ones.
        /// </summary>
        public override void ReadXml(XElement xmlElement)
        {
            XElement xmlTypeFilterEnabledElement = xmlElement.Element("typeFilterEnabled");
            if (xmlTypeFilterEnabledElement != null)
                this.typeFilterEnabled = ConvertHelper.ToBool(xmlTypeFilterEnabledElement.Value);

            XElement xmlTypeIdsElement = xmlElement.Element("typeIds");
            if (xmlTypeIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlTypeIdsElement, this.typeIds, ",");

            XElement xmlSubtypeFilterEnabledElement = xmlElement.Element("subtypeFilterEnabled");
            if (xmlSubtypeFilterEnabledElement != null)
                this.subtypeFilterEnabled = ConvertHelper.ToBool(xmlSubtypeFilterEnabledElement.Value);

            XElement xmlSubtypeIdsElement = xmlElement.Element("subtypeIds");
            if (xmlSubtypeIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlSubtypeIdsElement, this.subtypeIds, ",");

            XElement xmlFlagFilterEnabledElement = xmlElement.Element("flagFilterEnabled");
            if (xmlFlagFilterEnabledElement != null)
                this.flagFilterEnabled = ConvertHelper.ToBool(xmlFlagFilterEnabledElement.Value);

            XElement xmlFlagIdsElement = xmlElement.Element("flagIds");
            if (xmlFlagIdsElement != null)
                XmlSerializationHelper.ReadXml(xmlFlagIdsElement, this.flagIds, ",");

            XElement xmlNameOngoingState = xmlElement.Element("ongoingState");
            if (xmlNameOngoingState != null)
                this.ongoingState = ConvertHelper.ToEnum<IncOngoingState>(xmlNameOngoingState.Value);

            XElement xmlNamePlannedState = xmlElement.Element("plannedState");
            if (xmlNamePlannedState != null)
                this.plannedState = ConvertHelper.ToEnum<IncPlannedState>(xmlNamePlannedState.Value);

            XElement xmlNameVehiclesState = xmlElement.Element("vehiclesState");
            if (xmlNameVehiclesState != null)
                this.vehiclesState = ConvertHelper.ToEnum<IncVehiclesState>(xmlNameVehiclesState.Value);
        }

        /// <summary>
        /// A group adds a condition only when its flag is on and its list has at least one id. An
        /// enabled group with an empty list adds nothing, so it does not narrow the result. Each
        /// group's condition is a separate entry in filterConditions, with "OR" passed to
        /// GetSqlCondition as the joiner. Example: TypeFilterEnabled true with TypeIds {4, 9}, and
        /// FlagFilterEnabled true with an empty FlagIds, adds exactly one entry, built from the
        /// type field and ids 4 and 9.
        /// </summary>
        protected override void GetFilterConditionsCore(DbProviderKind dbProvider, List<string> filterConditions)
        {
            if (this.typeFilterEnabled && this.typeIds.Any())
            {
                string condition = this.typeField.GetSqlCondition(this.typeIds, "OR");
                filterConditions.Add(condition);
            }

            if (this.subtypeFilterEnabled && this.subtypeIds.Any())
            {
                string condition = this.subtypeField.GetSqlCondition(this.subtypeIds, "OR");
                filterConditions.Add(condition);
            }

            if (this.flagFilterEnabled && this.flagIds.Any())
            {
                string condition = this.flagField.GetSqlCondition(this.flagIds, "OR");
                filterConditions.Add(condition);
            }
        }

        #endregion
    }
}
