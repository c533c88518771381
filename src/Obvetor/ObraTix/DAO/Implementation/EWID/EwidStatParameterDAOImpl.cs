/*
 * Loads and stores EwidStatParameter records. Each record names a database table and column, a
 * class field and a user name, along with an application data type, a category and optional enum
 * or dictionary bindings. Read pulls one reader row into the entity, and AddProcedureParams writes
 * every field back under the SWD_SUM_EWID_STAT_PARAMS procedure prefix. Both enum fields travel as
 * 16-bit integers in each direction.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Facade.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
  public class EwidStatParameterDAOImpl : AbstractDAO< EwidStatParameter > ,IEwidStatParameterDAO
  {
    public override bool Read(EwidStatParameter o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // When initialRead is false, no advance happens here, so the caller must have positioned the
      // reader on a row.
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.DbTableName = DBAccess.GetColumnValue<string>(rdr, "db_table_name"+columnSuffix);
        o.DbColumnName = DBAccess.GetColumnValue<string>(rdr, "db_column_name"+columnSuffix);
        o.ClassFieldName = DBAccess.GetColumnValue<string>(rdr, "class_field_name"+columnSuffix);
        o.UserName = DBAccess.GetColumnValue<string>(rdr, "user_name"+columnSuffix);
        o.AppDataType = (EwidStatParameterDataType)DBAccess.GetColumnValue<Int16>(rdr, "app_data_type"+columnSuffix);
        o.BoundEnumName = DBAccess.GetColumnValue<string>(rdr, "bound_enum_name"+columnSuffix);
        // Read as a nullable Int64 and passed back unchanged as p_bound_dictionary_id.
        o.BoundDictionaryId = DBAccess.GetColumnValue<Int64?>(rdr, "bound_dictionary_id"+columnSuffix);
        o.Category = (EwidStatParameterCategory)DBAccess.GetColumnValue<Int16>(rdr, "category"+columnSuffix);

        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      EwidStatParameterDAOImpl o = new EwidStatParameterDAOImpl() ;
      base.CloneDAO<EwidStatParameter>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_SUM_EWID_STAT_PARAMS" ;
    }

    protected override void AddProcedureParams(EwidStatParameter o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_db_table_name", o.DbTableName, DbType.String, cmd);
      DBAccess.AddParameter("p_db_column_name", o.DbColumnName, DbType.String, cmd);
      DBAccess.AddParameter("p_class_field_name", o.ClassFieldName, DbType.String, cmd);
      DBAccess.AddParameter("p_user_name", o.UserName, DbType.String, cmd);
      // The enum values are cast back to Int16 to match how Read converts app_data_type and
      // category.
      DBAccess.AddParameter("p_app_data_type", (Int16)o.AppDataType, DbType.Int16, cmd);
      DBAccess.AddParameter("p_bound_enum_name", o.BoundEnumName, DbType.String, cmd);
      DBAccess.AddParameter("p_bound_dictionary_id", o.BoundDictionaryId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_category", (Int16)o.Category, DbType.Int16, cmd);
    }
  }
}
