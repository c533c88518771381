/*
 * Restricts SisFilter to its general section and reuses the base deep clone, recast to this type.
 */
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using static Obvetor.ObraTix.Framework;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Sources.Filters
{
    public class OtherSisFilter : SisFilter
    {
        #region Overrides of SwdFilter

        public override SwdFilter CloneDeep()
        {
            // The as cast yields null if the base clone is not an OtherSisFilter.
            return base.CloneDeep() as OtherSisFilter;
        }

        protected override void FillFilterSections(List<SwdFilterSection> filterSections)
        {
            filterSections.Add(this.GeneralSection);
        }

        #endregion
    }
}
