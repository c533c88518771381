using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of Planned Incidents for inquiring about Incidents.
	/// </summary>
	public enum IncPlannedState
	{
		/// <summary>
		/// Ongoing Incidents.
		/// </summary>
		[EnumItem("Trwające")]
		Ongoing = 1,

		/// <summary>
		/// Planned Incidents.
		/// </summary>
		[EnumItem("Planowane")]
		Planned = 2,

		/// <summary>
		/// Ongoing and Planned Incidents.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
