using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of SIS's for inquiring about SIS's.
	/// </summary>
	public enum SisActionState
	{
		/// <summary>
		/// Not moving SIS's.
		/// </summary>
		[EnumItem("W bazie")]
		InBase = 1,

		/// <summary>
		/// Moving SIS's.
		/// </summary>
		[EnumItem("W akcji")]
		InAction = 2,

		/// <summary>
		/// Both, moving and not moving SIS's.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
