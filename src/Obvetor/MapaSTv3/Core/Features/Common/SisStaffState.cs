using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of SIS's staff for inquiring about SIS's.
	/// </summary>
	public enum SisStaffState
	{
		/// <summary>
		/// SIS's staffed by one or more people.
		/// </summary>
		[EnumItem("Obsadzony")]
		Staffed = 1,

		/// <summary>
		/// SIS's not staffed.
		/// </summary>
		[EnumItem("Nieobsadzony")]
		NotStaffed = 2,

		/// <summary>
		/// Both, staffed and not staffed SIS's.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
