/*
 * Date filter built from one bound or a from/to pair, each bound with its own comparison.
 */
namespace Obvetor.ObraTix.Filters
{
    public interface IFilterDate<T> : IFilter
    {
        void AddDate(T date, EnumFilterDate filter);
        void AddDate(T dateFrom, EnumFilterDate fromFilter, T dateTo, EnumFilterDate toFilter);
    }
}
