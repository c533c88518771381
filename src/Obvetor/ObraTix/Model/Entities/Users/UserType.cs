/*
 * Declares two int-backed user types; BSIS is 0 and therefore the default.
 */
namespace Obvetor.ObraTix.Model.Entities.Users
{
    public enum UserType
    {
        BSIS= 0,
        Integration = 1
    }
}
