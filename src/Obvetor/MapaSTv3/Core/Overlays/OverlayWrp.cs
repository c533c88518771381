/*
 * Holds a Map Suite overlay set by the subclass and exposes its name and visibility, raising
 * Modifying before and Modified after each real change. Without an overlay, Name reads null,
 * IsVisible reads false and both setters do nothing. WriteXml and ReadXml hand over to the virtual
 * Core methods, which subclasses extend after calling base. Dispose runs DisposeCore until one
 * call succeeds, and does nothing after that.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays
{
  /// <summary>
  /// Base of the overlay wrappers: an id, name and visibility around a Map Suite overlay, with
  /// Modifying and Modified raised around each change.
  /// </summary>
  public abstract class OverlayWrp : IXmlSerializable, IModifiable, IDisposable
  {
    /// <summary>
    /// A new id for each instance, replaced only by an id element in ReadXmlCore.
    /// </summary>
    private Guid id = Guid.NewGuid();
    private Overlay overlayCore;
    private bool isDisposed;

    public event EventHandler Modifying;
    public event EventHandler Modified;

    public Guid Id
    {
      get { return id; }
    }

    public string Name
    {
      get { return overlayCore == null ? null : overlayCore.Name; }
      set
      {
        if (overlayCore != null && overlayCore.Name != value)
        {
          OnModifying(EventArgs.Empty);
          overlayCore.Name = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public bool IsVisible
    {
      get { return overlayCore != null && overlayCore.IsVisible; }
      set
      {
        if (overlayCore != null && overlayCore.IsVisible != value)
        {
          OnModifying(EventArgs.Empty);
          overlayCore.IsVisible = value;
          OnModified(EventArgs.Empty);
        }
      }
    }

    public bool IsDisposed
    {
      get { return isDisposed; }
    }

    protected Overlay OverlayCore
    {
      get { return overlayCore; }
      // Setting it raises no events.
      set { overlayCore = value; }
    }

    public void Show()
    {
      IsVisible = true;
    }

    public void Hide()
    {
      IsVisible = false;
    }

    /// <summary>Hands out the wrapped overlay itself (the map control draws it).</summary>
    public static implicit operator Overlay(OverlayWrp overlay)
    {
      // A null wrapper converts to null.
      return overlay == null ? null : overlay.overlayCore;
    }

    public override string ToString()
    {
      // Null when there is no wrapped overlay.
      return Name;
    }

    public void WriteXml(XElement xmlElement)
    {
      WriteXmlCore(xmlElement);
    }

    public void ReadXml(XElement xmlElement)
    {
      ReadXmlCore(xmlElement);
    }

    protected virtual void WriteXmlCore(XElement xmlElement)
    {
      xmlElement.Add(new XElement("id", id.ToString()));
      xmlElement.Add(new XElement("name", Name));
      xmlElement.Add(new XElement("isVisible", ConvertHelper.ToString(IsVisible, true)));
    }

    /// <summary>Elements that are absent leave their values as they are.</summary>
    protected virtual void ReadXmlCore(XElement xmlElement)
    {
      XElement idElement = xmlElement.Element("id");
      // The id is set directly, with no events, and text that is not a Guid throws
      // FormatException. The name and visibility go through their setters and raise events when
      // they change.
      if (idElement != null)
        id = new Guid(idElement.Value);
      XElement nameElement = xmlElement.Element("name");
      if (nameElement != null)
        Name = nameElement.Value;
      XElement isVisibleElement = xmlElement.Element("isVisible");
      if (isVisibleElement != null)
        IsVisible = ConvertHelper.ToBool(isVisibleElement.Value);
    }

    public void Dispose()
    {
      if (isDisposed) return;
      DisposeCore();
      // Set only after DisposeCore returns, so if it throws, a later Dispose tries again.
      isDisposed = true;
    }

    protected virtual void DisposeCore()
    {
      if (overlayCore != null)
        overlayCore.Dispose();
    }

    protected virtual void OnModifying(EventArgs args)
    {
      Modifying?.Invoke(this, args);
    }

    protected virtual void OnModified(EventArgs args)
    {
      Modified?.Invoke(this, args);
    }
  }
}
