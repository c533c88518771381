/*
 * Apart from its base state, this entity holds only a name. The setter reports changes through
 * SetChanged, and the clone copies the name after CloneEntity.
 */
namespace Obvetor.ObraTix.Model.Entities.Users
{
    /// <summary>
    /// Integration account that a user may stand for (SWD_AUTH_INTEGRATION_USERS).
    /// </summary>
    public class IntegrationUser : Abstract.StandardPersistentEntity
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { SetChanged(name, value); name = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_AUTH_INTEGRATION_USERS";
        }

        protected override object InternalClone(bool readOnly)
        {
            IntegrationUser ent = new IntegrationUser();
            CloneEntity(ent, readOnly);
            ent.name = name;
            return ent;
        }
    }
}
