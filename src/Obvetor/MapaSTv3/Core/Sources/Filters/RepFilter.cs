/*
 * Filter built from a RepFilterSection, an OuFilterSection and a TimeFilterSection after the
 * general section; edits in any of them are raised as the filter's Modifying and Modified events.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class RepFilter : SwdFilter
	{
		//Sections:
		private RepFilterSection repSection = new RepFilterSection();
		private OuFilterSection ouSection = new OuFilterSection();
		private TimeFilterSection timeSection = new TimeFilterSection();

		public RepFilterSection RepSection
		{
			get { return this.repSection; }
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
			RepFilter result = base.CloneDeep() as RepFilter;
			result.repSection = this.repSection.CloneDeep() as RepFilterSection;
			result.ouSection = this.ouSection.CloneDeep() as OuFilterSection;
			result.timeSection = this.timeSection.CloneDeep() as TimeFilterSection;

			return result;
		}

		/// <summary>
		/// The order of the Add calls sets the order of the sections in FilterSections, in the
		/// written XML and in the AND-joined SQL condition.
		/// </summary>
		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.repSection);
			filterSections.Add(this.ouSection);
			filterSections.Add(this.timeSection);
		}
	}
}
