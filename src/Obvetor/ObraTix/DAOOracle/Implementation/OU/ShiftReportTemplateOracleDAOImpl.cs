/*
 * Oracle variant of the shift-report template DAO: it keeps the base behaviour and binds a
 * template as the entity parameters, its name as a string and its text as a CLOB. Clone returns
 * this Oracle type, so copies keep that binding.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAOOracle.Implementation.OU
{
    public class ShiftReportTemplateOracleDAOImpl: ShiftReportTemplateDAOImpl
    {
        #region Implementacja metod IAbstractDAO
        /// <summary>
        /// Włączenie interfejsu ICloneable w metodzie obsługi bazy danych
        /// Obiekt posiada dane statyczne i nie podpadają pod klonowanie
        /// </summary>
        public override object Clone()
        {
            // Building this subclass keeps the override below on the copy before CloneDAO receives
            // it.
            ShiftReportTemplateOracleDAOImpl dao = new ShiftReportTemplateOracleDAOImpl();
            CloneDAO(dao);
            return dao;
        }
        #endregion //Implementacja metod IAbstractDAO

        protected override void AddProcedureParams(ShiftReportTemplate o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_tpl_name", o.TplName, DbType.String, cmd);
            // The template text is bound as OracleDbType.Clob because DbType has no CLOB member;
            // it is added last, after the name.
            Oracle.DataAccess.Client.OracleParameter p = new Oracle.DataAccess.Client.OracleParameter("p_tpl_text", Oracle.DataAccess.Client.OracleDbType.Clob,
                o.TplText, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
        }
    }
}
