/*
 * A searchable source that is opened and closed around Search. Search matches a value under a
 * condition, a case rule and a column scope.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Search;

namespace Obvetor.MapaSTv3.Core.Search
{
    public interface ISearchable
    {
        bool IsOpen { get; }
        string DisplayColumn { get; }
        
        void Open();
        void Close();

        List<SearchMatch> Search(string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns);
    }
}
