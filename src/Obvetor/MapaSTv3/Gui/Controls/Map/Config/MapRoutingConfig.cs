using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config {
	/// <summary>
	/// Konfiguracja wyznaczania tras.
	/// </summary>
	public class MapRoutingConfig : MapConfigSection {
		/// <summary>
		/// Rodzaj pogrupowania przy zapisie tras do warstw.
		/// </summary>
		private RouteKind routeKind = RouteKind.Shortest;

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tras.
		/// </summary>
		private Guid lineStyleId = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Simple5Blue100.Id;

		/// <summary>
		/// Flaga określająca, czy używać izochrony PSP.
		/// </summary>
		private bool pspIsochrone = true;

		/// <summary>
		/// Identyfikator stylu używanego do rysowania danych wyjściowych z PSP.
		/// </summary>
		private Guid areaStyleId = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Simple2Red100.Id;

		/// <summary>
		/// Inicjalizuje instancję klasy <see cref="MapRoutingConfig" />.
		/// </summary>
		/// <param name="sectionName">Nazwa sekcji.</param>
		public MapRoutingConfig(string sectionName)
			: base(sectionName) {
		}

		/// <summary>
		/// Rodzaj pogrupowania przy zapisie tras do warstw.
		/// </summary>
		public RouteKind RouteKind {
			get {
				return routeKind;
			}
			set {
				if(routeKind != value) {
					routeKind = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Flaga określająca, czy używać izochrony PSP.
		/// </summary>
		public bool PspIsochrone {
			get {
				return pspIsochrone;
			}
			set {
				if(pspIsochrone != value) {
					pspIsochrone = value;
					OnConfigSectionChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Identyfikator stylu używanego do rysowania tras.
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
		/// Identyfikator stylu używanego do rysowania danych wyjściowych z PSP.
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
		/// Zapisuje zawartość sekcji do elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element w którym ma być zapisana konfiguracja.</param>
		protected override void WriteXmlCore(XElement xmlElement) {
			// routeKind is written with ToString(true) and read back with ToEnum<RouteKind>, so
			// the two must stay paired.
			xmlElement.Add(new XElement("routeKind", routeKind.ToString(true)));
			xmlElement.Add(new XElement("lineStyleId", lineStyleId));
			xmlElement.Add(new XElement("pspIsochrone", pspIsochrone.ToString(true)));
			// areaStyleId is written last, but it is read conditionally, so files saved without it
			// still load.
			xmlElement.Add(new XElement("areaStyleId", areaStyleId));
		}

		/// <summary>
		/// Wczytuje zawartość sekcji z elementu XML.
		/// </summary>
		/// <param name="xmlElement">Element z którego ma być odczytana konfiguracja.</param>
		protected override void ReadXmlCore(XElement xmlElement) {
			// routeKind and lineStyleId are required. A missing element throws
			// NullReferenceException, and a malformed id throws FormatException.
			routeKind = xmlElement.Element("routeKind").Value.ToEnum<RouteKind>();
			lineStyleId = new Guid(xmlElement.Element("lineStyleId").Value);

			//Właściwość <pspIsochrone> jest nowa.
			if(xmlElement.Element("pspIsochrone") != null) {
				// Files without this element keep the default, true.
				pspIsochrone = xmlElement.Element("pspIsochrone").Value.ToBool();
			}

			//Właściwość <areaStyleId> jest nowa.
			if(xmlElement.Element("areaStyleId") != null) {
				// Files without this element keep the default area style, Simple2Red100.
				areaStyleId = new Guid(xmlElement.Element("areaStyleId").Value);
			}
		}
	}
}
