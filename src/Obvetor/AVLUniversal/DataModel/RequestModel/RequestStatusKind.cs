/*
 * Request lifecycle states, stored as short values 0 to 5.
 */
namespace Obvetor.AVLUniversal.DataModel.RequestModel
{
    public enum RequestStatusKind : short
    {
        New = 0,
        Pending = 1,
        Send = 2,
        Timeout = 3,
        Handled = 4,
        Cancelled = 5
    }
}
