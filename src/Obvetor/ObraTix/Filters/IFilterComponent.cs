/*
 * Filter component that can also build a prefixed filter list and save or restore its settings.
 */
namespace Obvetor.ObraTix.Filters
{
    public interface IFilterComponent : ISimpleFilterComponent
    {
        EnumFilterLogic FilterLogic { set; }
        IFilterList GetFilter(string prefix);
        IFilterComponentSettings GetUpdatedSettings();
        void RestoreComponent(IFilterComponentSettings settings);
    }
}
