/*
 * Declares four user authentication types as short codes 0 through 3.
 */
namespace Obvetor.ObraTix.Model.Entities.Users
{
    public enum UserAuthType : short
    {
        SWDUser = 0,
        SWDService=1,
        APIUser=2,
        APIClient=3
    }
}
