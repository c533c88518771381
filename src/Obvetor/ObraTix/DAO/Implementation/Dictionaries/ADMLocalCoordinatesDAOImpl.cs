/*
 * Maps coordinate records between a data reader, an ADMLocalCoordinates entity and stored
 * procedure parameters. Read copies adm_id, longitude and latitude after the shared entity
 * columns. AddProcedureParams sends the same three values to the procedures named from
 * GetIOUProcedurePrefix. Clone returns a fresh DAO that carries this one's base settings.
 */
namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
    using System;
    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using System.Data;

    public class ADMLocalCoordinatesDAOImpl : AbstractDAO<ADMLocalCoordinates>, IADMLocalCoordinatesDAO
    {

        public override bool Read(ADMLocalCoordinates o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the method advances the reader itself and returns false once
            // no row is left; with false the caller has already positioned it on a row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // aktualizacja właściwości DAO
                o.AdmId = DBAccess.GetColumnValue<long>(rdr, "adm_id" + columnSuffix);
                // columnSuffix is appended to every column name, so suffix "_c" reads
                // "longitude_c"; both coordinates are read as non-nullable doubles.
                o.Longitude = DBAccess.GetColumnValue<double>(rdr, "longitude" + columnSuffix);
                o.Latitude = DBAccess.GetColumnValue<double>(rdr, "latitude" + columnSuffix);

                return true;
            }
            else
                return false;
        }

        public override Object Clone()
        {
            ADMLocalCoordinatesDAOImpl clone = new ADMLocalCoordinatesDAOImpl();
            // kopiuje wszystkie parametry dziedziczone z tab., klasy bazowej DAO
            this.CloneDAO<ADMLocalCoordinates>(clone);

            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_GEO_ADM_LOC_COORDINA";
        }

        protected override void AddProcedureParams(ADMLocalCoordinates o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            
            DBAccess.AddParameter("p_adm_id", o.AdmId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
        }

    }
}
