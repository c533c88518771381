/*
 * The Oracle variant of the DDDSO template DAO. It adds the common entity parameters and then the
 * template's name, and it sends the template text as a CLOB.
 */
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.DDDSO;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Abstract;

using System;

using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;

namespace Obvetor.ObraTix.DAOOracle.Implementation.DDDSO 
{
	public class DDDSOTemplateOracleDAOImpl : DDDSOTemplateDAOImpl 
	{
		public override object Clone() 
		{
			DDDSOTemplateOracleDAOImpl lDao = new DDDSOTemplateOracleDAOImpl();
			this.CloneDAO<DDDSOTemplate>(lDao);		
			return lDao;
		}

		protected override void AddProcedureParams(DDDSOTemplate o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);

			DBAccess.AddParameter("p_tpl_name", o.TemplateName, DbType.String, cmd);
			// The text is passed as a CLOB through a provider-specific OracleParameter, because
			// DbType has no CLOB member.
			OracleParameter parTemplateText = new OracleParameter("p_tpl_text", OracleDbType.Clob, o.TemplateText, ParameterDirection.Input);
			cmd.Parameters.Add(parTemplateText);
		}


	}
}
