/*
 * Wraps a CellPointStyle core so that its three child styles (single point, group point and text)
 * are each held as wrappers of their own, while the cell settings pass straight through to the
 * core. Each child setter unhooks the old wrapper, stores the new one, writes the child's cast
 * into the compound core and subscribes to the child's StyleCoreChanged. A child that later swaps
 * its own core is therefore copied into the compound core again. Replacing the compound core
 * rebuilds all three child wrappers from it, and cloning, updates and Full-mode XML reading and
 * writing all walk the same children.
 */
using System;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using System.Collections.Generic;
using PointStyle = ThinkGeo.MapSuite.Core.PointStyle;
using PointBaseStyle = ThinkGeo.MapSuite.Core.PointBaseStyle;


namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
  public class CellPointStyleWrp : CompoundStyleWrp
  {
    #region Private fields
    /// <summary>
    /// The constructors set none of these wrappers, so they are filled only through the setters or
    /// OnStyleCoreChanged. CloneDeep, UpdateStyle and the XML methods dereference them without null
    /// checks.
    /// </summary>
    private PointStyleWrp singlePointStyle;
    private PointStyleWrp groupPointStyle;
    private TextStyleWrp textStyle;
    #endregion

    #region Constructors

    public CellPointStyleWrp() : this(Guid.NewGuid(), new CellPointStyle()) { }

    public CellPointStyleWrp(Guid id, CellPointStyle style)
      : base(id, style)
    {

    }
    #endregion

    #region Publics Properties

    /// <summary>
    /// The constructors always pass a CellPointStyle, so this typed view is null only if StyleCore
    /// is later set to null or to another type. In that case every pass-through property throws.
    /// </summary>
    private CellPointStyle CellPointStyleCore
    {
      get { return StyleCore as CellPointStyle; }
    }

    public int CellSize
    {
      get { return CellPointStyleCore.CellSize; }
      set { CellPointStyleCore.CellSize = value; }
    }
    public PointStyleWrp SinglePointStyle
    {
      get { return singlePointStyle; }
      set
      {
        // The old wrapper must be unhooked before the field is overwritten, because no reference
        // to it is left afterwards. If it stayed subscribed, it would keep overwriting the core's
        // single point style.
        OnSinglePointStyleChanging(EventArgs.Empty);
        singlePointStyle = value;
        OnSinglePointStyleChanged(EventArgs.Empty);
      }
    }
    public PointStyleWrp GroupPointStyle
    {
      get { return groupPointStyle; }
      set
      {
        OnGroupPointStyleChanging(EventArgs.Empty);
        groupPointStyle = value;
        OnGroupPointStyleChanged(EventArgs.Empty);
      }
    }
    public TextStyleWrp TextStyle
    {
      get { return textStyle; }
      set
      {
        OnTextStyleChanging(EventArgs.Empty);
        textStyle = value;
        OnTextStyleChanged(EventArgs.Empty);
      }
    }

    public int DisplayLabelsLimit
    {
      get { return CellPointStyleCore.DisplayLabelsLimit; }
      set { CellPointStyleCore.DisplayLabelsLimit = value; }
    }

    public bool DisplayLabelsCounter
    {
      get { return CellPointStyleCore.DisplayLabelsCounter; }
      set { CellPointStyleCore.DisplayLabelsCounter = value; }
    }

    public bool DisplayMultiline
    {
      get { return CellPointStyleCore.DisplayMultiline; }
      set { CellPointStyleCore.DisplayMultiline = value; }
    }

    #endregion

    #region Public methods
    /// <summary>
    /// A null core gives a null wrapper instead of an exception, so callers can wrap an optional
    /// core without checking it first.
    /// </summary>
    public static CellPointStyleWrp CreateStyle(Guid id, CellPointStyle style)
    {
      if (style == null)
      {
        return null;
      }

      return new CellPointStyleWrp(id, style);
    }
    /// <summary>
    /// Returns the core object itself, not a copy. A null wrapper makes the property access throw
    /// NullReferenceException.
    /// </summary>
    public static explicit operator CellPointStyle(CellPointStyleWrp style)
    {
      return style.CellPointStyleCore;
    }
    /// <summary>
    /// The child wrappers are cloned and assigned through the setters, so the copy's core holds the
    /// cloned children rather than the original's, and editing the copy's children leaves the
    /// original alone. A null child throws here.
    /// </summary>
    public override StyleWrp CloneDeep()
    {
      CellPointStyleWrp copy = base.CloneDeep() as CellPointStyleWrp;
      copy.SinglePointStyle = singlePointStyle.CloneDeep() as PointStyleWrp;
      copy.GroupPointStyle = groupPointStyle.CloneDeep() as PointStyleWrp;
      copy.TextStyle = textStyle.CloneDeep() as TextStyleWrp;
      return copy;
    }
    /// <summary>
    /// Forwards the update to the three child wrappers only, in the order single, group, text. The
    /// cell settings on the core are not touched.
    /// </summary>
    public override void UpdateStyle(IEnumerable<StyleModification> modifiedStyles, IEnumerable<StyleWrp> defaultStyles)
    {
      singlePointStyle.UpdateStyle(modifiedStyles, defaultStyles);
      groupPointStyle.UpdateStyle(modifiedStyles, defaultStyles);
      textStyle.UpdateStyle(modifiedStyles, defaultStyles);
    }
    #endregion

    protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.WriteXmlCore(xmlElement, mode);

      // Only Full mode carries the cell settings; other modes write just what the base
      // writes.
      if (mode == SerializationMode.Full)
      {
        xmlElement.Add(new XElement("cellSize", CellSize));

        xmlElement.Add(new XElement("displayLabelsLimit", DisplayLabelsLimit));

        xmlElement.Add(new XElement("displayLabelsCounter", ConvertHelper.ToString(DisplayLabelsCounter, true)));

        xmlElement.Add(new XElement("displayMultiline", ConvertHelper.ToString(DisplayMultiline, true)));

        // Each child writes into its own named element, which keeps its elements apart from the
        // compound's own. A null child throws here.
        XElement singlePointStyleElement = new XElement("singlePointStyle");
        singlePointStyle.WriteXml(singlePointStyleElement, mode);
        xmlElement.Add(singlePointStyleElement);

        XElement groupPointStyleElement = new XElement("groupPointStyle");
        groupPointStyle.WriteXml(groupPointStyleElement, mode);
        xmlElement.Add(groupPointStyleElement);

        XElement textStyleElement = new XElement("textStyle");
        textStyle.WriteXml(textStyleElement, mode);
        xmlElement.Add(textStyleElement);
      }
    }
    protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.ReadXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        // For most settings a second element name is accepted when the first is missing, but
        // cellSize has none. A missing element throws NullReferenceException on .Value, and
        // non-numeric text makes int.Parse throw FormatException.
        CellSize = int.Parse(xmlElement.Element("cellSize").Value);

        XElement displayLabelsLimitElement = xmlElement.Element("displayLabelsLimit") ?? xmlElement.Element("maxLabelsCount");
        DisplayLabelsLimit = int.Parse(displayLabelsLimitElement.Value);

        XElement displayLabelsCounterElement = xmlElement.Element("displayLabelsCounter") ?? xmlElement.Element("showLabelsCount");
        DisplayLabelsCounter = ConvertHelper.ToBool(displayLabelsCounterElement.Value);

        XElement displayMultilineElement = xmlElement.Element("displayMultiline") ?? xmlElement.Element("multiline");
        DisplayMultiline = ConvertHelper.ToBool(displayMultilineElement.Value);

        XElement singlePointStyleElement = xmlElement.Element("singlePointStyle") ?? xmlElement.Element("pointStyle");
        // The XML is read into the existing child wrapper, so that wrapper must already be set.
        // The changed hook is called directly because no setter ran; it writes the child into the
        // compound core and subscribes to it again.
        SinglePointStyle.ReadXml(singlePointStyleElement);
        OnSinglePointStyleChanged(EventArgs.Empty);

        // The group element is optional. When it is absent, the current group wrapper and the
        // core's group style stay as they were.
        XElement groupPointStyleElement = xmlElement.Element("groupPointStyle");
        if (groupPointStyleElement != null)
        {
          GroupPointStyle.ReadXml(groupPointStyleElement);
          OnGroupPointStyleChanged(EventArgs.Empty);
        }

        TextStyle.ReadXml(xmlElement.Element("textStyle"));
        OnTextStyleChanged(EventArgs.Empty);
      }
    }

    protected virtual void OnSinglePointStyleChanging(EventArgs args)
    {
      if (singlePointStyle != null)
      {
        singlePointStyle.StyleCoreChanged -= new EventHandler(SinglePointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnSinglePointStyleChanged(EventArgs args)
    {
      // The explicit cast runs even for a null wrapper; the null check below guards only the
      // subscription.
      CellPointStyleCore.SinglePointStyle = (PointStyle)singlePointStyle;
      if (singlePointStyle != null)
      {
        singlePointStyle.StyleCoreChanged += new EventHandler(SinglePointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnGroupPointStyleChanging(EventArgs args)
    {
      if (groupPointStyle != null)
      {
        groupPointStyle.StyleCoreChanged -= new EventHandler(GroupPointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnGroupPointStyleChanged(EventArgs args)
    {
      CellPointStyleCore.GroupPointStyle = (PointStyle)groupPointStyle;
      if (groupPointStyle != null)
      {
        groupPointStyle.StyleCoreChanged += new EventHandler(GroupPointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnTextStyleChanging(EventArgs args)
    {
      if (textStyle != null)
      {
        textStyle.StyleCoreChanged -= new EventHandler(TextStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnTextStyleChanged(EventArgs args)
    {
      CellPointStyleCore.TextStyle = (TextStyleEx)textStyle;
      if (textStyle != null)
      {
        textStyle.StyleCoreChanged += new EventHandler(TextStyle_StyleCoreChanged);
      }
    }

    /// <summary>
    /// When the core itself is replaced, the child wrappers are rebuilt from the new core's
    /// children with fresh ids. The properties are set, so old children are unhooked and the new
    /// ones are hooked.
    /// </summary>
    protected override void OnStyleCoreChanged(EventArgs args)
    {
      base.OnStyleCoreChanged(args);

      // A null core leaves the current child wrappers in place.
      if (StyleCore != null)
      {
        SinglePointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), CellPointStyleCore.SinglePointStyle);
        GroupPointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), CellPointStyleCore.GroupPointStyle);
        TextStyle = TextStyleWrp.CreateStyle(Guid.NewGuid(), CellPointStyleCore.TextStyle);
      }
    }

    /// <summary>
    /// Raised when the child wrapper replaces its own core. The sender's new value is copied into
    /// the compound core so that both stay in step.
    /// </summary>
    private void SinglePointStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      CellPointStyleCore.SinglePointStyle = (PointStyle)(sender as PointStyleWrp);
    }

    private void GroupPointStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      CellPointStyleCore.GroupPointStyle = (PointStyle)(sender as PointStyleWrp);
    }

    private void TextStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      CellPointStyleCore.TextStyle = (TextStyleEx)(sender as TextStyleWrp);
    }
  }
}
