/*
 * Maps DID rows between a data reader and the entity, and supplies the stored-procedure prefix and
 * parameters used to write it back. Read fills the shared entity columns through
 * ReadEntityFromReader and then the report fields, and AddProcedureParams sends those same fields
 * in the same order as parameters named with a p_ prefix.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Facade.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
  public class DIDDAOImpl : AbstractDAO< DID > ,IDIDDAO
  {
    public override bool Read(DID o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // When initialRead is true the reader is advanced here, and false is returned once no row is
      // left; when it is false, the caller must already have positioned the reader on a row.
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        // columnSuffix is appended to every column name, so a suffix of "_2" reads report_4day_2
        // and bsis_id_2.
        o.Report4day = DBAccess.GetColumnValue<DateTime>(rdr, "report_4day"+columnSuffix);
        o.ReportVer = DBAccess.GetColumnValue<Int32>(rdr, "report_ver"+columnSuffix);
        o.BsisId = DBAccess.GetColumnValue<Int64?>(rdr, "bsis_id"+columnSuffix);
        o.BsisName = DBAccess.GetColumnValue<string>(rdr, "bsis_name"+columnSuffix);
        // Only the text Y, in either case, sets Migrated; N, null or any other value gives false.
        o.Migrated = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_migrated"+columnSuffix), StringComparison.OrdinalIgnoreCase);
        o.ReportData = DBAccess.GetColumnValue<string>(rdr, "report_data"+columnSuffix);

        // The related Bsis object is not loaded here and is cleared, so it cannot survive from an
        // earlier fill of the same instance.
        o.Bsis = null;
        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      DIDDAOImpl o = new DIDDAOImpl() ;
      base.CloneDAO<DID>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_SUM_DID" ;
    }

    protected override void AddProcedureParams(DID o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_report_4day", o.Report4day, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_report_ver", o.ReportVer, DbType.Int32, cmd);
      DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_bsis_name", o.BsisName, DbType.String, cmd);
      DBAccess.AddParameter("p_f_migrated", o.Migrated, cmd);
      DBAccess.AddParameter("p_report_data", o.ReportData, DbType.String, cmd);
    }
  }
}
