/*
 * Request lifecycle states with explicit short values, held in the settable IRequest.Status.
 */
namespace Obvetor.Devices.Enums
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
