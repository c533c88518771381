using Obvetor.ObraTix.Extensions;
using Obvetor.MapaSTv3.Gui.Frames.About;
using Obvetor.MapaSTv3.Gui.Frames.Analysis;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Data;
using Obvetor.MapaSTv3.Gui.Frames.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Extent;
using Obvetor.MapaSTv3.Gui.Frames.Geocoding;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Frames.MapProject;
using Obvetor.MapaSTv3.Gui.Frames.Printing;
using Obvetor.MapaSTv3.Gui.Frames.Search;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Web;
using Obvetor.MapaSTv3.Gui.Frames.WMS;

using Obvetor.ObraTix.GUIFramework;

namespace Obvetor.MapaSTv3.Gui.Forms
{
	/// <summary>
	/// Formatki mapowe uzywane w GALNENIA.
	/// </summary>
	public class GalneniaGeoFormType : ObvetorFormType
	{
		/// <summary>
		/// The about window; like most entries here, it has multiplicity 1.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<AppAboutFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("O programie")]
		public const int MapAboutForm = 51;

		/// <summary>
		/// CoordsForm and TelephoneCoordsForm host separate frames under separate ids, 57 and 59,
		/// even though they sit together.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<CoordsFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Wsp\u00f3\u0142rz\u0119dne")]
		public const int CoordsForm = 57;

