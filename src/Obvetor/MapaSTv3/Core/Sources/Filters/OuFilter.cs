/*
 * Filter that adds one OuFilterSection after the general section and gives each deep copy its own
 * copy of it.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class OuFilter : SwdFilter
	{
		//Sections:
		private OuFilterSection ouSection = new OuFilterSection();

		public OuFilterSection OuSection
		{
			get { return this.ouSection; }
		}

		public override SwdFilter CloneDeep()
		{
			// The cast holds because MemberwiseClone in the base keeps the runtime type OuFilter.
			OuFilter result = base.CloneDeep() as OuFilter;
			result.ouSection = this.ouSection.CloneDeep() as OuFilterSection;

			return result;
		}

		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.ouSection);
		}
	}
}
