namespace Obvetor.MapaSTv3.Core.Data
{
	/// <summary>
	/// Represents null ID value in database that are not to be assigned to any item.
	/// </summary>
	public static class DbNullId
	{
		/// <summary>
		/// Value of a database null ID
		/// </summary>
		public const long Value = -1;
	}
}
