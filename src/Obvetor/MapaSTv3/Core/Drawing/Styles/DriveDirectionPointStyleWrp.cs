/*
 * Extends the direction point wrapper with a speed column name and a third child, the stop point
 * style. The column passes straight to the core, and the stop wrapper stays subscribed so that its
 * core is mirrored into the compound core. Every override calls the direction version first, so
 * angle and failure are cloned, updated, written, read and rebuilt before speed and stop.
 */
using System;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;
using Obvetor.Geo.Common.Serialization;
using System.Collections.Generic;
using PointStyle = ThinkGeo.MapSuite.Core.PointStyle;
using PointBaseStyle = ThinkGeo.MapSuite.Core.PointBaseStyle;


namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
  public class DriveDirectionPointStyleWrp : DirectionPointStyleWrp
  {
    #region Private fields
    private PointStyleWrp stopPointStyle;
    #endregion

    #region Constructors
    public DriveDirectionPointStyleWrp() : this(Guid.NewGuid(), new DriveDirectionPointStyle()) { }

    public DriveDirectionPointStyleWrp(Guid id, DriveDirectionPointStyle style)
      : base(id, style)
    {

    }
    #endregion

    #region Publics Properties

    /// <summary>
    /// The constructors pass a DriveDirectionPointStyle, which the base sees through its own
    /// DirectionPointStyle view. Both views read the same StyleCore object.
    /// </summary>
    private DriveDirectionPointStyle DriveDirectionPointStyleCore
    {
      get { return StyleCore as DriveDirectionPointStyle; }
    }

    public string SpeedColumnName
    {
      get { return DriveDirectionPointStyleCore.SpeedColumnName; }
      set { DriveDirectionPointStyleCore.SpeedColumnName = value; }
    }

    public PointStyleWrp StopPointStyle
    {
      get { return stopPointStyle; }
      set
      {
        // Unhooking before the assignment keeps the replaced wrapper from writing into this core
        // afterwards.
        OnStopPointStyleChanging(EventArgs.Empty);
        stopPointStyle = value;
        OnStopPointStyleChanged(EventArgs.Empty);
      }
    }

    #endregion

    #region Public methods
    public static DriveDirectionPointStyleWrp CreateStyle(Guid id, DriveDirectionPointStyle style)
    {
      if (style == null)
      {
        return null;
      }

      return new DriveDirectionPointStyleWrp(id, style);
    }
    public static explicit operator DriveDirectionPointStyle(DriveDirectionPointStyleWrp style)
    {
      return style.DriveDirectionPointStyleCore;
    }
    public override StyleWrp CloneDeep()
    {
      // The base clone already holds cloned angle and failure children, so only the stop style is
      // added here. It goes through the setter so that the copy's core gets the cloned stop style.
      DriveDirectionPointStyleWrp copy = base.CloneDeep() as DriveDirectionPointStyleWrp;
      copy.StopPointStyle = stopPointStyle.CloneDeep() as PointStyleWrp;
      return copy;
    }
    public override void UpdateStyle(IEnumerable<StyleModification> modifiedStyles, IEnumerable<StyleWrp> defaultStyles)
    {
      base.UpdateStyle(modifiedStyles, defaultStyles);
      stopPointStyle.UpdateStyle(modifiedStyles, defaultStyles);
    }
    #endregion

    protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.WriteXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        // These elements are written after the direction elements. ReadXmlCore looks each one up
        // by name, so their order does not matter when reading.
        xmlElement.Add(new XElement("speedColumnName", SpeedColumnName));

        XElement stopPointStyleElement = new XElement("stopPointStyle");
        stopPointStyle.WriteXml(stopPointStyleElement, mode);
        xmlElement.Add(stopPointStyleElement);
      }
    }
    protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.ReadXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        // There are no fallback names here; a missing speedColumnName element makes .Value throw
        // NullReferenceException.
        SpeedColumnName = xmlElement.Element("speedColumnName").Value;

        // The XML is read into the existing stop wrapper, and the changed hook is called directly
        // to write it into the core and subscribe again.
        StopPointStyle.ReadXml(xmlElement.Element("stopPointStyle"));
        OnStopPointStyleChanged(EventArgs.Empty);
      }
    }

    protected virtual void OnStopPointStyleChanging(EventArgs args)
    {
      if (stopPointStyle != null)
      {
        stopPointStyle.StyleCoreChanged -= new EventHandler(StopPointStyle_StyleCoreChanged);
      }
    }

    protected virtual void OnStopPointStyleChanged(EventArgs args)
    {
      // The explicit cast runs before the null check, which guards only the subscription.
      DriveDirectionPointStyleCore.StopPointStyle = (PointStyle)stopPointStyle;
      if (stopPointStyle != null)
      {
        stopPointStyle.StyleCoreChanged += new EventHandler(StopPointStyle_StyleCoreChanged);
      }
    }

    protected override void OnStyleCoreChanged(EventArgs args)
    {
      base.OnStyleCoreChanged(args);

      // This runs after the base has rebuilt angle and failure. A null core keeps the current stop
      // wrapper.
      if (StyleCore != null)
      {
        StopPointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), DriveDirectionPointStyleCore.StopPointStyle);
      }
    }

    private void StopPointStyle_StyleCoreChanged(object sender, EventArgs e)
    {
      DriveDirectionPointStyleCore.StopPointStyle = (PointStyle)(sender as PointStyleWrp);
    }
  }
}
