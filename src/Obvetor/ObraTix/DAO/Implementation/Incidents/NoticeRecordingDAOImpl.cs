/*
 * Maps NoticeRecording rows to the entity and back. Each row describes one recording with its
 * device, index, length, date, channel, two phone fields, a comment and an inbound flag. Read
 * copies a reader row into the entity, and AddProcedureParams writes the same fields for
 * procedures prefixed SWD_INC_RECORDINGS. Each column name plus columnSuffix and each p_ parameter
 * name share the same stem, for example rec_length and p_rec_length.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.DAO.Facade.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
  public class NoticeRecordingDAOImpl : AbstractDAO< NoticeRecording > ,INoticeRecordingDAO
  {
    public override bool Read(NoticeRecording o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        // device_id is read as nullable, while rec_length and channel_number are read as plain
        // Int32 values.
        o.DeviceId = DBAccess.GetColumnValue<Int64?>(rdr, "device_id"+columnSuffix);
        o.RecIndex = DBAccess.GetColumnValue<string>(rdr, "rec_index"+columnSuffix);
        o.RecLength = DBAccess.GetColumnValue<Int32>(rdr, "rec_length"+columnSuffix);
        o.RecordDate = DBAccess.GetColumnValue<DateTime>(rdr, "record_date"+columnSuffix);
        o.ChannelNumber = DBAccess.GetColumnValue<Int32>(rdr, "channel_number"+columnSuffix);
        o.ChannelName = DBAccess.GetColumnValue<string>(rdr, "channel_name"+columnSuffix);
        o.Phone1 = DBAccess.GetColumnValue<string>(rdr, "phone1"+columnSuffix);
        o.Phone2 = DBAccess.GetColumnValue<string>(rdr, "phone2"+columnSuffix);
        o.RecComment = DBAccess.GetColumnValue<string>(rdr, "rec_comment"+columnSuffix);
        // f_inbound holds a Y flag: y or Y sets Inbound, and N, null or any other text clears it.
        o.Inbound = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_inbound"+columnSuffix), StringComparison.OrdinalIgnoreCase);

        // Device is not loaded by this reader and is cleared, so a reused instance does not keep
        // an earlier device.
        o.Device = null;
        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      NoticeRecordingDAOImpl o = new NoticeRecordingDAOImpl() ;
      base.CloneDAO<NoticeRecording>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_INC_RECORDINGS" ;
    }

    protected override void AddProcedureParams(NoticeRecording o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_rec_index", o.RecIndex, DbType.String, cmd);
      DBAccess.AddParameter("p_rec_length", o.RecLength, DbType.Int32, cmd);
      DBAccess.AddParameter("p_record_date", o.RecordDate, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_channel_number", o.ChannelNumber, DbType.Int32, cmd);
      DBAccess.AddParameter("p_channel_name", o.ChannelName, DbType.String, cmd);
      DBAccess.AddParameter("p_phone1", o.Phone1, DbType.String, cmd);
      DBAccess.AddParameter("p_phone2", o.Phone2, DbType.String, cmd);
      DBAccess.AddParameter("p_rec_comment", o.RecComment, DbType.String, cmd);
      // Inbound goes through the overload that takes no DbType, as Migrated does in the DID
      // mapping, so how the bool is stored is left to DBAccess.
      DBAccess.AddParameter("p_f_inbound", o.Inbound, cmd);
    }
  }
}
