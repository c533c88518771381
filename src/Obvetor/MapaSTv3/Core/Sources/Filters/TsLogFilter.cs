/*
 * Filter built from a TsLogFilterSection and a TimeFilterSection placed after the general section;
 * the three are written to XML and combined into SQL in that order.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class TsLogFilter : SwdFilter
	{
		//Sections:
		private TsLogFilterSection tsLogSection = new TsLogFilterSection();
		private TimeFilterSection timeSection = new TimeFilterSection();

		public TsLogFilterSection TsLogSection
		{
			get { return this.tsLogSection; }
		}

		public TimeFilterSection TimeSection
		{
			get { return this.timeSection; }
		}

		public override SwdFilter CloneDeep()
		{
			// Each section copy replaces the one shared through MemberwiseClone, so editing the
			// copy's sections leaves this filter's sections untouched.
			TsLogFilter result = base.CloneDeep() as TsLogFilter;
			result.tsLogSection = this.tsLogSection.CloneDeep() as TsLogFilterSection;
			result.timeSection = this.timeSection.CloneDeep() as TimeFilterSection;

			return result;
		}

		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.tsLogSection);
			filterSections.Add(this.timeSection);
		}
	}
}