		[FormType(typeof(GalneniaGeoForm<TelephoneCoordsFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Wsp\u00f3\u0142rz\u0119dne dzwoni\u0105cego")]
		public const int TelephoneCoordsForm = 59;

		/// <summary>
		/// In the map-extent pair, the editor takes 42 and the manager takes the adjacent 43.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<ExtentEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja obszaru mapy")]
		public const int ExtentEditForm = 42;
		[FormType(typeof(GalneniaGeoForm<ExtentManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer obszar\u00f3w mapy")]
		public const int ExtentManagerForm = 43;

		/// <summary>
		/// Page setup and print setup use the adjacent ids 38 and 39.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<PageSetupFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Ustawienia strony")]
		public const int PageSetupForm = 38;
		[FormType(typeof(GalneniaGeoForm<PrintSetupFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Ustawienia wydruku")]
		public const int PrintSetupForm = 39;

		/// <summary>
		/// The pen, brush and font editors take the consecutive ids 31 to 33, just after the style
		/// editors' 27 to 30.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<GeoPenEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja linii")]
		public const int GeoPenEditForm = 31;
		[FormType(typeof(GalneniaGeoForm<GeoBrushEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja wype\u0142nienia")]
		public const int GeoBrushEditForm = 32;
		[FormType(typeof(GalneniaGeoForm<GeoFontEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja czcionki")]
		public const int GeoFontEditForm = 33;

		/// <summary>
		/// The point, line and area style editors are the only entries with multiplicity 2, while
		/// the text style editor at 30 has 1.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<PointStyleEditFrame>))]
		[FormMultiplicity(2)]
		[FormDescription("Edycja stylu punktu")]
		public const int PointStyleEditForm = 27;
		[FormType(typeof(GalneniaGeoForm<LineStyleEditFrame>))]
		[FormMultiplicity(2)]
		[FormDescription("Edycja stylu linii")]
		public const int LineStyleEditForm = 28;
		[FormType(typeof(GalneniaGeoForm<AreaStyleEditFrame>))]
		[FormMultiplicity(2)]
		[FormDescription("Edycja stylu obszaru")]
		public const int AreaStyleEditForm = 29;
		[FormType(typeof(GalneniaGeoForm<TextStyleEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja stylu tekstu")]
		public const int TextStyleEditForm = 30;
		/// <summary>
		/// The text style column editor sits apart from the other style editors at id 54.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<TextStyleColumnsEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja kolumn stylu tekstu")]
		public const int TextStyleColumnsEditForm = 54;

		/// <summary>
		/// Among the specialised point-style editors, ids 12, 13 and 14 run together, while
		/// CellPointStyleEditForm takes 47.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<ValueStyleEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja stylu 'Warto\u015b\u0107'")]
		public const int ValueStyleEditForm = 12;
		[FormType(typeof(GalneniaGeoForm<CellPointStyleEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja stylu 'Grupa'")]
		public const int CellPointStyleEditForm = 47;
		[FormType(typeof(GalneniaGeoForm<DirectionPointStyleEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja stylu 'Kierunek'")]
		public const int DirectionPointStyleEditForm = 13;
		[FormType(typeof(GalneniaGeoForm<DrivePointStyleEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja stylu 'Ruch'")]
		public const int DrivePointStyleEditForm = 14;

		/// <summary>
		/// The styles manager takes 34, right after the pen, brush and font editors.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<StylesManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer styl\u00f3w")]
		public const int StylesManagerForm = 34;

		[FormType(typeof(GalneniaGeoForm<FeaturesSearchFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Wyszukiwanie obiekt\u00f3w")]
		public const int FeaturesSearchForm = 8;

		/// <summary>
		/// This is one of only two entries with multiplicity 0; the other, GalneniaGeocodingForm,
		/// hosts a different frame but has the same description.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<GeocodingFrame>))]
		[FormMultiplicity(0)]
		[FormDescription("Wyszukiwanie adres\u00f3w")]
		public const int GeocodingForm = 9;

		/// <summary>
		/// The analysis windows take the consecutive ids 15 to 17.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<DimensionsAnalysisFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Analiza wymiar\u00f3w")]
		public const int DimensionsAnalysisForm = 15;
		[FormType(typeof(GalneniaGeoForm<RelativeAnalysisFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Analiza warto\u015bci wzgl\u0119dnych")]
		public const int RelativeAnalysisForm = 16;
		[FormType(typeof(GalneniaGeoForm<StatisticalAnalysisFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Analiza statystyczna")]
		public const int StatisticalAnalysisForm = 17;

		[FormType(typeof(GalneniaGeoForm<FeatureLayerColumnValuesFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Lista obiekt\u00f3w warstwy")]
		public const int FeatureLayerColumnValuesForm = 41;
		/// <summary>
		/// This entry shares its description with FeatureLayerColumnValuesForm, so only the id and
		/// the frame type tell the two apart.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<FeatureLayerColumnValuesFrameN>))]
		[FormMultiplicity(1)]
		[FormDescription("Lista obiekt\u00f3w warstwy")]
		public const int FeatureLayerColumnValuesFormN = 44;
		[FormType(typeof(GalneniaGeoForm<FeatureSourceColumnMappingFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mapowanie kolumn warstwy")]
		public const int FeatureSourceColumnMappingForm = 45;
		[FormType(typeof(GalneniaGeoForm<RasterLayerPreviewFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Podgl\u0105d warstwy rastrowej")]
		public const int RasterLayerPreviewForm = 58;
		/// <summary>
		/// LayerSelectionForm holds the lowest id in this class.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<LayerSelectionFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Wyb\u00f3r warstwy")]
		public const int LayerSelectionForm = 1;
		[FormType(typeof(GalneniaGeoForm<LayerProcessReportFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Raport przetwarzania warstw")]
		public const int LayerProcessReportForm = 52;
		/// <summary>
		/// Of the layer template pair, the manager takes 55 and the editor 56, the reverse of the
		/// order in which they are declared.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<LayerTemplateEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja szablonu warstwy")]
		public const int LayerTemplateEditForm = 56;
		[FormType(typeof(GalneniaGeoForm<LayerTemplatesManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer szablon\u00f3w warstw")]
		public const int LayerTemplatesManagerForm = 55;

		/// <summary>
		/// The project editor and manager use the adjacent ids 35 and 36.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<MapProjectEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja opisu projektu")]
		public const int MapProjectEditForm = 35;
		[FormType(typeof(GalneniaGeoForm<MapProjectsManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer projekt\u00f3w")]
		public const int MapProjectsManagerForm = 36;

		/// <summary>
		/// UrlEditForm hosts WmsUrlEditFrame, while its manager hosts UrlManagerFrame, and their
		/// ids, 49 and 22, are far apart.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<WmsUrlEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja adresu URL")]
		public const int UrlEditForm = 49;
		[FormType(typeof(GalneniaGeoForm<UrlManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer adres\u00f3w URL")]
		public const int UrlManagerForm = 22;

		/// <summary>
		/// In the SQL layer and database connection windows, each manager's id is one below its
		/// editor's (20 and 21, 24 and 25), while layer selection takes 2.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<DbLayerSelectionFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Wyb\u00f3r warstwy SQL")]
		public const int DbLayerSelectionForm = 2;
		[FormType(typeof(GalneniaGeoForm<DbConnectionEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja po\u0142\u0105czenia bazodanowego")]
		public const int DbConnectionEditForm = 21;
		[FormType(typeof(GalneniaGeoForm<DbConnectionManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer po\u0142\u0105cze\u0144 bazodanowych")]
		public const int DbConnectionManagerForm = 20;
		[FormType(typeof(GalneniaGeoForm<DbLayerEditFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Edycja warstwy SQL")]
		public const int DbLayerEditForm = 25;
		[FormType(typeof(GalneniaGeoForm<DbLayerManagerFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Mened\u017cer warstw SQL")]
		public const int DbLayerManagerForm = 24;

		/// <summary>
		/// The settings browser takes id 3, next to the two layer selection windows.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<SettingsBrowserFrame>))]
		[FormMultiplicity(1)]
		[FormDescription("Ustawienia")]
		public const int SettingsBrowserForm = 3;

		/// <summary>
		/// This is the highest id in this class; it shares multiplicity 0 and its description with
		/// GeocodingForm but hosts GalneniaGeocodingFrame, so the two stay distinct form types.
		/// </summary>
		[FormType(typeof(GalneniaGeoForm<GalneniaGeocodingFrame>))]
		[FormMultiplicity(0)]
		[FormDescription("Wyszukiwanie adres\u00f3w")]
		public const int GalneniaGeocodingForm = 60;
	}
}
