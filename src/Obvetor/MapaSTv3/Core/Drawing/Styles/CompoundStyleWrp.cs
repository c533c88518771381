/*
 * Base for wrappers whose core is a CompoundStyle. It needs no initialization and offers no
 * predefined styles: both GetPredefinedStyle lookups, by name and by id, return null.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;
using ThinkGeo.MapSuite.Core;


namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
  public abstract class CompoundStyleWrp : StyleWrp
  {
    public CompoundStyleWrp(Guid id, CompoundStyle style)
      : base(id, style)
    {
    }

    protected override void Initialize()
    {
    }

    protected override StyleWrp GetPredefinedStyle(string name)
    {
      return null;
    }

    protected override StyleWrp GetPredefinedStyle(Guid id)
    {
      return null;
    }
  }

}
