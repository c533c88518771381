/*
 * Wraps a ThinkGeo PointStyle so its settings can be edited through wrapper objects and saved to
 * or loaded from XML. Plain values such as point type, angle, offsets, sizes and image scale pass
 * straight through to the wrapped core style. Font, brushes, pen, image and advanced settings are
 * held as wrapper fields: OnStyleCoreChanged rebuilds them from the core, and their setters push
 * the unwrapped object back through the On...Changed methods. Custom point styles live in a
 * GeoList that a ListChanged handler, attached in Initialize, mirrors into the core's own list; a
 * flag silences it while that list is rebuilt from the core. Full-mode XML writing and reading use
 * the same element names in the same order.
 */
namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using ThinkGeo.MapSuite.Core;
	using Obvetor.Geo.Common.Serialization;
	using Obvetor.Geo.Common.Helpers;

	using Obvetor.MapaSTv3.Core.Framework;
	using Obvetor.MapaSTv3.Core.Drawing.Styles;
	using Obvetor.Geo.Common.Collections;

	public class PointStyleWrp : StyleWrp
	{
		private GeoFontWrp characterFont;
		private GeoSolidBrushWrp characterSolidBrush;
		private GeoPenWrp symbolPen;
		private GeoSolidBrushWrp symbolSolidBrush;
		private GeoImageWrp image;
		private PointStyleAdvancedWrp advanced;
		/// <summary>
		/// Raised only while OnStyleCoreChanged refills customPointStyles from the core, so the
		/// handler does not add the core's own styles back into its list.
		/// </summary>
		private bool suppressCustomStylesEvents = false;
		/// <summary>
		/// Mirror of StyleCore.CustomPointStyles; each change made here is replayed on the core
		/// list by CustomPointStyles_ListChanged.
		/// </summary>
		private GeoList<PointStyleWrp> customPointStyles = new GeoList<PointStyleWrp>();

		/// <summary>
		/// Starts with a new random id and an empty core PointStyle.
		/// </summary>
		public PointStyleWrp()
			: this(Guid.NewGuid(), new PointStyle())
		{ }

		public PointStyleWrp(Guid id, PointBaseStyle style)
        		: base(id, style)
        { }

		/// <summary>
		/// The constructor accepts any PointBaseStyle, but the pass-through members below need a
		/// PointStyle, since the as-cast gives null otherwise.
		/// </summary>
		private PointStyle StyleCore { get { return base.StyleCore as PointStyle; } }
		public PointType PointType { get { return this.StyleCore.PointType; } set { this.StyleCore.PointType = value; } }
		public float RotationAngle { get { return this.StyleCore.RotationAngle; } set { this.StyleCore.RotationAngle = value; } }
		public float XOffsetInPixel { get { return this.StyleCore.XOffsetInPixel; } set { this.StyleCore.XOffsetInPixel = value; } }
		public float YOffsetInPixel { get { return this.StyleCore.YOffsetInPixel; } set { this.StyleCore.YOffsetInPixel = value; } }

		public int CharacterIndex { get { return this.StyleCore.CharacterIndex; } set { this.StyleCore.CharacterIndex = value; } }
		public GeoFontWrp CharacterFont
		{
			get { return this.characterFont; }
			set
			{
				// Only a value that differs under != reaches OnCharacterFontChanged, which writes
				// its unwrapped GeoFont into the core style; the other wrapper setters below
				// follow the same pattern.
				if (this.characterFont != value)
				{
					this.characterFont = value;
					this.OnCharacterFontChanged(EventArgs.Empty);
				}
			}
		}

		public GeoSolidBrushWrp CharacterSolidBrush
		{
			get { return this.characterSolidBrush; }
			set
			{
				if (this.characterSolidBrush != value)
				{
					this.characterSolidBrush = value;
					this.OnCharacterSolidBrushChanged(EventArgs.Empty);
				}
			}
		}

		public PointSymbolType SymbolType { get { return this.StyleCore.SymbolType; } set { this.StyleCore.SymbolType = value; } }
		public float SymbolSize { get { return this.StyleCore.SymbolSize; } set { this.StyleCore.SymbolSize = value; } }
		public GeoPenWrp SymbolPen
		{
			get { return this.symbolPen; }
			set
			{
				if (this.symbolPen != value)
				{
					this.symbolPen = value;
					this.OnSymbolPenChanged(EventArgs.Empty);
				}
			}
		}

		public GeoSolidBrushWrp SymbolSolidBrush
		{
			get { return this.symbolSolidBrush; }
			set
			{
				if (this.symbolSolidBrush != value)
				{
					this.symbolSolidBrush = value;
					this.OnSymbolSolidBrushChanged(EventArgs.Empty);
				}
			}
		}

		public GeoImageWrp Image
		{
			get { return this.image; }
			set
			{
				if (this.image != value)
				{
					this.image = value;
					this.OnImageChanged(EventArgs.Empty);
				}
			}
		}

		public double ImageScale { get { return this.StyleCore.ImageScale; } set { this.StyleCore.ImageScale = value; } }

		public PointStyleAdvancedWrp Advanced { get { return this.advanced; } }
		public GeoList<PointStyleWrp> CustomPointStyles { get { return this.customPointStyles; } }

		#region Static Members

		/// <summary>
		/// A null core style gives null, which lets the name-taking overload below skip naming.
		/// </summary>
		public static PointStyleWrp CreateStyle(Guid id, PointBaseStyle style)
		{
			if (style == null)
			{
				return null;
			}

			return new PointStyleWrp(id, style);
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, PointBaseStyle style)
		{
			PointStyleWrp result = CreateStyle(id, style);
			if (result != null)
			{
				result.Name = name;
			}

			return result;
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, PointSymbolType symbolType, int symbolSize, GeoColor brushColor)
		{
			// Uses a transparent pen of width 1, so only the fill shows.
			return PointStyleWrp.CreateStyle(id, name, symbolType, symbolSize, brushColor, GeoColor.StandardColors.Transparent, 1f);
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, PointSymbolType symbolType, int symbolSize, GeoColor brushColor, GeoColor penColor, float penWidth)
		{
			return PointStyleWrp.CreateStyle(id, name, symbolType, symbolSize, brushColor, penColor, penWidth,
				DrawingLineCap.Flat, DrawingLineCap.Flat, DrawingLineJoin.Round, LineDashStyle.Solid, GeoDashCap.Flat);
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, PointSymbolType symbolType, int symbolSize, GeoColor brushColor, GeoColor penColor, float penWidth, DrawingLineCap penStartCap, DrawingLineCap penEndCap, DrawingLineJoin penLineJoin, LineDashStyle penDashStyle, GeoDashCap penDashCap)
		{
			// Example: CreateStyle(id, "Dot", Circle, 8, Red) arrives here with a transparent pen
			// of width 1, flat start and end caps, round join, solid dash and flat dash cap, all
			// set on the core pen before it is wrapped.
			PointStyle style = new PointStyle(symbolType, new GeoSolidBrush(brushColor), new GeoPen(penColor, penWidth), symbolSize);
			style.SymbolPen.StartCap = penStartCap;
			style.SymbolPen.EndCap = penEndCap;
			style.SymbolPen.LineJoin = penLineJoin;
			style.SymbolPen.DashStyle = penDashStyle;
			style.SymbolPen.DashCap = penDashCap;

			return PointStyleWrp.CreateStyle(id, name, style);
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, GeoImage image)
		{
			// A scale of 1 keeps the image at its own size.
			return PointStyleWrp.CreateStyle(id, name, image, 1d);
		}

		public static PointStyleWrp CreateStyle(Guid id, string name, GeoImage image, double imageScale)
		{
			PointStyle style = new PointStyle(image);
			style.ImageScale = imageScale;

			return PointStyleWrp.CreateStyle(id, name, style);
		}

		/// <summary>
		/// Returns the wrapped core style itself, not a copy; a null wrapper argument throws
		/// because StyleCore is read on it.
		/// </summary>
		public static explicit operator PointStyle(PointStyleWrp style)
		{
			return style.StyleCore;
		}

		#endregion

		protected override void Initialize()
		{
			// Without this hook, edits to CustomPointStyles would never reach
			// StyleCore.CustomPointStyles.
			this.customPointStyles.ListChanged += CustomPointStyles_ListChanged;
		}

		/// <summary>
		/// Simple mode adds nothing beyond the base. Full mode writes every point
		/// setting, and all sub-objects except the image must be non-null.
		/// </summary>
		protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
		{
			base.WriteXmlCore(xmlElement, mode);

			if (mode == SerializationMode.Simple)
			{
			}
			else if (mode == SerializationMode.Full)
			{
				xmlElement.Add(new XElement("pointType", ConvertHelper.ToString(this.PointType, true)));
				xmlElement.Add(new XElement("rotationAngle", ConvertHelper.ToString(this.RotationAngle)));
				xmlElement.Add(new XElement("xOffsetInPixel", ConvertHelper.ToString(this.XOffsetInPixel)));
				xmlElement.Add(new XElement("yOffsetInPixel", ConvertHelper.ToString(this.YOffsetInPixel)));
				xmlElement.Add(new XElement("characterIndex", this.CharacterIndex));
				XElement characterFontElement = new XElement("characterFont");
				this.CharacterFont.WriteXml(characterFontElement);
				xmlElement.Add(characterFontElement);
				XElement characterSolidBrushElement = new XElement("characterSolidBrush");
				this.CharacterSolidBrush.WriteXml(characterSolidBrushElement);
				xmlElement.Add(characterSolidBrushElement);
				xmlElement.Add(new XElement("symbolType", ConvertHelper.ToString(this.SymbolType, true)));
				XElement symbolPenElement = new XElement("symbolPen");
				this.SymbolPen.WriteXml(symbolPenElement);
				xmlElement.Add(symbolPenElement);
				XElement symbolSolidBrushElement = new XElement("symbolSolidBrush");
				this.SymbolSolidBrush.WriteXml(symbolSolidBrushElement);
				xmlElement.Add(symbolSolidBrushElement);
				xmlElement.Add(new XElement("symbolSize", ConvertHelper.ToString(this.SymbolSize)));
				// An empty image element stands for no image; ReadXmlCore treats a childless
				// element the same way.
				XElement imageElement = new XElement("image");
				if (this.Image != null)
				{
					this.image.WriteXml(imageElement);
				}
				xmlElement.Add(imageElement);
				xmlElement.Add(new XElement("imageScale", ConvertHelper.ToString(this.ImageScale)));
				XElement advancedElement = new XElement("advanced");
				this.Advanced.WriteXml(advancedElement);
				xmlElement.Add(advancedElement);
				XElement customPointStylesElement = new XElement("customPointStyles");
				foreach (PointStyleWrp item in this.CustomPointStyles)
				{
					XElement styleElement = new XElement("style");
					// Each custom style is written with the same mode into its own style element.
					item.WriteXml(styleElement, mode);
					customPointStylesElement.Add(styleElement);
				}
				xmlElement.Add(customPointStylesElement);
			}
		}

		protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
		{
			// In Full mode every element except image must be present, because Element(...) is
			// followed by .Value or ReadXml with no check.
			base.ReadXmlCore(xmlElement, mode);

			if (mode == SerializationMode.Simple)
			{
			}
			else if (mode == SerializationMode.Full)
			{
				this.PointType = ConvertHelper.ToEnum<PointType>(xmlElement.Element("pointType").Value);
				this.RotationAngle = ConvertHelper.ToSingle(xmlElement.Element("rotationAngle").Value);
				this.XOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("xOffsetInPixel").Value);
				this.YOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("yOffsetInPixel").Value);
				this.CharacterIndex = int.Parse(xmlElement.Element("characterIndex").Value);
				// The wrappers are read in place, so the On...Changed call after each one is what
				// copies the updated object into the core style.
				this.CharacterFont.ReadXml(xmlElement.Element("characterFont"));
				this.OnCharacterFontChanged(EventArgs.Empty);
				this.CharacterSolidBrush.ReadXml(xmlElement.Element("characterSolidBrush"));
				this.OnCharacterSolidBrushChanged(EventArgs.Empty);
				this.SymbolType = ConvertHelper.ToEnum<PointSymbolType>(xmlElement.Element("symbolType").Value);
				this.SymbolPen.ReadXml(xmlElement.Element("symbolPen"));
				this.OnSymbolPenChanged(EventArgs.Empty);
				this.SymbolSolidBrush.ReadXml(xmlElement.Element("symbolSolidBrush"));
				this.OnSymbolSolidBrushChanged(EventArgs.Empty);
				this.SymbolSize = ConvertHelper.ToSingle(xmlElement.Element("symbolSize").Value);
				XElement imageElement = xmlElement.Element("image");
				// A missing or childless image element leaves the current image untouched instead
				// of clearing it.
				if (imageElement != null && imageElement.HasElements)
				{
					GeoImageWrp image = new GeoImageWrp();
					image.ReadXml(xmlElement.Element("image"));
					this.Image = image;
				}
				this.ImageScale = ConvertHelper.ToDouble(xmlElement.Element("imageScale").Value);
				this.Advanced.ReadXml(xmlElement.Element("advanced"));
				// Advanced is read into the wrapper, but only its custom brush is copied into the
				// core here, and only when one was read.
				if (this.Advanced.CustomBrush != null)
				{
					this.StyleCore.Advanced.CustomBrush = (GeoBrush)this.Advanced.CustomBrush;
				}
				// Clear and each Add raise ListChanged with the flag off, so the core's custom
				// list is emptied and rebuilt in the same order.
				this.customPointStyles.Clear();
				XElement customPointStylesElement = xmlElement.Element("customPointStyles");
				if (customPointStylesElement.HasElements)
				{
					foreach (var styleElement in customPointStylesElement.Elements())
					{
						// Each entry is read into a fresh default wrapper, which starts with its
						// own id and PointStyle.
						PointStyleWrp pointStyle = new PointStyleWrp();
						pointStyle.ReadXml(styleElement);

						this.customPointStyles.Add(pointStyle);
					}
				}
			}
		}

		protected override StyleWrp GetPredefinedStyle(string name)
		{
			return CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.GetByName(name, true);
		}

		protected override StyleWrp GetPredefinedStyle(Guid id)
		{
			return CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.GetById(id, true);
		}

		protected override void OnStyleCoreChanged(EventArgs args)
		{
			// Fields are assigned directly rather than through the setters, so the same objects
			// are not written back into the core.
			base.OnStyleCoreChanged(args);

			if (this.StyleCore != null)
			{
				this.characterFont = GeoFontWrp.FromGeoFont(this.StyleCore.CharacterFont);
				this.characterSolidBrush = GeoSolidBrushWrp.FromGeoSolidBrush(this.StyleCore.CharacterSolidBrush);
				this.symbolPen = GeoPenWrp.FromGeoPen(this.StyleCore.SymbolPen);
				this.symbolSolidBrush = GeoSolidBrushWrp.FromGeoSolidBrush(this.StyleCore.SymbolSolidBrush);
				this.image = GeoImageWrp.FromGeoImage(this.StyleCore.Image);
				this.advanced = PointStyleAdvancedWrp.FromPointStyleAdvanced(this.StyleCore.Advanced);

				// The flag must be up before Clear and AddRange; otherwise their list events would
				// add the core's styles to its own list a second time.
				this.suppressCustomStylesEvents = true;
				IEnumerable<PointStyleWrp> temp = this.StyleCore.CustomPointStyles
					.Select(item => CreateStyle(Guid.NewGuid(), item));
				this.customPointStyles.Clear();
				this.customPointStyles.AddRange(temp);
				this.suppressCustomStylesEvents = false;
			}
		}

		protected virtual void OnCharacterFontChanged(EventArgs args)
		{
			this.StyleCore.CharacterFont = (GeoFont)this.characterFont;
		}

		protected virtual void OnCharacterSolidBrushChanged(EventArgs args)
		{
			this.StyleCore.CharacterSolidBrush = (GeoSolidBrush)this.characterSolidBrush;
		}

		protected virtual void OnSymbolPenChanged(EventArgs args)
		{
			this.StyleCore.SymbolPen = (GeoPen)this.symbolPen;
		}

		protected virtual void OnSymbolSolidBrushChanged(EventArgs args)
		{
			this.StyleCore.SymbolSolidBrush = (GeoSolidBrush)this.symbolSolidBrush;
		}

		protected virtual void OnImageChanged(EventArgs args)
		{
			this.StyleCore.Image = (GeoImage)this.image;
		}

		void CustomPointStyles_ListChanged(object sender, GeoListChangedEventArgs<PointStyleWrp> args)
		{
			// While the flag is up, the wrapper list is being filled from the core and must not
			// echo back.
			if (this.suppressCustomStylesEvents)
			{
				return;
			}

			// Items are converted through the explicit operator, so the core list receives the
			// same PointStyle instances the wrappers hold.
			switch (args.Action)
			{
				case GeoListAction.Add:
					{
						foreach (var item in args.Items)
						{
							this.StyleCore.CustomPointStyles.Add((PointStyle)item);
						}
						break;
					}
				case GeoListAction.Insert:
					{
						// Only the first item is applied, at args.Index; Replace works the same
						// way.
						this.StyleCore.CustomPointStyles.Insert(args.Index, (PointStyle)args.Items.First());
						break;
					}
				case GeoListAction.Remove:
					{
						foreach (var item in args.Items)
						{
							// Matches the core entry by the PointStyle instance the wrapper holds.
							this.StyleCore.CustomPointStyles.Remove((PointStyle)item);
						}
						break;
					}
				case GeoListAction.Replace:
					{
						this.StyleCore.CustomPointStyles[args.Index] = (PointStyle)args.Items.First();
						break;
					}
				case GeoListAction.Clear:
					{
						this.StyleCore.CustomPointStyles.Clear();
						break;
					}
			}
		}
	}
}
