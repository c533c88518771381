/*
 * Maps Multimedia entities to and from the database. Read fills an entity from the current reader
 * row, adding name, binary value, MIME type, size and CRC32 to the shared entity columns, and
 * AddProcedureParams writes the same fields back as procedure parameters. GetIOUProcedurePrefix
 * and Clone are overrides that the AbstractDAO base calls into.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.Multimedia;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.Multimedia;

namespace Obvetor.ObraTix.DAO.Implementation.Multimedia
{
	[Serializable]
	public class MultimediaDAOImpl : AbstractDAO<Model.Entities.Multimedia.Multimedia>, IMultimediaDAO
    {
        #region IGenericDAO methods
        /// <summary>
        /// With initialRead set, the reader is advanced first and false means there is no row;
        /// otherwise the caller has already positioned it. columnSuffix is appended to every column
        /// name, so "name" with suffix "_2" reads column "name_2".
        /// </summary>
        public override bool Read(Model.Entities.Multimedia.Multimedia o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read()) return false;
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
            o.Value = DBAccess.GetColumnValue<byte[]>(rdr, "value" + columnSuffix);
            o.MimeType = DBAccess.GetColumnValue<string>(rdr, "value_mime_type" + columnSuffix);
            o.Size = DBAccess.GetColumnValue<long>(rdr, "value_size" + columnSuffix);
            o.Crc32 = DBAccess.GetColumnValue<int>(rdr, "value_crc32" + columnSuffix);
            return true;
        }


        public override Object Clone()
        {
            MultimediaDAOImpl clone = new MultimediaDAOImpl();
            CloneDAO<Model.Entities.Multimedia.Multimedia>(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_MAIN_SYSTEM_BLOB_DAT";
        }

        protected override void AddProcedureParams(Model.Entities.Multimedia.Multimedia o, IDbCommand cmd)
        {
            // Shared entity parameters are added before this type's own P_ parameters, and each
            // name must match the stored procedure's parameter.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("P_NAME", o.Name, DbType.String, cmd);
            DBAccess.AddParameter("P_VALUE", o.Value, DbType.Binary, cmd);
            DBAccess.AddParameter("P_VALUE_MIME_TYPE",   o.MimeType, DbType.String, cmd);
            DBAccess.AddParameter("P_VALUE_SIZE", o.Size, DbType.Int64, cmd);
            DBAccess.AddParameter("P_VALUE_CRC32", o.Crc32, DbType.Int32, cmd);
        }
        #endregion
    }
}
