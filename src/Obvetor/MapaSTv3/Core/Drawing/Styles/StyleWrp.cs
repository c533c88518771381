using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
	/// <summary>
	/// Base of the style wrappers: an id and a visibility flag around a Map Suite style. In Simple
	/// mode only the id and name are written, and reading takes the style from its predefined entry;
	/// in Full mode the subclasses write every setting.
	/// </summary>
	public abstract class StyleWrp : ICloneableDeep<StyleWrp>, IXmlSerializable
	{
		private Guid id;
		private Style styleCore;
		private bool isVisible = true;
		private Image sampleImage;

		protected StyleWrp(Guid id, Style style)
		{
			this.id = id;
			Initialize();
			StyleCore = style;
		}

		public event EventHandler StyleCoreChanging;
		public event EventHandler StyleCoreChanged;

		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>When the style was made; an edited copy takes its original's.</summary>
		public DateTime CreationDate { get; set; } = DateTime.Now;

		public string Name
		{
			get { return styleCore.Name; }
			set { styleCore.Name = value; }
		}

		public bool IsActive
		{
			get { return styleCore.IsActive; }
			set { styleCore.IsActive = value; }
		}

		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}

		/// <summary>Whether the user may change the style (true unless the style says otherwise).</summary>
		public bool IsModifiable { get; set; } = true;

		/// <summary>A small picture of the style, drawn by RefreshSampleImage.</summary>
		public Image SampleImage
		{
			get { return sampleImage; }
		}

		protected Style StyleCore
		{
			get { return styleCore; }
			set
			{
				if (styleCore != value)
				{
					StyleCoreChanging?.Invoke(this, EventArgs.Empty);
					styleCore = value;
					OnStyleCoreChanged(EventArgs.Empty);
				}
			}
		}

		public static explicit operator Style(StyleWrp style)
		{
			return style.styleCore;
		}

		/// <summary>
		/// A new wrapper of the same type, with the same id, around a deep copy of the style.
		/// </summary>
		public virtual StyleWrp CloneDeep()
		{
			var copy = (StyleWrp)Activator.CreateInstance(GetType(), id, styleCore.CloneDeep());
			copy.isVisible = isVisible;
			copy.IsModifiable = IsModifiable;
			copy.CreationDate = CreationDate;
			copy.sampleImage = sampleImage;
			return copy;
		}

		/// <summary>
		/// Follows the changes of the predefined styles: an edited style of this id replaces this
		/// style's settings, a deleted one is replaced by the default style of the same type.
		/// </summary>
		public virtual void UpdateStyle(IEnumerable<StyleModification> modifiedStyles, IEnumerable<StyleWrp> defaultStyles)
		{
			var modification = modifiedStyles.LastOrDefault(item => item.Style != null && item.Style.Id == id);
			if (modification == null) return;

			StyleWrp source = null;
			if (modification.ModificationKind == StyleModificationKind.Edit)
				source = modification.Style;
			else if (modification.ModificationKind == StyleModificationKind.Delete)
				source = defaultStyles.FirstOrDefault(item => item != null && item.GetType() == GetType());

			if (source != null)
			{
				StyleCore = source.styleCore.CloneDeep();
				if (modification.ModificationKind == StyleModificationKind.Delete)
					id = source.id;
			}
		}

		/// <summary>Draws the style on a small picture (SampleImage).</summary>
		public void RefreshSampleImage()
		{
			OnSampleImageRefreshing(EventArgs.Empty);
			try
			{
				var bitmap = new Bitmap(48, 24);
				var canvas = new GdiPlusGeoCanvas();
				canvas.BeginDrawing(bitmap, new RectangleShape(0, 24, 48, 0), GeographyUnit.Meter);
				var labels = new System.Collections.ObjectModel.Collection<SimpleCandidate>();
				styleCore.Draw(GetSampleShapes().Select(shape => new Feature(shape, SampleColumnValues())), canvas, labels, labels);
				canvas.EndDrawing();
				sampleImage = bitmap;
			}
			finally
			{
				OnSampleImageRefreshed(EventArgs.Empty);
			}
		}

		private IDictionary<string, string> SampleColumnValues()
		{
			var values = new Dictionary<string, string>();
			foreach (var name in styleCore.GetRequiredColumnNames())
				if (!string.IsNullOrEmpty(name)) values[name] = name;
			return values;
		}

		private IEnumerable<BaseShape> GetSampleShapes()
		{
			if (styleCore is AreaStyle) return new BaseShape[] { new RectangleShape(4, 20, 44, 4).ToPolygon() };
			if (styleCore is LineStyle) return new BaseShape[] { new LineShape("LINESTRING(4 12, 44 12)") };
			return new BaseShape[] { new PointShape(24, 12) };
		}

		public override string ToString()
		{
			return Name;
		}

		#region IXmlSerializable Members

		public void WriteXml(XElement xmlElement)
		{
			WriteXml(xmlElement, SerializationMode.Full);
		}

		public void WriteXml(XElement xmlElement, SerializationMode mode)
		{
			xmlElement.Add(new XElement("mode", ConvertHelper.ToString(mode, true)));
			WriteXmlCore(xmlElement, mode);
		}

		/// <summary>Reads in the mode the element was written with.</summary>
		public void ReadXml(XElement xmlElement)
		{
			XElement modeElement = xmlElement.Element("mode");
			ReadXml(xmlElement, modeElement == null ? SerializationMode.Full : ConvertHelper.ToEnum<SerializationMode>(modeElement.Value));
		}

		public void ReadXml(XElement xmlElement, SerializationMode mode)
		{
			ReadXmlCore(xmlElement, mode);
		}

		protected virtual void WriteXmlCore(XElement xmlElement, SerializationMode mode)
		{
			xmlElement.Add(new XElement("id", id.ToString()));
			xmlElement.Add(new XElement("name", Name));
			xmlElement.Add(new XElement("isActive", ConvertHelper.ToString(IsActive, true)));
			xmlElement.Add(new XElement("isVisible", ConvertHelper.ToString(IsVisible, true)));
		}

		/// <summary>
		/// In Simple mode the settings are those of the predefined style of the id (or else of the
		/// name); the subclasses read the rest in Full mode.
		/// </summary>
		protected virtual void ReadXmlCore(XElement xmlElement, SerializationMode mode)
		{
			XElement idElement = xmlElement.Element("id");
			if (idElement != null)
				id = new Guid(idElement.Value);
			string name = xmlElement.Element("name") == null ? null : xmlElement.Element("name").Value;

			if (mode == SerializationMode.Simple)
			{
				StyleWrp predefined = GetPredefinedStyle(id) ?? GetPredefinedStyle(name);
				if (predefined != null && predefined != this)
					StyleCore = predefined.styleCore.CloneDeep();
			}

			if (name != null)
				Name = name;
			XElement isActiveElement = xmlElement.Element("isActive");
			if (isActiveElement != null)
				IsActive = ConvertHelper.ToBool(isActiveElement.Value);
			XElement isVisibleElement = xmlElement.Element("isVisible");
			if (isVisibleElement != null)
				IsVisible = ConvertHelper.ToBool(isVisibleElement.Value);
		}

		#endregion

		protected abstract void Initialize();

		protected abstract StyleWrp GetPredefinedStyle(string name);

		protected abstract StyleWrp GetPredefinedStyle(Guid id);

		protected virtual void OnStyleCoreChanged(EventArgs args)
		{
			StyleCoreChanged?.Invoke(this, args);
		}

		protected virtual void OnSampleImageRefreshing(EventArgs args)
		{
		}

		protected virtual void OnSampleImageRefreshed(EventArgs args)
		{
		}
	}
}
