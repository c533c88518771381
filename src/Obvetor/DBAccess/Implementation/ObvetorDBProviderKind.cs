namespace Obvetor.DBAccess.Implementation
{
    /// <summary>
    /// Rodzaj dostepnego silnika
    /// </summary>
	public enum ObvetorDBProviderKind
	{
		/// <summary>
		/// Firebird and Firebird25 are separate values, so code can branch on the Firebird server
		/// generation.
		/// </summary>
		Firebird, Firebird25, MSSQL, Oracle,

		/// <summary>
		/// A factory provider's kind before its database access exists.
		/// </summary>
		Unknown
	}
}
