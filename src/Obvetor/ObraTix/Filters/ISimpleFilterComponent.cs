/*
 * Minimal filter component that reports whether its filter is active and can be cleared.
 */
namespace Obvetor.ObraTix.Filters
{
    public interface ISimpleFilterComponent
    {
        bool IsFilterActive { get; }
        void Clear();
    }
}
