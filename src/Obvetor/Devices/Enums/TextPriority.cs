/*
 * Text priorities carried in ITextPrintData; the enum is long-backed because each value exceeds
 * Int32.MaxValue.
 */
namespace Obvetor.Devices.Enums
{
    public enum TextPriority : long
    {
        High = 6934100001L,
        Medium = 6944100001L,
        Low = 6954100001L
    }
}
