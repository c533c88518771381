/*
 * Base for configuration objects that carry a Guid identity and a visibility flag, with XML
 * round-tripping of both and a change event for visibility. Derived classes extend WriteXml and
 * ReadXml by calling the base first and then adding their own elements, as SecureConfig does.
 * Equality compares id and visible by value. CloneDeep is a shallow member copy, so derived
 * classes that hold reference fields override it when those fields must be copied too.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Configuration
{
   public abstract class Config : IConfig
   {
      #region Constructors

      /// <summary>
      /// Gives each new instance a fresh random Guid; the chained constructor also sets visible to
      /// true.
      /// </summary>
      public Config()
         : this(Guid.NewGuid())
      {
      }

      public Config(Guid id)
      {
         this.id = id;
         visible = true;
      }

      #endregion

      #region Properties

      public abstract Boolean IsEmpty { get; }

      #endregion

      #region Events

      public event EventHandler VisibleChanged;

      #endregion

      #region Fields

      private Guid id;
      private bool visible;

      #endregion
      #region IConfig members

      public Guid Id
      {
         get
         {
            return id;
         }
         set
         {
            if (id != value)
            {
               id = value;
            }
         }
      }


      public bool Visible
      {
         get
         {
            return visible;
         }
         set
         {
            // The event fires only on an actual change, so assigning Visible its current value
            // raises nothing.
            if (visible != value)
            {
               visible = value;
               OnVisibleChanged(EventArgs.Empty);
            }
         }
      }

      #endregion

      #region ICloneableDeep members

      public virtual IConfig CloneDeep()
      {
         // MemberwiseClone copies the fields one by one, so the clone keeps the same id and
         // compares Equal to the original.
         return MemberwiseClone() as IConfig;
      }

      #endregion

      #region Methods

      public override Boolean Equals(Object obj)
      {
         if (ReferenceEquals(this, obj))
         {
            return true;
         }

         if (!(obj is Config))
         {
            return false;
         }

         Config conf = obj as Config;

         // Two configs with the same id but different visibility are not equal.
         return id == conf.id && visible == conf.visible;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      #endregion

      #region IXmlWritable members

      public virtual void WriteXml(XElement xmlElement)
      {
         xmlElement.Add(new XElement("id", id));
         xmlElement.Add(new XElement("isVisible", ConvertHelper.ToString(visible, true)));
      }

      #endregion

      #region IXmlReadable members

      /// <summary>
      /// A missing id or isVisible node leaves the current value, so a partial element keeps the
      /// constructor defaults; fields are set directly, so VisibleChanged is not raised while
      /// reading.
      /// </summary>
      public virtual void ReadXml(XElement xmlElement)
      {
         XElement nodeId = xmlElement.Element("id");
         if (nodeId != null)
         {
            // new Guid throws FormatException when the node text is not a Guid.
            id = new Guid(nodeId.Value);
         }

         XElement nodeIsVisible = xmlElement.Element("isVisible");
         if (nodeIsVisible != null)
         {
            visible = ConvertHelper.ToBool(nodeIsVisible.Value);
         }
      }

      #endregion

      #region Event firing

      protected virtual void OnVisibleChanged(EventArgs args)
      {
         if (VisibleChanged != null)
         {
            VisibleChanged(this, args);
         }
      }

      #endregion
   }
}
