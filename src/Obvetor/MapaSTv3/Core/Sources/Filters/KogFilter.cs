/*
 * Filter that adds one KogFilterSection after the general section, exposes it for editing, and
 * gives each copy its own section.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
	public class KogFilter : SwdFilter
	{
		//Sections:
		private KogFilterSection kogSection = new KogFilterSection();

		public KogFilterSection KogSection
		{
			get { return this.kogSection; }
		}

		public override SwdFilter CloneDeep()
		{
			KogFilter result = base.CloneDeep() as KogFilter;
			result.kogSection = this.kogSection.CloneDeep() as KogFilterSection;

			return result;
		}

		/// <summary>
		/// Runs from the base constructor, but the field initializer has already created kogSection
		/// by then, so the section added is not null.
		/// </summary>
		protected override void FillFilterSections(List<SwdFilterSection> filterSections)
		{
			base.FillFilterSections(filterSections);

			filterSections.Add(this.kogSection);
		}
	}
}
