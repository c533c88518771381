using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Represents the state of Incidents vehicles for inquiring about Incidents.
	/// </summary>
	public enum IncVehiclesState
	{
		/// <summary>
		/// Incidents with no vehicles in action.
		/// </summary>
		[EnumItem("Bez pojazdów w akcji")]
		NoVehiclesInAction = 1,

		/// <summary>
		/// Incidents with vehicles in action.
		/// </summary>
		[EnumItem("Z pojazdami w akcji")]
		WithVehiclesInAction = 2,

		/// <summary>
		/// Incidents with or without vehicles in action.
		/// </summary>
		[EnumItem("Obie opcje")]
		Both = 3,
	}
}
