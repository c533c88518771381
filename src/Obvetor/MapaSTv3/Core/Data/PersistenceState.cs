/*
 * Marks a stored item as unchanged, modified or deleted.
 */
namespace Obvetor.MapaSTv3.Core.Data
{
    public enum PersistenceState
    {
        Normal,
        Modified,
        Deleted
    }
}
