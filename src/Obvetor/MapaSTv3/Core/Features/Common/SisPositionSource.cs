using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the source of SIS positions for inquiring about SIS's.
	/// </summary>
	public enum SisPositionSource
	{
		/// <summary>
		/// The position is retrieved from GPS.
		/// </summary>
		[EnumItem("GPS")]
		GPS = 1,

		/// <summary>
		/// The position is retrieved from Vehicle's Location System (GPS/GLONASS).
		/// </summary>
		[EnumItem("Jednostka")]
		OU = 2,

		/// <summary>
		/// Both, retrieved from GPS or Vehicle's Location System (GPS/GLONASS).
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3
	}
}
