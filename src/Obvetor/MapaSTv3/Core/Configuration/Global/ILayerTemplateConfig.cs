/*
 * Describes a layer template: category, name, description, the layer as XML text, a read-only
 * layer id and an icon.
 */
using System;
using System.Drawing;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public interface ILayerTemplateConfig : IConfig
    {
        string CategoryName { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string LayerXml { get; set; }
        Guid LayerId { get; }
        Bitmap Icon { get; set; }
    }
}
