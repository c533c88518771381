/*
 * File access mode. ReadOnly is 0, so it is the default.
 */
namespace Obvetor.MapaSTv3.Core.Sources
{
    public enum FileReadWriteMode
    {
        ReadOnly,
        ReadWrite
    }
}
