/*
 * Contract for a named map configuration section that serializes to XML, deep-clones and reports
 * changes.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    using System;
    using Obvetor.Geo.Common;
    using Obvetor.Geo.Common.Serialization;
    using DevExpress.XtraTreeList;

    public interface IMapConfigSection : IXmlSerializable, ICloneableDeep<IMapConfigSection>
    {
        event EventHandler ConfigSectionChanged;

        string SectionName { get; }
    }
}
