/*
 * Supplies Firebird versions of the ADM dictionary DAO and the organization unit DAO by overriding
 * two base factory getters. Each getter creates a fresh DAO and passes it to the inherited
 * SetUpDAO, typed by its entity, before returning it. The constructor only hands the database
 * access object to the base factory.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.DAOFirebird.Implementation.Dictionaries;
using Obvetor.ObraTix.DAOFirebird.Implementation.OU;
namespace Obvetor.ObraTix.DAOFirebird.Factory
{
	public class DAOFactoryFirebirdImpl : DAOFactoryImpl
	{
		public DAOFactoryFirebirdImpl(IGenericDBAccess dbaAccess) : base(dbaAccess)
		{
		}
		public override IADMDictionaryDAO GetADMDictionaryDAO()
		{
			// A new DAO is created on every call, so two callers never receive the same instance
			// from this getter.
			ADMDictionaryDAOFirebirdImpl dao = new ADMDictionaryDAOFirebirdImpl();
			SetUpDAO<Model.Entities.Dictionaries.ADM>(dao);
			return dao;
		}
		public override IOrganizationUnitDAO GetOrganizationUnitDAO()
		{
			OrganizationUnitDAOFirebirdImpl dao = new OrganizationUnitDAOFirebirdImpl();
			SetUpDAO<Model.Entities.OU.OrganizationUnit>(dao);
			return dao;
		}
	}
}
