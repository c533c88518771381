/*
 * Base data service that holds an IDbClient and checks whether a table exists.
 */
namespace Obvetor.MapaSTv3.Data.Services
{
    public interface IBasicService
    {
        IDbClient DbClient { get; set; }
        bool IsTableExist(string tableName);
    }
}
