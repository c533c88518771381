/*
 * Base contract for a single configuration item: an id, a visibility flag, an emptiness check,
 * deep cloning and XML serialization.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Configuration
{
    public interface IConfig : ICloneableDeep<IConfig>, IXmlSerializable
    {
        Guid Id { get; set; }
        bool Visible { get; set; }
        bool IsEmpty { get; }
    }
}
