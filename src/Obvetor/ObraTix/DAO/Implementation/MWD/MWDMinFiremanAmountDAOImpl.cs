/*
 * Maps rows holding an ou_id and two integer counts, no_normative and no_state, to
 * MWDMinFiremanAmount entities and back. The entity has no linked objects, so Read only copies
 * scalar columns, and AddProcedureParams writes the same three values after the common entity
 * fields.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.DAO.Implementation.MWD
{
	public class MWDMinFiremanAmountDAOImpl : AbstractDAO<MWDMinFiremanAmount>, IMWDMinFiremanAmountDAO
	{
	#region  public methods

		/// <summary>
		/// With initialRead true, the reader is advanced first and false is returned when there is
		/// no row; otherwise the current row is read, with columnSuffix appended to each column
		/// name.
		/// </summary>
		public override bool Read(MWDMinFiremanAmount o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// Load first record in case of single entity is to be read
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.OuId = DBAccess.GetColumnValue<long>(rdr,"ou_id"+columnSuffix);
				o.NoNormative = DBAccess.GetColumnValue<int>(rdr,"no_normative"+columnSuffix);
				o.NoState = DBAccess.GetColumnValue<int>(rdr,"no_state"+columnSuffix);
				return true;
			}
			return false;
		}

		public override Object Clone() 
		{
			MWDMinFiremanAmountDAOImpl ret = new MWDMinFiremanAmountDAOImpl();
			CloneDAO(ret);		
			return ret;
		}
	#endregion

	#region  Protected methods

		protected override string GetIOUProcedurePrefix()
		{
			// The prefix returned to the base class differs from the entity's name, so its
			// procedures are found under SWD_BSIS_CREW_STATS.
			return "SWD_BSIS_CREW_STATS";
		}

		protected override void AddProcedureParams(MWDMinFiremanAmount o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_ou_id",o.OuId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_no_normative",o.NoNormative, DbType.Int32, cmd);
			DBAccess.AddParameter("p_no_state",o.NoState, DbType.Int32, cmd);
		}

	#endregion
	}
}
