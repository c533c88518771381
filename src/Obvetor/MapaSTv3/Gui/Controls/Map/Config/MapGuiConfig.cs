using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using System;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using System.Resources;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config {
	/// <summary>
	/// Sekacja konfiguracji GUI mapy
	/// </summary>
	public class MapGuiConfig : MapConfigSection {
		/// <summary>
		/// Tryb GUI
		/// </summary>
		private GuiMode mode = GuiMode.Simple;
		/// <summary>
		/// Flaga określająca, czy po uruchomieniu aplikacji ma się automatycznie otworzyć okno "Pełny ekran"
		/// </summary>
		private bool fullScreenEnabled = false;
		/// <summary>
		/// Flaga określająca, czy ma być odwrócona kolejność wyświetlania warstw w oknie "Punkty i warstwy" w trybie GuiMode.Mode2
		/// </summary>
		private bool invertLayersOrder = false;
		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę z pliku"
		/// </summary>
		private bool showFormOnFileLayerAdding = false;
		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nowa warstwę SWD-ZWiDMs".
		/// </summary>
		private bool showFormOnSwdLayerAdding = true;
		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę WMS".
		/// </summary>
		private bool showFormOnWmsLayerAdding = true;
		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę bazy danych"
		/// </summary>
		private bool showFormOnDbLayerAdding = true;
		/// <summary>
		/// Flaga určující, zda bude aktivní lišta warstev s možností rychlého přístupu k vybraným WMS vrstvám OBVETOR Geo.
		/// </summary>
		private bool showObvetorWmsLayersQuickAccess = true;
		/// <summary>
		/// Tlačítka na liště v aplikaci, pro rychlý přístup k WMS vrstvám OBVETOR Geo.
		/// </summary>
		private string showObvetorWmsLayersButtons = "Rejony_operacyjne;Hydranty";
		/// <summary>
		/// Flaga určující, zda bude aktivní QAT panel s možností rychlého přístupu k důležitým ovládacím prvkům.
		/// </summary>
		private bool showQAT = true;
		/// <summary>
		/// Nazwa skórki aplikacji.
		/// </summary>
		private string skinName = "Foggy";

		/// <summary>
		/// Inicjalizuje instancję klasy <see cref="MapGuiConfig" />.
		/// </summary>
		/// <param name="sectionName">Nazwa sekcji.</param>
		public MapGuiConfig(string sectionName)
			: base(sectionName) {
		}

		/// <summary>
		/// Tryb GUI.
		/// </summary>
		public GuiMode Mode {
			get {
				return mode;
			}
			set {
				// The setters compare before assigning, so the change event fires only on a real
				// change. Assigning the value already held raises nothing. The same pattern
				// applies to every property in these sections.
				if(mode != value) {
					mode = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, czy po uruchomieniu aplikacji ma się automatycznie otworzyć okno "Pełny ekran".
		/// </summary>
		public bool FullScreenEnabled {
			get {
				return fullScreenEnabled;
			}
			set {
				if(fullScreenEnabled != value) {
					fullScreenEnabled = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, czy ma być odwrócona kolejność wyświetlania warstw w oknie "Punkty i warstwy".
		/// Opcja nie jest używana w trybie GuiMode.Simple.
		/// </summary>
		public bool InvertLayersOrder {
			get {
				return invertLayersOrder;
			}
			set {
				if(invertLayersOrder != value) {
					invertLayersOrder = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę z pliku".
		/// </summary>
		public bool ShowFormOnFileLayerAdding {
			get {
				return showFormOnFileLayerAdding;
			}
			set {
				if(showFormOnFileLayerAdding != value) {
					showFormOnFileLayerAdding = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nowa warstwę SWD-ZWiDMs".
		/// </summary>
		public bool ShowFormOnSwdLayerAdding {
			get {
				return showFormOnSwdLayerAdding;
			}
			set {
				if(showFormOnSwdLayerAdding != value) {
					showFormOnSwdLayerAdding = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę WMS".
		/// </summary>
		public bool ShowFormOnWmsLayerAdding {
			get {
				return showFormOnWmsLayerAdding;
			}
			set {
				if(showFormOnWmsLayerAdding != value) {
					showFormOnWmsLayerAdding = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy automatycznie ma być otwierane okno "Dodaj nową warstwę bazy danych".
		/// </summary>
		public bool ShowFormOnDbLayerAdding {
			get {
				return showFormOnDbLayerAdding;
			}
			set {
				if(showFormOnDbLayerAdding != value) {
					showFormOnDbLayerAdding = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, czy będzie aktywny pasek z szybkim dostępem do wybranych warstw WMS OBVETOR Geo.
		/// </summary>
		public bool ShowObvetorWmsLayersQuickAccess {
			get {
				return showObvetorWmsLayersQuickAccess;
			}
			set {
				if(showObvetorWmsLayersQuickAccess != value) {
					showObvetorWmsLayersQuickAccess = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga určující, která tlačítka budou zobrazena na liště s WMS vrstvami OBVETOR Geo.
		/// </summary>
		public string ShowObvetorWmsLayersButtons {
			get {
				// A null list is returned as null. Only a non-null value is checked for the
				// replaced entry.
				if(showObvetorWmsLayersButtons != null) {
					// Any list containing "Transport" anywhere, even inside a longer name, is
					// swapped for the default "Rejony_operacyjne;Hydranty" when it is read. The
					// field is overwritten directly, so no change event is raised, but the next
					// save writes the default.
					if(showObvetorWmsLayersButtons.Contains("Transport")) showObvetorWmsLayersButtons = "Rejony_operacyjne;Hydranty";
				}

				return showObvetorWmsLayersButtons;
			}
			set {
				if(showObvetorWmsLayersButtons != value) {
					showObvetorWmsLayersButtons = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca czy będzie aktywny lewy panel z wybranymi często używanymi funkcjami.
		/// </summary>
		public bool ShowQAT {
			get {
				return showQAT;
			}
			set {
				if(showQAT != value) {
					showQAT = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Nazwa skórki aplikacji.
		/// </summary>
		public string SkinName {
			get {
				return skinName;
			}
			set {
				if(skinName != value) {
					skinName = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Zapisuje zawartość sekcji do elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void WriteXmlCore(XElement xmlElement) {
			// The mode is stored as its integer value. Renumbering GuiMode members changes which
			// mode existing files load as.
			xmlElement.Add(new XElement("guiMode", (int) mode));
			// Booleans are written with ToString(true) and parsed back with ToBool in ReadXmlCore,
			// so the two must stay paired.
			xmlElement.Add(new XElement("fullScreenEnabled", fullScreenEnabled.ToString(true)));
			xmlElement.Add(new XElement("invertLayersOrder", invertLayersOrder.ToString(true)));
			xmlElement.Add(new XElement("showFormOnFileLayerAdding", showFormOnFileLayerAdding.ToString(true)));
			xmlElement.Add(new XElement("showFormOnSwdLayerAdding", showFormOnSwdLayerAdding.ToString(true)));
			xmlElement.Add(new XElement("showFormOnWmsLayerAdding", showFormOnWmsLayerAdding.ToString(true)));
			xmlElement.Add(new XElement("showFormOnDbLayerAdding", showFormOnDbLayerAdding.ToString(true)));
			xmlElement.Add(new XElement("showObvetorWmsLayersQuickAccess", showObvetorWmsLayersQuickAccess.ToString(true)));
			xmlElement.Add(new XElement("showObvetorWmsLayersButtons", showObvetorWmsLayersButtons));
			xmlElement.Add(new XElement("showQAT", showQAT.ToString(true)));
			// The element names written here must match those read in ReadXmlCore. Renaming one
			// makes existing files fail to load.
			xmlElement.Add(new XElement("skinName", skinName));		}

		/// <summary>
		/// Wczytuje zawartość sekcji z elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void ReadXmlCore(XElement xmlElement) {
			// These elements are required. A missing one makes Element return null, and reading
			// Value then throws NullReferenceException. Fields assigned before that point are
			// already overwritten. Fields are set directly, so loading raises no change event.
			mode = xmlElement.Element("guiMode").Value.ToEnum<GuiMode>();
			invertLayersOrder = xmlElement.Element("invertLayersOrder").Value.ToBool(); ;
			showFormOnFileLayerAdding = xmlElement.Element("showFormOnFileLayerAdding").Value.ToBool();
			showFormOnSwdLayerAdding = xmlElement.Element("showFormOnSwdLayerAdding").Value.ToBool();
			showFormOnWmsLayerAdding = xmlElement.Element("showFormOnWmsLayerAdding").Value.ToBool();
			showFormOnDbLayerAdding = xmlElement.Element("showFormOnDbLayerAdding").Value.ToBool();
			showQAT = xmlElement.Element("showQAT").Value.ToBool();

			// The element text is taken as is, so an empty element gives an empty skin name.
			skinName = xmlElement.Element("skinName").Value;

			if(xmlElement.Element("fullScreenEnabled") != null) {
				fullScreenEnabled = xmlElement.Element("fullScreenEnabled").Value.ToBool();
			}

			// The quick-access elements are optional. Files without them keep the field defaults:
			// true and "Rejony_operacyjne;Hydranty".
			if(xmlElement.Element("showObvetorWmsLayersQuickAccess") != null) {
				showObvetorWmsLayersQuickAccess = xmlElement.Element("showObvetorWmsLayersQuickAccess").Value.ToBool();
			}

            if (xmlElement.Element("showObvetorWmsLayersButtons") != null)
            {
                // A loaded list is not checked for "Transport" here. The getter replaces it on
                // first read.
                showObvetorWmsLayersButtons = xmlElement.Element("showObvetorWmsLayersButtons").Value;
				
            }
		}
	}
}
