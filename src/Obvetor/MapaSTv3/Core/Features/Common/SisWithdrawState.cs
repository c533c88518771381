using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of SIS's for inquiring about SIS's.
	/// </summary>
	public enum SisWithdrawState
	{
		/// <summary>
		/// Serviceable SIS's.
		/// </summary>
		[EnumItem("Sprawny")]
		Operational = 1,

		/// <summary>
		/// Withdrawn SIS's.
		/// </summary>
		[EnumItem("Wycofany")]
		Withdrawn = 2,

		/// <summary>
		/// Both, serviceable and withdrawn SIS's.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
