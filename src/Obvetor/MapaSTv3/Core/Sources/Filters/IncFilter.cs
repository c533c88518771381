/*
 * Filter built from an IncFilterSection, an OuFilterSection and a TimeFilterSection, placed after
 * the base's general section; the base class joins their conditions into one SQL condition.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class IncFilter : SwdFilter
	{
		//Sections:
		private IncFilterSection incSection = new IncFilterSection();
		private OuFilterSection ouSection = new OuFilterSection();
		private TimeFilterSection timeSection = new TimeFilterSection();

		public IncFilterSection IncSection
		{
			get { return this.incSection; }
		}

		public OuFilterSection OuSection
		{
			get { return this.ouSection; }
		}

		public TimeFilterSection TimeSection
		{
			get { return this.timeSection; }
		}

		public override SwdFilter CloneDeep()
		{
			// The base copy still points at this filter's sections, so each is replaced here by
			// its own deep copy before the copy's section list is rebuilt on first use.
			IncFilter result = base.CloneDeep() as IncFilter;
			result.incSection = this.incSection.CloneDeep() as IncFilterSection;
			result.ouSection = this.ouSection.CloneDeep() as OuFilterSection;
			result.timeSection = this.timeSection.CloneDeep() as TimeFilterSection;

			return result;
		}

		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.incSection);
			filterSections.Add(this.ouSection);
			filterSections.Add(this.timeSection);
		}
	}
}
