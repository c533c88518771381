using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config {
	/// <summary>
	/// Konfiguracja legendy mapy.
	/// </summary>
	public class MapLegendConfig : MapConfigSection {
		/// <summary>
		/// Flaga określająca czy legenda ma być widoczna.
		/// </summary>
		private bool visible = false;

		/// <summary>
		/// Flaga określająca czy legenda ma być drukowana.
		/// </summary>
		private bool printable = false;

		/// <summary>
		/// Położenie lewego górnego rogu legendy (jak legenda jest wyświetlana/drukowana <see cref="Printable" />
		/// - do mapy zostają rzutowane wartości X i Y.
		/// 
		/// Zapisywane są współrzędne ekranowe (jak legenda jest wyświetlana) lub układu XZ (jak legenda jest drukowana).
		/// Takie rozwiązanie jest obniżeniem elastyczności, ale znajduje pragmatyczne uzasadnienie podczas drukowania, które
		/// nie używa projekcji odsyłającej i odwrotnej do projekcji jak mapa.
		/// </summary>
		private AdornmentLocationEx location = AdornmentLocationEx.LowerLeft;

		/// <summary>
		/// Przesunięcie legendy w stosunku do podanej wartości <see cref="Location" />.
		/// </summary>
		private int xOffset = -10;

		/// <summary>
		/// Przesunięcie legendy w stosunku do podanej wartości <see cref="Location" />.
		/// </summary>
		private int yOffset = -6;

		/// <summary>
		/// Identyfikator stylu używanego do tła.
		/// </summary>
		private Guid backgroundStyleId = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.DefaultStyle.Id;

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tekstu tytułu.
		/// </summary>
		private Guid titleTextStyleId = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tekstu wierszy.
		/// </summary>
		private Guid itemTextStyleId = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;

		/// <summary>
		/// Inicjalizuje instancję klasy <see cref="MapLegendConfig" />.
		/// </summary>
		/// <param name="sectionName">Nazwa sekcji.</param>
		public MapLegendConfig(string sectionName) :
			base(sectionName) {
		}
		/// <summary>
		/// Flaga określająca czy legenda ma być widoczna.
		/// </summary>
		public bool Visible {
			get {
				return visible;
			}
			set {
				if(visible != value) {
					visible = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy legenda ma być drukowana.
		/// </summary>
		public bool Printable {
			get {
				return printable;
			}
			set {
				if(printable != value) {
					printable = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Położenie lewego górnego rogu legendy (jak legenda jest wyświetlana/drukowana <see cref="Printable" />
		/// - do mapy zostają rzutowane wartości X i Y.
		/// 
		/// Zapisywane są współrzędne ekranowe (jak legenda jest wyświetlana) lub układu XZ (jak legenda jest drukowana).
		/// Takie rozwiązanie jest obniżeniem elastyczności, ale znajduje pragmatyczne uzasadnienie podczas drukowania, które
		/// nie używa projekcji odsyłającej i odwrotnej do projekcji jak mapa.
		/// </summary>
		public AdornmentLocationEx Location {
			get {
				return location;
			}
			set {
				if(location != value) {
					location = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Współrzędna X lewego górnego rogu legendy (jak legenda jest wyświetlana/drukowana <see cref="Printable" />
		/// - do mapy zostają rzutowane wartości X i Y.
		/// 
		/// Zapisywane są współrzędne ekranowe (jak legenda jest wyświetlana) lub układu XZ (jak legenda jest drukowana).
		/// Takie rozwiązanie jest obniżeniem elastyczności, ale znajduje pragmatyczne uzasadnienie podczas drukowania, które
		/// nie używa projekcji odsyłającej i odwrotnej do projekcji jak mapa.
		/// </summary>
		public int XOffset {
			get {
				return xOffset;
			}
			set {
				if(xOffset != value) {
					xOffset = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Współrzędna Y lewego górnego rogu legendy (jak legenda jest wyświetlana/drukowana <see cref="Printable" />
		/// - do mapy zostają rzutowane wartości X i Y.
		/// 
		/// Zapisywane są współrzędne ekranowe (jak legenda jest wyświetlana) lub układu XZ (jak legenda jest drukowana).
		/// Takie rozwiązanie jest obniżeniem elastyczności, ale znajduje pragmatyczne uzasadnienie podczas drukowania, które
		/// nie używa projekcji odsyłającej i odwrotnej do projekcji jak mapa.
		/// </summary>
		public int YOffset {
			get {
				return yOffset;
			}
			set {
				if(yOffset != value) {
					yOffset = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do tła.
		/// </summary>
		public Guid BackgroundStyleId {
			get {
				return backgroundStyleId;
			}
			set {
				if(backgroundStyleId != value) {
					backgroundStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tekstu tytułu.
		/// </summary>
		public Guid TitleTextStyleId {
			get {
				return titleTextStyleId;
			}
			set {
				if(titleTextStyleId != value) {
					titleTextStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tekstu wierszy.
		/// </summary>
		public Guid ItemTextStyleId {
			get {
				return itemTextStyleId;
			}
			set {
				if(itemTextStyleId != value) {
					itemTextStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Zapisuje zawartość sekcji do elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void WriteXmlCore(XElement xmlElement) {
			// Element names and formats must match ReadXmlCore. Booleans and location go through
			// ToString(true), while offsets and style ids are written as plain values.
			xmlElement.Add(new XElement("visible", visible.ToString(true)));
			xmlElement.Add(new XElement("printable", printable.ToString(true)));
			// location is written with ToString(true) and read with ToEnum<AdornmentLocationEx>,
			// so the member names or values must stay compatible with saved files.
			xmlElement.Add(new XElement("location", location.ToString(true)));
			// The offsets are signed and are applied relative to Location. The defaults of -10 and
			// -6 move the legend left of and above that anchor point.
			xmlElement.Add(new XElement("xOffset", xOffset));
			xmlElement.Add(new XElement("yOffset", yOffset));
			xmlElement.Add(new XElement("backgroundStyleId", backgroundStyleId));
			xmlElement.Add(new XElement("titleTextStyleId", titleTextStyleId));
			xmlElement.Add(new XElement("itemTextStyleId", itemTextStyleId));
		}

		/// <summary>
		/// Wczytuje zawartość sekcji z elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void ReadXmlCore(XElement xmlElement) {
			// Unlike the other sections, no element here is optional. A file missing any of them
			// throws partway through the load, with earlier fields already overwritten.
			visible = xmlElement.Element("visible").Value.ToBool();
			printable = xmlElement.Element("printable").Value.ToBool();
			location = xmlElement.Element("location").Value.ToEnum<AdornmentLocationEx>();
			// int.Parse throws on non-numeric text. Negative offsets are valid and are accepted
			// without bounds.
			xOffset = int.Parse(xmlElement.Element("xOffset").Value);
			yOffset = int.Parse(xmlElement.Element("yOffset").Value);
			// new Guid throws FormatException on malformed text. A style id that no longer exists
			// is not detected here.
			backgroundStyleId = new Guid(xmlElement.Element("backgroundStyleId").Value);
			titleTextStyleId = new Guid(xmlElement.Element("titleTextStyleId").Value);
			itemTextStyleId = new Guid(xmlElement.Element("itemTextStyleId").Value);
		}
	}
}
