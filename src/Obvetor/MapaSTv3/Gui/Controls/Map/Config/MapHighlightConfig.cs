using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config {
	/// <summary>
	/// Sekcja konfiguracji podświetlania.
	/// </summary>
	public class MapHighlightConfig : MapConfigSection {
		/// <summary>
		/// Flaga określająca, czy ma być używany automatyczny zoom do granic wszystkich wybrany obiektów.
		/// </summary>
		private ExtentFollowMode extentFollowMode;

		/// <summary>
		/// Flaga określająca, z uwzględnieniem jakiej szerokości (lub wielkości tekstu) ma być
		/// wyliczany obszar do którego ma się przybliżyć mapa.
		/// Opcja nie jest uwzględniana gdy <see cref="ExtentFollowMode" /> jest równe <see cref="ExtentFollowMode.Disabled" />.
		/// </summary>
		private ExtentFollowKind extentFollowKind;

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania punktów.
		/// </summary>
		private Guid pointStyleId = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Red255.Id;

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania linii.
		/// </summary>
		private Guid lineStyleId = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Simple5Red100.Id;

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania obszarów.
		/// </summary>
		private Guid areaStyleId = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Simple2Red25.Id;

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania adresów.
		/// </summary>
		private Guid addressStyleId = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;

		/// <summary>
		/// Liczba miganięć podświetlonych ojektów.
		/// </summary>
		private int blinkCount = 10;

		/// <summary>
		/// Flaga określająca, czy ma być usuwane podświetlenie po zakończeni miganięcia.
		/// </summary>
		private bool hideAfterBlinking = true;

		/// <summary>
		/// Inicjalizuje instancję klasy <see cref="MapHighlightConfig" />.
		/// </summary>
		/// <param name="sectionName">Nazwa sekcji.</param>
		public MapHighlightConfig(string sectionName)
			: base(sectionName) {
		}

		/// <summary>
		/// Flaga określająca, czy ma być używany automatyczny zoom do granic wszystkich wybrany obiektów.
		/// </summary>
		public ExtentFollowMode ExtentFollowMode {
			get {
				return extentFollowMode;
			}
			set {
				if(extentFollowMode != value) {
					extentFollowMode = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, z uwzględnieniem jakiej szerokości (lub wielkości tekstu) ma być
		/// wyliczany obszar do którego ma się przybliżyć mapa.
		/// Opcja nie jest uwzględniana gdy <see cref="ExtentFollowMode" /> jest równe <see cref="ExtentFollowMode.Disabled" />.
		/// </summary>
		public ExtentFollowKind ExtentFollowKind {
			get {
				return extentFollowKind;
			}
			set {
				if(extentFollowKind != value) {
					extentFollowKind = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania punktów.
		/// </summary>
		public Guid PointStyleId {
			get {
				return pointStyleId;
			}
			set {
				if(pointStyleId != value) {
					pointStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania linii.
		/// </summary>
		public Guid LineStyleId {
			get {
				return lineStyleId;
			}
			set {
				if(lineStyleId != value) {
					lineStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do podświetlania obszarów.
		/// </summary>
		public Guid AreaStyleId {
			get {
				return areaStyleId;
			}
			set {
				if(areaStyleId != value) {
					areaStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Identyfikator stylu używanego do podświetlania adresów.
		/// </summary>
		public Guid AddressStyleId {
			get {
				return addressStyleId;
			}
			set {
				if(addressStyleId != value) {
					addressStyleId = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Liczba miganięć podświetlonych ojektów.
		/// </summary>
		public int BlinkCount {
			get {
				return blinkCount;
			}
			set {
				if(blinkCount != value) {
					blinkCount = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, czy ma być usuwane podświetlenie po zakończeni miganięcia.
		/// </summary>
		public bool HideAfterBlinking {
			get {
				return hideAfterBlinking;
			}
			set {
				if(hideAfterBlinking != value) {
					hideAfterBlinking = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Zapisuje zawartość sekcji do elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void WriteXmlCore(XElement xmlElement) {
			// Both enums are stored as integers and parsed back with ToEnum, so reordering or
			// renumbering their members changes what older files load as.
			xmlElement.Add(new XElement("extentFollowMode", (int) extentFollowMode));
			xmlElement.Add(new XElement("extentFollowKind", (int) extentFollowKind));
			// A Guid is written in its default string form, which new Guid in ReadXmlCore parses
			// back.
			xmlElement.Add(new XElement("pointStyleId", pointStyleId));
			xmlElement.Add(new XElement("lineStyleId", lineStyleId));
			xmlElement.Add(new XElement("areaStyleId", areaStyleId));
			xmlElement.Add(new XElement("addressStyleId", addressStyleId));
			xmlElement.Add(new XElement("blinkCount", blinkCount));
			xmlElement.Add(new XElement("hideAfterBlinking", hideAfterBlinking.ToString(true)));
		}

		/// <summary>
		/// Wczytuje zawartość sekcji z elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element z którego ma być odczytana konfiguracja.</param>
		protected override void ReadXmlCore(XElement xmlElement) {
			// Every element except addressStyleId is required. A missing one throws
			// NullReferenceException partway through the load, leaving earlier fields already
			// replaced.
			extentFollowMode = xmlElement.Element("extentFollowMode").Value.ToEnum<ExtentFollowMode>();
			extentFollowKind = xmlElement.Element("extentFollowKind").Value.ToEnum<ExtentFollowKind>();
			// new Guid throws FormatException when the text is not in a recognised Guid format.
			// Only the id is loaded; whether a style with that id exists is not checked here.
			pointStyleId = new Guid(xmlElement.Element("pointStyleId").Value);
			lineStyleId = new Guid(xmlElement.Element("lineStyleId").Value);
			areaStyleId = new Guid(xmlElement.Element("areaStyleId").Value);
			// int.Parse throws on non-numeric text. There is no range check, so zero or a negative
			// blink count is accepted unchanged.
			blinkCount = int.Parse(xmlElement.Element("blinkCount").Value);
			hideAfterBlinking = xmlElement.Element("hideAfterBlinking").Value.ToBool();

			//Właściwość <addressStyleId> jest nowa.
			if(xmlElement.Element("addressStyleId") != null) {
				// Files that lack this element keep the default address style, the text style
				// DefaultStyle.
				addressStyleId = new Guid(xmlElement.Element("addressStyleId").Value);
			}
		}
	}
}
