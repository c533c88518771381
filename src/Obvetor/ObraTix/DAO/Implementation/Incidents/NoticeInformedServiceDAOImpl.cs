/*
 * Moves NoticeInformedService records between the database and the entity. Read fills one record
 * from the current reader row, and AddProcedureParams binds every field to a command for
 * procedures prefixed SWD_INC_NOTICE_INF_SERVI. Each record ties a notice id to a service id and
 * can carry an ou_id, a status, a data version and metadata. Status is a nullable enum carried as
 * Int16, while SrcType is a required enum in the same form.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.DAO.Facade.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
  public class NoticeInformedServiceDAOImpl : AbstractDAO< NoticeInformedService > ,INoticeInformedServiceDAO
  {
    public override bool Read(NoticeInformedService o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // Returns false when initialRead is true and no row is left; with initialRead false, the
      // caller must already have positioned the reader on a row.
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.NoticeId = DBAccess.GetColumnValue<Int64>(rdr, "notice_id"+columnSuffix);
        o.ServiceId = DBAccess.GetColumnValue<Int64>(rdr, "service_id"+columnSuffix);
        o.OuId = DBAccess.GetColumnValue<Int64?>(rdr, "ou_id"+columnSuffix);
        // A null Int16? casts to a null NoticeInformedServiceStatus, so an absent status stays
        // absent.
        o.Status = (NoticeInformedServiceStatus?)DBAccess.GetColumnValue<Int16?>(rdr, "status"+columnSuffix);
        o.IncidentNo = DBAccess.GetColumnValue<string>(rdr, "incident_no"+columnSuffix);
        o.ExSinisN1 = DBAccess.GetColumnValue<Int64?>(rdr, "ex_sinis_n_1"+columnSuffix);
        o.ExSinisS1 = DBAccess.GetColumnValue<string>(rdr, "ex_sinis_s_1"+columnSuffix);
        o.DataVersion = DBAccess.GetColumnValue<Int32?>(rdr, "data_version"+columnSuffix);
        o.DataMetadata = DBAccess.GetColumnValue<string>(rdr, "data_metadata"+columnSuffix);
        o.SrcType = (NoticeSourceKind)DBAccess.GetColumnValue<Int16>(rdr, "src_type"+columnSuffix);

        // Notice is reset to null on every successful read; only its NoticeId key is filled here.
        o.Notice = null;
        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      NoticeInformedServiceDAOImpl o = new NoticeInformedServiceDAOImpl() ;
      base.CloneDAO<NoticeInformedService>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_INC_NOTICE_INF_SERVI" ;
    }

    protected override void AddProcedureParams(NoticeInformedService o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_notice_id", o.NoticeId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_service_id", o.ServiceId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
      // The conditional keeps a null Status as a null parameter value; a set status goes out as
      // its Int16 number.
      DBAccess.AddParameter("p_status", (o.Status!=null)?(Int16?)o.Status:null, DbType.Int16, cmd);
      DBAccess.AddParameter("p_incident_no", o.IncidentNo, DbType.String, cmd);
      DBAccess.AddParameter("p_ex_sinis_n_1", o.ExSinisN1, DbType.Int64, cmd);
      DBAccess.AddParameter("p_ex_sinis_s_1", o.ExSinisS1, DbType.String, cmd);
      DBAccess.AddParameter("p_data_version", o.DataVersion, DbType.Int32, cmd);
      DBAccess.AddParameter("p_data_metadata", o.DataMetadata, DbType.String, cmd);
      DBAccess.AddParameter("p_src_type", (Int16)o.SrcType, DbType.Int16, cmd);
    }
  }
}
