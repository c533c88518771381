/*
 * Runs a single text search across a list of searchable sources and gathers every source's matches
 * into one list, in source order.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common.Search;

namespace Obvetor.MapaSTv3.Core.Search
{
    public class SearchEngine
    {
        private List<ISearchable> sources = new List<ISearchable>();

        public SearchEngine()
        {
        }

        public List<ISearchable> Sources
        {
            get { return sources; }
        }

        public List<SearchMatch> Search(string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns)
        {
            List<SearchMatch> matches = new List<SearchMatch>();
            foreach (ISearchable source in sources)
            {
                // Sources are opened on demand before searching and stay open afterwards.
                if (!source.IsOpen) source.Open();
                var sourceMatches = source.Search(value, searchCondition, caseSensitive, searchColumnsKind, searchColumns);
                // Null results are skipped, so no sources, or only null results, still give an
                // empty list rather than null.
                if (sourceMatches != null) matches.AddRange(sourceMatches);
            }
            return matches;
        }

    }
}
