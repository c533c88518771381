namespace Obvetor.MapaSTv3.Core.Helpers
{
	/// <summary>
	/// A database id packs two keys: (id * 1000000) + id_prod. These helpers take it apart.
	/// </summary>
	public static class IdHelper
	{
		private const long ProdFactor = 1000000;

		public static long GetIdRoot(long id)
		{
			return id / ProdFactor;
		}

		public static long GetIdProd(long id)
		{
			return id % ProdFactor;
		}

		public static void SplitId(long id, out long idRoot, out long idProd)
		{
			idRoot = GetIdRoot(id);
			idProd = GetIdProd(id);
		}
	}
}
