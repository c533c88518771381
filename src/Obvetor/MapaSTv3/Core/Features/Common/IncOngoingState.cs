using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of Incidents for inquiring about Incidents.
	/// </summary>
	public enum IncOngoingState
	{
		/// <summary>
		/// Ongoing Incidents.
		/// </summary>
		[EnumItem("Prowadzone (autom. odświeżanie)")]
		Ongoing = 1,

		/// <summary>
		/// Finished Incidents.
		/// </summary>
		[EnumItem("Zakończone")]
		Finished = 2,

		/// <summary>
		/// Ongoing and Finished Incidents.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
