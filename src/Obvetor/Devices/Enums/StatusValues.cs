/*
 * Status codes carried in IStatusData.Status, which is nullable so that a reading can have no
 * code.
 */
namespace Obvetor.Devices.Enums
{
    public enum StatusValues
    {
        Event20,
        Event22,
        Event25,
        Event27,
        Event30,
        Event40,
        Event50,
        EventLocalized
    }
}
