/*
 * Wraps a DriveDirectionWithStatusPointStyle core that holds four column names (speed, status,
 * angle and log type) and no child styles, so there are no change hooks to manage. Every property
 * reads and writes the core directly. Cloning is left to the base, and Full-mode XML adds one
 * element per column.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;


namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
  public class DriveDirectionWithStatusPointStyleWrp : CompoundStyleWrp
  {
    #region Constructors
    public DriveDirectionWithStatusPointStyleWrp() : this(Guid.NewGuid(), new DriveDirectionWithStatusPointStyle())
    {
      // Both constructors give the style a fixed name and mark it not modifiable. The
      // parameterless constructor chains to the other, so these lines repeat values that are
      // already set.
      Name = "Trasa historyczna";
      IsModifiable = false;
    }

    public DriveDirectionWithStatusPointStyleWrp(Guid id, DriveDirectionWithStatusPointStyle style)
      : base(id, style)
    {
      Name = "Trasa historyczna";
      IsModifiable = false;
    }
    #endregion

    #region Publics Properties

    /// <summary>
    /// The constructors always pass this core type, so the view is null only if StyleCore is later
    /// replaced.
    /// </summary>
    private DriveDirectionWithStatusPointStyle DriveDirectionWithStatusPointStyleCore
    {
      get { return StyleCore as DriveDirectionWithStatusPointStyle; }
    }

    public string StatusColumnName
    {
      get { return DriveDirectionWithStatusPointStyleCore.StatusColumnName; }
      set { DriveDirectionWithStatusPointStyleCore.StatusColumnName = value; }
    }
    public string SpeedColumnName
    {
      get { return DriveDirectionWithStatusPointStyleCore.SpeedColumnName; }
      set { DriveDirectionWithStatusPointStyleCore.SpeedColumnName = value; }
    }
    public string AngleColumnName
    {
      get { return DriveDirectionWithStatusPointStyleCore.AngleColumnName; }
      set { DriveDirectionWithStatusPointStyleCore.AngleColumnName = value; }
    }
    public string LogTypeColumnName
    {
      get { return DriveDirectionWithStatusPointStyleCore.LogTypeColumnName; }
      set { DriveDirectionWithStatusPointStyleCore.LogTypeColumnName = value; }
    }

    #endregion

    #region Public methods
    public static DriveDirectionWithStatusPointStyleWrp CreateStyle(Guid id, DriveDirectionWithStatusPointStyle style)
    {
      if (style == null)
      {
        return null;
      }

      return new DriveDirectionWithStatusPointStyleWrp(id, style);
    }
    /// <summary>
    /// Returns the core object itself. A null wrapper throws NullReferenceException.
    /// </summary>
    public static explicit operator DriveDirectionWithStatusPointStyle(DriveDirectionWithStatusPointStyleWrp style)
    {
      return style.DriveDirectionWithStatusPointStyleCore;
    }
    /// <summary>
    /// There are no child wrappers to copy, so the base clone is returned as it is, typed with as.
    /// </summary>
    public override StyleWrp CloneDeep()
    {
      DriveDirectionWithStatusPointStyleWrp copy = base.CloneDeep() as DriveDirectionWithStatusPointStyleWrp;
      return copy;
    }

    #endregion

    /// <summary>
    /// The four column elements follow the base output. A null column name is written as an empty
    /// element.
    /// </summary>
    protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.WriteXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        xmlElement.Add(new XElement("speedColumnName", SpeedColumnName));
        xmlElement.Add(new XElement("statusColumnName", StatusColumnName));
        xmlElement.Add(new XElement("angleColumnName", AngleColumnName));
        xmlElement.Add(new XElement("logTypeColumnName", LogTypeColumnName));
      }
    }
    protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
    {
      base.ReadXmlCore(xmlElement, mode);

      if (mode == SerializationMode.Full)
      {
        // Each column element is required, and a missing one throws NullReferenceException on
        // .Value. An empty element, such as one written for a null name, gives an empty string.
        SpeedColumnName = xmlElement.Element("speedColumnName").Value;
        StatusColumnName = xmlElement.Element("statusColumnName").Value;
        AngleColumnName = xmlElement.Element("angleColumnName").Value;
        LogTypeColumnName = xmlElement.Element("logTypeColumnName").Value;
      }
    }
  }
}
