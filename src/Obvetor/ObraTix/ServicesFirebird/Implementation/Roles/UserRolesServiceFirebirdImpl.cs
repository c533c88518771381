using Obvetor.ObraTix.Services.Implementation;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation.Roles
{
    /// <summary>
    /// Role service on Firebird: the shared service; the database version (Firebird 2.5) reads the
    /// user's rights from its own tables.
    /// </summary>
    public class UserRolesServiceFirebirdImpl : UserRolesServiceImpl
    {
        public override object Clone()
        {
            UserRolesServiceFirebirdImpl clone = new UserRolesServiceFirebirdImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
