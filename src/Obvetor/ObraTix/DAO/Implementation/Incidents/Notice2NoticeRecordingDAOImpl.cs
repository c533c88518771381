/*
 * Maps Notice2NoticeRecording rows, which link a NoticeId to a RecordingId. Writes go through the
 * SWD_INC_NOTICE_RECORDING procedures, and the Notice and Recording objects are left unloaded
 * after each read.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class Notice2NoticeRecordingDAOImpl : AbstractDAO<Notice2NoticeRecording>, INotice2NoticeRecordingDAO
	{
		/// <summary>
		/// With initialRead true the reader is advanced first and false is returned when it is
		/// empty; column names carry columnSuffix, for example notice_id plus "_n" gives
		/// notice_id_n.
		/// </summary>
		public override bool Read(Notice2NoticeRecording o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.NoticeId = DBAccess.GetColumnValue<Int64>(rdr, "notice_id" + columnSuffix);
				o.RecordingId = DBAccess.GetColumnValue<Int64>(rdr, "recording_id" + columnSuffix);

				o.Notice = null;
				o.Recording = null;

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			Notice2NoticeRecordingDAOImpl daoClone = new Notice2NoticeRecordingDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_NOTICE_RECORDING";
		}

		protected override void AddProcedureParams(Notice2NoticeRecording o, IDbCommand cmd)
		{
			// The base entity parameters are added before the two ids, just as Read handles the
			// base columns first.
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_notice_id", o.NoticeId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_recording_id", o.RecordingId, DbType.Int64, cmd);
		}

		#endregion
	}
}
