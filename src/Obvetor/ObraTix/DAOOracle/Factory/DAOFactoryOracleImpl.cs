/*
 * Builds the Oracle versions of the data access objects. Each Get method creates a new Oracle
 * implementation of the requested DAO interface, runs it through SetUpDAO and returns it, so every
 * call yields a separate instance and nothing is cached. SetUpDAO runs the base factory's setup
 * first and then sets the DAO's SQL parameter prefix to a colon, which is how Oracle marks bind
 * variables. The IGenericDBAccess given to the constructor is passed on to the base factory.
 */
using Obvetor.DBAccess.Facade;

using Obvetor.ObraTix.DAO.Abstract;




namespace Obvetor.ObraTix.DAOOracle.Factory
{
	public class DAOFactoryOracleImpl : DAO.Factory.DAOFactoryImpl
	{
		//oracle implementation
		public DAOFactoryOracleImpl(IGenericDBAccess dbaAccess): base(dbaAccess)
		{
			
		}

		/// <summary>
		/// Every Get method below follows the same three steps: construct the Oracle class,
		/// configure it through SetUpDAO, and return it typed as the interface that does not depend
		/// on the provider.
		/// </summary>
		public override DAO.Facade.Msg.IMsgMessageDAO GetMsgMessageDAO()
		{
			// A new object is built on each call, so two callers of this method never receive the
			// same DAO instance.
			DAOOracle.Implementation.Msg.MsgMessageDAOOracleImpl dao = new DAOOracle.Implementation.Msg.MsgMessageDAOOracleImpl();
			// If this call were left out, the DAO would be returned without the base setup and
			// without the colon parameter prefix this factory applies.
			SetUpDAO(dao);
			return dao;
		}

		public override DAO.Facade.Msg.IMsgTemplateDAO GetMsgTemplateDAO()
		{
			DAOOracle.Implementation.Msg.MsgTemplateDAOOracleImpl dao = new DAOOracle.Implementation.Msg.MsgTemplateDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override DAO.Facade.Multimedia.IMultimediaDAO GetMultimediaDAO()
		{
			DAOOracle.Implementation.Multimedia.MultimediaDAOOracleImpl dao = new DAOOracle.Implementation.Multimedia.MultimediaDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override DAO.Facade.EWID.IMeldunekOpisDAO GetMeldunekOpisDAO()
		{
			DAOOracle.Implementation.EWID.MeldunekOpisDAOOracleImpl dao = new DAOOracle.Implementation.EWID.MeldunekOpisDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override DAO.Facade.EWID.IReportLogDAO GetReportLogDAO()
		{
			DAOOracle.Implementation.EWID.ReportLogDAOOracleImpl dao = new DAOOracle.Implementation.EWID.ReportLogDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override DAO.Facade.OU.IShiftReportDAO GetShiftReportDAO()
		{
			DAOOracle.Implementation.OU.ShiftReportOracleDAOImpl dao = new DAOOracle.Implementation.OU.ShiftReportOracleDAOImpl();
			SetUpDAO(dao);
			return dao;
		}
		

		public override Obvetor.ObraTix.DAO.Facade.EWID.IDIDDAO GetDIDDAO()
		{
			DAOOracle.Implementation.EWID.DIDDAOOracleImpl dao = new DAOOracle.Implementation.EWID.DIDDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.EWID.IDIDTplDAO GetDIDTplDAO()
		{
			DAOOracle.Implementation.EWID.DIDTplDAOOracleImpl dao = new DAOOracle.Implementation.EWID.DIDTplDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}
	
		public override Obvetor.ObraTix.DAO.Facade.Main.IAgendaDAO GetAgendaDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.Main.AgendaDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.Main.AgendaDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.DDDSO.IDDDSOLabelDAO GetDDDSOLabelDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOLabelDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOLabelDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.DDDSO.IDDDSOElementDAO GetDDDSOElementDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOElementDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOElementDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.OU.IShiftReportTemplateDAO GetShiftReportTemplateDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.OU.ShiftReportTemplateOracleDAOImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.OU.ShiftReportTemplateOracleDAOImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.DDDSO.IDDDSOTemplateDAO GetDDDSOTemplateDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOTemplateOracleDAOImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.DDDSO.DDDSOTemplateOracleDAOImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.Dictionaries.IADMDictionaryDAO GetADMDictionaryDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.Dictionaries.ADMDictionaryDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.Dictionaries.ADMDictionaryDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.OU.IOrganizationUnitDAO GetOrganizationUnitDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.OU.OrganizationUnitDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.OU.OrganizationUnitDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.Devices.IDeviceConfigDAO GetDeviceConfigDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.Devices.DeviceConfigDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.Devices.DeviceConfigDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.Devices.IAVLURequestDAO GetAVLURequestDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.Devices.AVLURequestDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.Devices.AVLURequestDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.Devices.IDeviceMessageDAO GetDeviceMessageDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.Devices.DeviceMessageDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.Devices.DeviceMessageDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		public override Obvetor.ObraTix.DAO.Facade.TAPI.ITapiLogEventDAO GetTapiLogEventDAO()
		{
			Obvetor.ObraTix.DAOOracle.Implementation.TAPI.TapiLogEventDAOOracleImpl dao = new Obvetor.ObraTix.DAOOracle.Implementation.TAPI.TapiLogEventDAOOracleImpl();
			SetUpDAO(dao);
			return dao;
		}

		/// <summary>
		/// Generic over the entity type, so this one method configures every DAO built here,
		/// whatever entity that DAO manages.
		/// </summary>
		protected override void SetUpDAO<EntityType>(AbstractDAO<EntityType> dao) 
		{
			// The base setup runs first and the prefix is assigned afterwards, so the colon
			// replaces any prefix the base setup may have set. Swapping these two lines would let
			// a base value win.
			base.SetUpDAO<EntityType>(dao);
			// Oracle bind variables are written with a leading colon, as in :p_shift_id.
			dao.SqlParamPrefix = ':';
		}
	}
}
