/*
 * Maps DIDTpl rows to and from the database. Beyond the shared entity columns, these rows hold
 * only a template name and report data. Read fills the entity from a reader, and
 * AddProcedureParams writes the same two fields for procedures named with the SWD_SUM_DID_TPL
 * prefix.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Facade.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
  public class DIDTplDAOImpl : AbstractDAO< DIDTpl > ,IDIDTplDAO
  {
    public override bool Read(DIDTpl o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // Returns false without touching the entity when initialRead is true and the reader has no
      // further row.
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.TplName = DBAccess.GetColumnValue<string>(rdr, "tpl_name"+columnSuffix);
        o.ReportData = DBAccess.GetColumnValue<string>(rdr, "report_data"+columnSuffix);

        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      DIDTplDAOImpl o = new DIDTplDAOImpl() ;
      base.CloneDAO<DIDTpl>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_SUM_DID_TPL" ;
    }

    protected override void AddProcedureParams(DIDTpl o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_tpl_name", o.TplName, DbType.String, cmd);
      DBAccess.AddParameter("p_report_data", o.ReportData, DbType.String, cmd);
    }
  }
}
