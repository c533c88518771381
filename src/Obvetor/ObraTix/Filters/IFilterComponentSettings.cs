namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// The saved state of a filter component: what GetUpdatedSettings hands out and
    /// RestoreComponent takes back. Each component casts it to its own settings class.
    /// </summary>
    public interface IFilterComponentSettings
    {
    }
}
