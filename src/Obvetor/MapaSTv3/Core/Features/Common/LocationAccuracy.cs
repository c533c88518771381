/*
 * Lists location accuracy levels as fixed numbers from 0 to 12, each with an EnumItem caption, so
 * stored numbers keep mapping to the same member.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents location accuracy kinds.
	/// </summary>
	public enum LocationAccuracy
	{
		/// <summary>
		/// Zero is the type's default, so an unset value reads as Unknown.
		/// </summary>
		[EnumItem("Nieznana")]
		Unknown = 0,

		[EnumItem("Kraj")]
		Country = 1,

		[EnumItem("Województwo")]
		Voivodeship = 2,

		[EnumItem("Powiat")]
		District = 3,

		[EnumItem("Gmina")]
		Municipality = 4,

		[EnumItem("Miejscowość")]
		Locality = 5,

		[EnumItem("Ulica")]
		Street = 6,

		[EnumItem("Najbliższy punkt adresowy")]
		NearestAddressPoint = 7,

		[EnumItem("Punkt adresowy z OSM")]
		AddressPointOSM = 8,

		[EnumItem("Punkt adresowy z EMUiA")]
		AddressPointEMUiA = 9,

		[EnumItem("Wpisane ręcznie")]
		Manual = 10,

		[EnumItem("Ustawione przez urządzenie (terminal)")]
		Terminal = 11,

		[EnumItem("Punkt adresowy z SI WCPR")]
		AddressPointSIWCPR = 12,

	}
}
