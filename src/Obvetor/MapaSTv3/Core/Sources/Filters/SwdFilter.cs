/*
 * Base of the data-source filters: each subclass lists its sections through FillFilterSections,
 * and the filter forwards their change events, turns them plus an id list into one SQL condition,
 * writes and reads them as XML, and deep-copies itself. The section list is built in the
 * constructor and again on first access after a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public abstract class SwdFilter : IXmlSerializable, IModifiable, ICloneableDeep<SwdFilter>
	{
		//Fields:
		private SwdFilterMode mode = SwdFilterMode.Filter;
		private List<long> ids = new List<long>();
		private SqlFieldInfo idField = new SqlFieldInfo();
		private GeneralFilterSection generalSection = new GeneralFilterSection();
		private List<SwdFilterSection> filterSections = new List<SwdFilterSection>();

		//Events:
		public event EventHandler Modifying;
		public event EventHandler Modified;

		//Constructors:
		public SwdFilter()
		{
			// This is a virtual call from the constructor, but subclass field initializers have
			// already run, so their section fields are not null here.
			this.FillFilterSections(this.filterSections);

			foreach (SwdFilterSection item in this.filterSections)
			{
				item.Modifying += new EventHandler(this.FilterSection_Modifying);
				item.Modified += new EventHandler(this.FilterSection_Modified);
			}
		}

		//Properties:
		public SwdFilterMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public List<long> Ids
		{
			get
			{
				return this.ids;
			}
		}

		public SqlFieldInfo IdField
		{
			get
			{
				return this.idField;
			}
		}

		public GeneralFilterSection GeneralSection
		{
			get
			{
				return this.generalSection;
			}
		}

		public ReadOnlyCollection<SwdFilterSection> FilterSections
		{
			get
			{
				// The list is null only after CloneDeep; building it here, rather than in
				// CloneDeep, lets subclass overrides swap in their copied sections first.
				if (this.filterSections == null)
				{
					this.BuildFilterSections();
				}

				return this.filterSections.AsReadOnly();
			}
		}

		public string GetSqlCondition(DbProviderKind dbProvider)
		{
			List<string> filterConditions = new List<string>();

			// In any other mode, section conditions are skipped and only the id list, if any,
			// restricts rows.
			if (this.mode == SwdFilterMode.Filter)
			{
				IEnumerable<string> filterSectionsConditions = from item in this.FilterSections
															   from s in item.GetFilterConditions(dbProvider)
															   select s;

				filterConditions.AddRange(filterSectionsConditions);
			}

			if (this.ids.Any())
			{
				string idsCondition = string.Empty;

				// With Oracle or a single-column id field, the ids go in as they are; on Firebird
				// with several columns, each id becomes a pair of values; any other provider gets
				// an empty condition, which is dropped below.
				if (dbProvider == DbProviderKind.Oracle || this.idField.Names.Count == 1)
				{
					idsCondition = this.idField.GetSqlCondition(ids, "OR");
				}
				else if (dbProvider == DbProviderKind.Firebird)
				{
					//Distinguish the root and prod parts of each id:
					IEnumerable<long[]> idsArray = from item in this.ids
												   select new long[] { IdHelper.GetIdRoot(item), IdHelper.GetIdProd(item) };

					idsCondition = this.idField.GetSqlCondition(idsArray, "OR");
				}

				filterConditions.Add(idsCondition);
			}

			// Drops null and blank conditions and wraps the rest in parentheses, so an OR inside
			// one cannot leak into the others.
			filterConditions = filterConditions.Where(item => !string.IsNullOrEmpty(item != null ? item.Trim() : item)).Select(item => "(" + item + ")").ToList();

			if (filterConditions.Any())
			{
				// For example, "a = 1" and "b = 2 OR b = 3" become "(a = 1) AND (b = 2 OR b = 3)";
				// with nothing left, the result is an empty string.
				string result = filterConditions.Aggregate((item1, item2) => item1 + " AND " + item2);
				return result;
			}
			else
			{
				return string.Empty;
			}
		}

		public virtual SwdFilter CloneDeep()
		{
			// MemberwiseClone keeps the runtime type, copies mode as is and shares the idField
			// instance; the general section and ids are copied so that edits to them stay
			// separate.
			SwdFilter result = this.MemberwiseClone() as SwdFilter;
			result.generalSection = this.generalSection.CloneDeep() as GeneralFilterSection;
			result.ids = new List<long>(this.ids);
			// The section list is rebuilt from the copy's own sections on first use.
			result.filterSections = null;

			return result;
		}

		public virtual void WriteXml(XElement xmlElement)
		{
			XElement sectionsElement = new XElement("sections");

			foreach (SwdFilterSection filterSection in this.FilterSections)
			{
				XElement sectionElement = new XElement("section");
				// The full type name is the key that ReadXml matches on.
				sectionElement.Add(new XAttribute("type", filterSection.GetType().ToString()));
				filterSection.WriteXml(sectionElement);

				sectionsElement.Add(sectionElement);
			}

			xmlElement.Add(sectionsElement);
		}

		public virtual void ReadXml(XElement xmlElement)
		{
			Dictionary<string, SwdFilterSection> filterSectionsDict = this.FilterSections.ToDictionary(itemKey => itemKey.GetType().ToString(), itemValue => itemValue);

			// Expects a sections child; a section whose type attribute matches none of this
			// filter's sections is skipped, and sections absent from the XML keep their values.
			foreach (XElement sectionElement in xmlElement.Element("sections").Elements())
			{
				string sectionType = sectionElement.Attribute("type").Value;

				if (filterSectionsDict.ContainsKey(sectionType))
				{
					filterSectionsDict[sectionType].ReadXml(sectionElement);
				}
			}
		}

		protected virtual void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			filterSections.Add(this.generalSection);
		}

		protected virtual void OnModifying(EventArgs args)
		{
			if (this.Modifying != null)
			{
				this.Modifying(this, args);
			}
		}

		protected virtual void OnModified(EventArgs args)
		{
			if (this.Modified != null)
			{
				this.Modified(this, args);
			}
		}

		private void BuildFilterSections()
		{
			this.filterSections = new List<SwdFilterSection>();
			this.FillFilterSections(this.filterSections);

			foreach (SwdFilterSection item in this.filterSections)
			{
				item.Modifying += new EventHandler(this.FilterSection_Modifying);
				item.Modified += new EventHandler(this.FilterSection_Modified);
			}
		}

		/// <summary>
		/// Section events are re-raised with the filter as sender, so listeners subscribe once to
		/// the filter.
		/// </summary>
		private void FilterSection_Modifying(object sender, EventArgs e)
		{
			this.OnModifying(e);
		}

		private void FilterSection_Modified(object sender, EventArgs e)
		{
			this.OnModified(e);
		}
	}
}
