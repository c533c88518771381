namespace Obvetor.MapaSTv3.Core.Features.Common
{
	/// <summary>
	/// Specifies the kind of date and time range.
	/// </summary>
	public enum DateTimeRangeKind
	{
		/// <summary>
		/// DateTime range related to current service.
		/// </summary>
		CurrentService = 1,

		/// <summary>
		/// DateTime range set manually.
		/// </summary>
		Manual = 2,
	}
}
