/*
 * Loads one ADM dictionary record by id, together with its optional local coordinates, through a
 * single joined Firebird query. Clone creates an instance of this same subclass and lets CloneDAO
 * fill it, so a copy keeps this Read override. Read opens a connection, binds the id and walks the
 * joined rows. It fills the record from the columns suffixed _1 and the coordinates from those
 * suffixed _2, then returns whether those reads succeeded. The reader, command and connection are
 * disposed in a finally block whether Read returns or throws.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
namespace Obvetor.ObraTix.DAOFirebird.Implementation.Dictionaries
{
	public class ADMDictionaryDAOFirebirdImpl : ADMDictionaryDAOImpl
	{
		/// <summary>
		/// Creating this subclass rather than the base type keeps the Firebird query in the copy;
		/// CloneDAO copies this instance's state into it.
		/// </summary>
		public override object Clone()
		{
			ADMDictionaryDAOFirebirdImpl dao = new ADMDictionaryDAOFirebirdImpl();
			CloneDAO<ADM>(dao);
			return dao;
		}
		/// <summary>
		/// The caller must set o.Id; o is filled in place, and false comes back when no row
		/// matches, because success starts false and only o.Read can first make it true.
		/// </summary>
		public override bool Read(ADM o)
		{
			// The connection is obtained before the try, so nothing is disposed if GetConnection
			// itself throws; on every later path the finally disposes it.
			IDbConnection connection = base.DBAccess.GetConnection();
			IDbCommand command = null;
			IDataReader reader = null;
			try
			{
				// Every column is aliased with _1 for SWD_GEO_ADM or _2 for the coordinates table,
				// so names both tables share, such as ID and REC_VER_NO, stay distinct and each
				// Read call selects its own set by suffix. CHILDREN_COUNT_1 counts the non-deleted
				// rows whose PARENT_ID is this record. The LEFT JOIN keeps the ADM row when it has
				// no live coordinates, leaving every _2 column null.
				string sql = "/* SWD:ADMDictionaryDAOImpl */ SELECT\r\n                        A.ID AS ID_1,\r\n                        A.ADM_LEVEL AS ADM_LEVEL_1,\r\n                        A.ADM_TYPE_NAME_ID AS ADM_TYPE_NAME_ID_1,\r\n                        A.ADM_SUBTYPE_NAME_ID AS ADM_SUBTYPE_NAME_ID_1,\r\n                        A.TERYT_VALIDATED AS TERYT_VALIDATED_1,\r\n                        A.NAME AS NAME_1,\r\n                        A.NAME_2 AS NAME_2_1,\r\n                        A.COUNTRY_CODE AS COUNTRY_CODE_1,\r\n                        A.EUROSTAT_CODE AS EUROSTAT_CODE_1,\r\n                        A.NUTS1 AS NUTS1_1,\r\n                        A.NUTS2 AS NUTS2_1,\r\n                        A.NUTS3 AS NUTS3_1,\r\n                        A.LAU1 AS LAU1_1,\r\n                        A.LAU2 AS LAU2_1,\r\n                        A.CITY_CODE AS CITY_CODE_1,\r\n                        A.SUBCITY_CODE AS SUBCITY_CODE_1,\r\n                        A.STREET_CODE AS STREET_CODE_1,\r\n                        A.STREET_PREFIX AS STREET_PREFIX_1,\r\n                        A.STREET_CITY_PART AS STREET_CITY_PART_1,\r\n                        A.CITY_PART_NAME AS CITY_PART_NAME_1,\r\n                        A.DUPLICATE_CITY_KIND AS DUPLICATE_CITY_KIND_1,\r\n                        A.NAME_STREET_FULL AS NAME_STREET_FULL_1,\r\n                        A.REC_VER_NO AS REC_VER_NO_1,\r\n                        A.CREATED AS CREATED_1,\r\n                        A.CREATOR_ID AS CREATOR_ID_1,\r\n                        A.MODIFIED AS MODIFIED_1,\r\n                        A.MODIFIER_ID AS MODIFIER_ID_1,\r\n                        A.F_DELETED AS F_DELETED_1,\r\n                        A.REC_OWNER AS REC_OWNER_1,\r\n                        A.TERYT_STATUS AS TERYT_STATUS_1,\r\n                        A.DATE_FROM AS DATE_FROM_1,\r\n                        A.DATE_TO AS DATE_TO_1,\r\n                        A.NEW_ADM_ID AS NEW_ADM_ID_1,\r\n                        A.PARENT_ID AS PARENT_ID_1,\r\n                        A.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,\r\n                        (SELECT FIRST 2 COUNT(A2.ID) FROM SWD_GEO_ADM A2 WHERE A2.PARENT_ID = A.ID AND A2.F_DELETED = 'N') AS CHILDREN_COUNT_1,\r\n                        ALC.ID AS ID_2,\r\n                        ALC.ADM_ID AS ADM_ID_2,\r\n                        ALC.LONGITUDE AS LONGITUDE_2,\r\n                        ALC.LATITUDE AS LATITUDE_2,\r\n                        ALC.REC_VER_NO AS REC_VER_NO_2,\r\n                        ALC.CREATED AS CREATED_2,\r\n                        ALC.CREATOR_ID AS CREATOR_ID_2,\r\n                        ALC.MODIFIED AS MODIFIED_2,\r\n                        ALC.MODIFIER_ID AS MODIFIER_ID_2,\r\n                        ALC.F_DELETED AS F_DELETED_2,\r\n                        ALC.REC_OWNER AS REC_OWNER_2,\r\n                        ALC.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2\r\n                    FROM SWD_GEO_ADM A\r\n                    LEFT JOIN SWD_GEO_ADM_LOC_COORDINATES ALC ON ALC.ADM_ID = A.ID AND ALC.F_DELETED = 'N'\r\n                    WHERE A.ID = @id";
				command = base.DBAccess.GetCommand(connection, sql);
				base.DBAccess.AddParameter("id", o.Id, DbType.Int64, command);
				reader = base.DBAccess.GetReader(command);
				bool success = false;
				while (reader.Read())
				{
					// The record is read only once; later rows, which come from extra coordinate
					// rows, add nothing to it, while a failed o.Read is retried on the next row.
					if (!success)
					{
						success = o.Read(reader, "_1");
					}
					// Because null is passed as the previous instance, every row for which
					// AddFromJoin returns true builds a fresh coordinates object and overwrites
					// o.LocalCoordinates, so with two coordinate rows the one read last is kept.
					if (AbstractDAO<ADMLocalCoordinates>.AddFromJoin(null, reader, "id_2", base.DBAccess))
					{
						ADMLocalCoordinates localCoordinates = new ADMLocalCoordinates();
						// The AND makes a failed coordinate read turn the whole result false even
						// when the record itself was read: true & false gives false.
						success &= localCoordinates.Read(reader, "_2");
						o.LocalCoordinates = localCoordinates;
					}
				}
				return success;
			}
			finally
			{
				if (reader != null)
				{
					reader.Dispose();
				}
				if (command != null)
				{
					command.Dispose();
				}
				// Disposal runs in reverse order of creation, with the connection last because the
				// command and reader were built on it.
				connection.Dispose();
			}
		}
	}
}
