/*
 * Filter built from a SisFilterSection and an OuFilterSection after the general section; both are
 * forwarded through the filter's change events and deep-copied with it.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class SisFilter : SwdFilter
	{
		//Sections:
		private SisFilterSection sisSection = new SisFilterSection();
		private OuFilterSection ouSection = new OuFilterSection();

		public SisFilterSection SisSection
		{
			get { return this.sisSection; }
		}

		public OuFilterSection OuSection
		{
			get { return this.ouSection; }
		}

		public override SwdFilter CloneDeep()
		{
			// base.CloneDeep leaves the section list null, so replacing both section fields here
			// is enough for the copy to use its own sections.
			SisFilter result = base.CloneDeep() as SisFilter;
			result.sisSection = this.sisSection.CloneDeep() as SisFilterSection;
			result.ouSection = this.ouSection.CloneDeep() as OuFilterSection;

			return result;
		}

		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.sisSection);
			filterSections.Add(this.ouSection);
		}
	}
}
