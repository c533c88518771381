/*
 * Wraps a DirectionPointStyle core that holds an angle column name and two child point styles,
 * angle and failure, each held here as its own wrapper. The column name passes straight to the
 * core. Each child setter unhooks the old wrapper, stores the new one, writes its cast into the
 * compound core and subscribes to its StyleCoreChanged, so later core swaps in a child are copied
 * up. A new compound core rebuilds both child wrappers, and cloning, updates and Full-mode XML
 * walk the same two children. DriveDirectionPointStyleWrp extends each of these overrides and
 * calls this version first.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;
using System.Collections.Generic;
using PointStyle = ThinkGeo.MapSuite.Core.PointStyle;
using PointBaseStyle = ThinkGeo.MapSuite.Core.PointBaseStyle;


namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
  public class DirectionPointStyleWrp : CompoundStyleWrp
  {
    #region Private fields
    private PointStyleWrp anglePointStyle;
    private PointStyleWrp failurePointStyle;
    #endregion

    #region Constructors
    public DirectionPointStyleWrp() : this(Guid.NewGuid(), new DirectionPointStyle()) { }

    public DirectionPointStyleWrp(Guid id, DirectionPointStyle style)
      : base(id, style)
    {

    }
    #endregion

    #region Publics Properties

    /// <summary>
    /// Subclasses pass their own core through the same constructor parameter. This view is null
    /// only if StyleCore is later set to null or to an unrelated type.
    /// </summary>
    private DirectionPointStyle DirectionPointStyleCore
    {
      get { return StyleCore as DirectionPointStyle; }
    }

    public string AngleColumnName
    {
      get { return DirectionPointStyleCore.AngleColumnName; }
      set { DirectionPointStyleCore.AngleColumnName = value; }
    }

    public PointStyleWrp AnglePointStyle
    {
      get { return anglePointStyle; }
      set
      {
        // The old wrapper is unhooked first because, once the field is overwritten, it can no
        // longer be unsubscribed and would keep writing into this compound's core.
        OnAnglePointStyleChanging(EventArgs.Empty);
        anglePointStyle = value;
        OnAnglePointStyleChanged(EventArgs.Empty);
      }
    }
    public PointStyleWrp FailurePointStyle
    {
      get { return failurePointStyle; }
      set
      {
        OnFailurePointStyleChanging(EventArgs.Empty);
        failurePointStyle = value;
        OnFailurePointStyleChanged(EventArgs.Empty);
      }
    }

    #endregion

    #region Public methods
    public static DirectionPointStyleWrp CreateStyle(Guid id, DirectionPointStyle style)
    {
      if (style == null)
      {
        return null;
      }

      return new DirectionPointStyleWrp(id, style);
    }
    public static explicit operator DirectionPointStyle(DirectionPointStyleWrp style)
    {
      return style.DirectionPointStyleCore;
    }
    /// <summary>
    /// Both children are cloned and assigned through the setters, so the copy's core holds the
    /// cloned children rather than the original's. A null child throws.
    /// </summary>
    public override StyleWrp CloneDeep()
    {
      DirectionPointStyleWrp copy = base.CloneDeep() as DirectionPointStyleWrp;
      copy.AnglePointStyle = anglePointStyle.CloneDeep() as PointStyleWrp;
      copy.FailurePointStyle = failurePointStyle.CloneDeep() as PointStyleWrp;
      return copy;
    }
    /// <summary>
    /// Forwards the update to the two children only. DriveDirectionPointStyleWrp calls this before
    /// it updates its stop style.
    /// </summary>
    public override void UpdateStyle(IEnumerable<StyleModification> modifiedStyles, IEnumerable<StyleWrp> defaultStyles)
    {
      anglePointStyle.UpdateStyle(modifiedStyles, defaultStyles);
      failurePointStyle.UpdateStyle(modifiedStyles, defaultStyles);
    }
    #endregion

    protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.WriteXmlCore(xmlElement, mode);

      // Only Full mode writes the column name and the nested styles.
      if (mode == SerializationMode.Full)
      {
        // A null column name is written as an empty element and is read back as an empty string,
        // not null.
        xmlElement.Add(new XElement("angleColumnName", AngleColumnName));

        XElement anglePointStyleElement = new XElement("anglePointStyle");
        anglePointStyle.WriteXml(anglePointStyleElement, mode);
        xmlElement.Add(anglePointStyleElement);

        XElement failurePointStyleElement = new XElement("failurePointStyle");
        failurePointStyle.WriteXml(failurePointStyleElement, mode);
        xmlElement.Add(failurePointStyleElement);
      }
    }
    protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.ReadXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        // This element has no fallback name; if it is missing, .Value throws
        // NullReferenceException.
        AngleColumnName = xmlElement.Element("angleColumnName").Value;

        // The XML is read into the existing child wrapper, which must already be set. The changed
        // hook is called directly because no setter ran, so the child is written into the core and
        // subscribed again.
        AnglePointStyle.ReadXml(xmlElement.Element("anglePointStyle"));
        OnAnglePointStyleChanged(EventArgs.Empty);

        // Two names are accepted, and defaultPointStyle is tried first even though WriteXmlCore
        // writes failurePointStyle. A document containing both elements is therefore read from
        // defaultPointStyle.
        XElement failurePointStyleElement = xmlElement.Element("defaultPointStyle") ?? xmlElement.Element("failurePointStyle");
        FailurePointStyle.ReadXml(failurePointStyleElement);
        OnFailurePointStyleChanged(EventArgs.Empty);
      }
    }

    protected virtual void OnAnglePointStyleChanging(EventArgs args)
    {
      if (anglePointStyle != null)
      {
        anglePointStyle.StyleCoreChanged -= new EventHandler(AnglePointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnAnglePointStyleChanged(EventArgs args)
    {
      // The explicit cast runs even for a null wrapper; only the subscription is guarded.
      DirectionPointStyleCore.AnglePointStyle = (PointStyle)anglePointStyle;
      if (anglePointStyle != null)
      {
        anglePointStyle.StyleCoreChanged += new EventHandler(AnglePointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnFailurePointStyleChanging(EventArgs args)
    {
      if (failurePointStyle != null)
      {
        failurePointStyle.StyleCoreChanged -= new EventHandler(FailurePointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnFailurePointStyleChanged(EventArgs args)
    {
      DirectionPointStyleCore.FailurePointStyle = (PointStyle)failurePointStyle;
      if (failurePointStyle != null)
      {
        failurePointStyle.StyleCoreChanged += new EventHandler(FailurePointStyle_StyleCoreChanged);
      }
    }

    /// <summary>
    /// A new core gets freshly wrapped children with new ids. The old children are unsubscribed and the new ones subscribed.
    /// </summary>
    protected override void OnStyleCoreChanged(EventArgs args)
    {
      base.OnStyleCoreChanged(args);

      // A null core keeps the current child wrappers.
      if (StyleCore != null)
      {
        AnglePointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), DirectionPointStyleCore.AnglePointStyle);
        FailurePointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), DirectionPointStyleCore.FailurePointStyle);
      }
    }

    /// <summary>
    /// Copies the child's replaced core into the compound core so that both refer to the same
    /// style.
    /// </summary>
    private void AnglePointStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      DirectionPointStyleCore.AnglePointStyle = (PointStyle)(sender as PointStyleWrp);
    }

    private void FailurePointStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      DirectionPointStyleCore.FailurePointStyle = (PointStyle)(sender as PointStyleWrp);
    }
  }
}
