/*
 * Overrides six factory methods of DAOFactoryFirebirdImpl. As a result, the DAOs for users,
 * dictionaries, organization units, AVLU requests, BSIS elements and BSIS persons come from the
 * DAOFirebird25 implementation classes. The database access object, and every factory method not
 * overridden here, stay with the base factory. Each method builds a fresh DAO on every call, runs
 * it through the inherited SetUpDAO and returns it typed as its facade interface.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAOFirebird.Factory;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.DAO.Facade.BSIS;

namespace Obvetor.ObraTix.DAOFirebird25.Factory {
    #region DAOFactoryFirebird25Impl

    public class DAOFactoryFirebird25Impl : DAOFactoryFirebirdImpl {

        #region DAOFactoryFirebird25Impl Constructors

            /// <summary>
            /// The IGenericDBAccess is passed straight to the base constructor, and this class
            /// keeps no state of its own.
            /// </summary>
            public DAOFactoryFirebird25Impl(IGenericDBAccess dbaAccess) : base(dbaAccess) {}

	    #endregion

        #region DAO Factory methods

            /// <summary>
            /// Returns a new instance on every call, so callers never share a DAO object through
            /// this method.
            /// </summary>
            public override IUserDAO GetUserDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.Users.UserDAOFirebird25Impl dao =
                        new Obvetor.ObraTix.DAOFirebird25.Implementation.Users.UserDAOFirebird25Impl();

                // Setup runs before the return, so no caller receives a DAO that skipped SetUpDAO.
                // Every method below repeats the same create, set up, return order.
                SetUpDAO(dao);

                return dao;
            }

            public override IADMDictionaryDAO GetADMDictionaryDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.Dictionaries.ADMDictionaryDAOFirebird25Impl dao =
                        new Obvetor.ObraTix.DAOFirebird25.Implementation.Dictionaries.ADMDictionaryDAOFirebird25Impl();

                SetUpDAO(dao);

                return dao;
            }

            /// <summary>
            /// The concrete type is named with its full namespace because only the BSIS
            /// implementations have a using directive in this file.
            /// </summary>
            public override IOrganizationUnitDAO GetOrganizationUnitDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.OU.OrganizationUnitDAOFirebird25Impl dao =
                        new Obvetor.ObraTix.DAOFirebird25.Implementation.OU.OrganizationUnitDAOFirebird25Impl();

                SetUpDAO(dao);

                return dao;
            }

            public override IAVLURequestDAO GetAVLURequestDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.Devices.AVLURequestDAOFirebird25Impl dao =
                        new Obvetor.ObraTix.DAOFirebird25.Implementation.Devices.AVLURequestDAOFirebird25Impl();

                SetUpDAO(dao);

                return dao;
            }
            
            public override IBSISElementDAO GetBSISElementDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS.BSISElementDAOFirebird25Impl dao =
                new Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS.BSISElementDAOFirebird25Impl();

                SetUpDAO(dao);

                return dao;
            }
            
            public override IBSISPersonDAO GetBSISPersonDAO() {
                Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS.BSISPersonDAOFirebird25Impl dao =
                new Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS.BSISPersonDAOFirebird25Impl();

                SetUpDAO(dao);

                return dao;
            }
        #endregion
    }

    #endregion

}
