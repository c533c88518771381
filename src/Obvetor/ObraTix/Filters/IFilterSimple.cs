/*
 * Filter over plain values of type T, combined by AND or OR logic.
 */
namespace Obvetor.ObraTix.Filters
{
    public interface IFilterSimple<T> : IFilter
    {
        EnumFilterLogic FilterLogic { get; set; }
        void Add(T value);
    }
}
