/*
 * A list of layers whose string indexer returns the first layer with that exact Name, or null when
 * there is none.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class LayerInfoList : List<LayerInfo>
    {
        public LayerInfo this[string name] => this.Where(item => item.Name == name).FirstOrDefault();
    }
}
