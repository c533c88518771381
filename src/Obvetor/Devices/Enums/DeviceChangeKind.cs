/*
 * Kinds of device change: availability, config, addition to the list, deletion, or unknown.
 */
namespace Obvetor.Devices.Enums
{
    using Obvetor.Devices.Attributes;

    public enum DeviceChangeKind
    {
        Unknown,
        AvaibilityState,
        Config,
        DeviceAddedToList,
        Delete
    }
}
