namespace Obvetor.MapaSTv3.Core.Data
{
	/// <summary>
	/// Represent DB provider kind.
	/// </summary>
	public enum DbProviderKind
	{
		/// <summary>
		/// The members have no explicit values, so they number from 0 in the order written.
		/// </summary>
		MSSQL,
		Oracle,
		Firebird
	}
}
