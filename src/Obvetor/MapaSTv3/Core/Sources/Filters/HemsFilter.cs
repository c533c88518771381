/*
 * Filter type that adds no sections of its own, so its sections, XML and SQL condition come only
 * from the base filter's general section.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class HemsFilter : SwdFilter
	{
		public override SwdFilter CloneDeep()
		{
			return base.CloneDeep() as HemsFilter;
		}

		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);
		}
	}
}
