/*
 * Lists refresh intervals whose values are milliseconds, while each caption shows seconds; for
 * example S60 is 60 * 1000 = 60000.
 */
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents reload interval.
	/// </summary>
	public enum ReloadInterval
	{
		/// <summary>
		/// Zero is the type's default, so an unset interval is None.
		/// </summary>
		[EnumItem("WYŁ.")]
		None = 0,

		[EnumItem("10 s")]
		S10 = 10 * 1000,

		[EnumItem("30 s")]
		S30 = 30 * 1000,

		[EnumItem("60 s (1 min)")]
		S60 = 60 * 1000,

		[EnumItem("120 s (2 min)")]
		S120 = 120 * 1000,

		[EnumItem("180 s (3 min)")]
		S180 = 180 * 1000,

		[EnumItem("240 s (4 min)")]
		S240 = 240 * 1000,

		[EnumItem("300 s (5 min)")]
		S300 = 300 * 1000,

		[EnumItem("360 s (6 min)")]
		S360 = 360 * 1000,

		[EnumItem("420 s (7 min)")]
		S420 = 420 * 1000,

		[EnumItem("480 s (8 min)")]
		S480 = 480 * 1000,

		[EnumItem("540 s (9 min)")]
		S540 = 540 * 1000,

		[EnumItem("600 s (10 min)")]
		S600 = 600 * 1000,
	}
}
