using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Info;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config {
	/// <summary>
	/// Sekcja konfiguracji informacji dotyczących obiektu.
	/// </summary>
	public class MapInfoConfig : MapConfigSection {
		/// <summary>
		/// Wygląd nagłówka z typem informacji dotyczących obiektu.
		/// </summary>
		private InfoAppearance infoKindHeaderAppearance = new InfoAppearance("Arial", 3, "DarkRed", true, false, false, false);

		/// <summary>
		/// Wygląd nagłówka sekcji.
		/// </summary>
		private InfoAppearance sectionNameAppearance = new InfoAppearance("Arial", 2, "Red", true, false, false, false);

		/// <summary>
		/// Wygląd nazw kolumn.
		/// </summary>
		private InfoAppearance columnsNamesAppearance = new InfoAppearance("Arial", 2, "Black", false, false, false, false);

		/// <summary>
		/// Wygląd wartości kolumn.
		/// </summary>
		private InfoAppearance columnsValuesAppearance = new InfoAppearance("Arial", 2, "Black", true, false, false, false);

		/// <summary>
		/// Rodzaj informacji do pobrania.
		/// </summary>
		private InfoKind infoKind = InfoKind.Features;

		/// <summary>
		/// Liczba cyfr po przecinku dla liczb rzeczywistych w wartościach pól.
		/// </summary>
		private int valuesDecimalDigits = 4;

		/// <summary>
		/// Kolor używany jako tło dla atrybutów.
		/// </summary>
		private string backColorName = "White";

		/// <summary>
		/// Inicjalizuje instancję klasy <see cref="MapInfoConfig" />.
		/// </summary>
		/// <param name="sectionName">Nazwa sekcji.</param>
		public MapInfoConfig(string sectionName)
			: base(sectionName) {
		}

		/// <summary>
		/// Wygląd nagłówka z typem informacji dotyczących obiektu.
		/// </summary>
		public InfoAppearance InfoKindHeaderAppearance {
			get {
				return infoKindHeaderAppearance;
			}
			set {
				if(infoKindHeaderAppearance != value) {
					infoKindHeaderAppearance = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Wygląd nagłówka sekcji.
		/// </summary>
		public InfoAppearance SectionNameAppearance {
			get {
				return sectionNameAppearance;
			}
			set {
				if(sectionNameAppearance != value) {
					sectionNameAppearance = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Wygląd nazw kolumn.
		/// </summary>
		public InfoAppearance ColumnsNamesAppearance {
			get {
				return columnsNamesAppearance;
			}
			set {
				if(columnsNamesAppearance != value) {
					columnsNamesAppearance = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Wygląd wartości kolumn.
		/// </summary>
		public InfoAppearance ColumnsValuesAppearance {
			get {
				return columnsValuesAppearance;
			}
			set {
				if(columnsValuesAppearance != value) {
					columnsValuesAppearance = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Rodzaj informacji do pobrania.
		/// </summary>
		public InfoKind InfoKind {
			get {
				return infoKind;
			}
			set {
				if(infoKind != value) {
					infoKind = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Liczba cyfr po przecinku dla liczb rzeczywistych w wartościach pól.
		/// </summary>
		public int ValuesDecimalDigits {
			get {
				return valuesDecimalDigits;
			}
			set {
				if(valuesDecimalDigits != value) {
					valuesDecimalDigits = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Kolor używany jako tło dla atrybutów.
		/// </summary>
		public string BackColorName {
			get {
				return backColorName;
			}
			set {
				if(backColorName != value) {
					backColorName = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Zapisuje zawartość sekcji do elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void WriteXmlCore(XElement xmlElement) {
			// Each appearance gets its own child element, filled by InfoAppearance.WriteXml. The
			// names must match the ones ReadXmlCore looks up.
			XElement infoAttributeKindElement = new XElement("infoKindHeaderAppearance");
			infoKindHeaderAppearance.WriteXml(infoAttributeKindElement);
			xmlElement.Add(infoAttributeKindElement);

			XElement sectionNameElement = new XElement("sectionNameAppearance");
			sectionNameAppearance.WriteXml(sectionNameElement);
			xmlElement.Add(sectionNameElement);

			XElement columnsNamesElement = new XElement("columnsNamesAppearance");
			columnsNamesAppearance.WriteXml(columnsNamesElement);
			xmlElement.Add(columnsNamesElement);

			XElement columnsValuesElement = new XElement("columnsValuesAppearance");
			columnsValuesAppearance.WriteXml(columnsValuesElement);
			xmlElement.Add(columnsValuesElement);

			// infoKind is written with ToString(true) and read back with ToEnum<InfoKind>, so both
			// sides must agree on the format.
			xmlElement.Add(new XElement("infoKind", infoKind.ToString(true)));
			// valuesDecimalDigits is stored as plain integer text. With the default of 4, real
			// values are shown with four digits after the decimal point.
			xmlElement.Add(new XElement("valuesDecimalDigits", valuesDecimalDigits));
			xmlElement.Add(new XElement("backColorName", backColorName));
		}

		/// <summary>
		/// Wczytuje zawartość sekcji z elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void ReadXmlCore(XElement xmlElement) {
			// ReadXml is called on the existing appearance instances rather than replacing them,
			// so no change event is raised for these four. If an element is missing, null is
			// passed to ReadXml.
			infoKindHeaderAppearance.ReadXml(xmlElement.Element("infoKindHeaderAppearance"));
			sectionNameAppearance.ReadXml(xmlElement.Element("sectionNameAppearance"));
			columnsNamesAppearance.ReadXml(xmlElement.Element("columnsNamesAppearance"));
			columnsValuesAppearance.ReadXml(xmlElement.Element("columnsValuesAppearance"));

			// These three elements are required, with no fallback to the defaults. int.Parse
			// throws on non-numeric text, and no range check is applied to the digit count.
			infoKind = xmlElement.Element("infoKind").Value.ToEnum<InfoKind>();
			valuesDecimalDigits = int.Parse(xmlElement.Element("valuesDecimalDigits").Value);
			// The colour name is kept as raw text. Whether it names a real colour is not checked
			// here.
			backColorName = xmlElement.Element("backColorName").Value;
		}
	}
}
