using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
  /// <summary>
  /// Klasa DAO lokalnego słownika grupy kats ss 2
  /// </summary>
  public class LocalCatSSGroup2CatSSDAOImpl : AbstractDAO<LocalCatSSGroup2CatSS>, ILocalCatSSGroup2CatSSDAO
  {
    /// <summary>
    /// Czyta obiekt z bazy - nie wczytuje pożądanych referencji
    /// </summary>
    /// <param name="o"> obiekt do wczytania </param>
    /// <param name="rdr">reader</param>
    /// <param name="initialRead">czy ma wykonywać next? </param>
    /// <param name="columnSuffix">przyrostek kolumny</param>
    /// <returns>czy sukces</returns>
    public override bool Read(LocalCatSSGroup2CatSS o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // When initialRead is false the caller has already positioned the reader on a row, so no
      // Read call is made here and the current row is consumed.
      if (!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.GroupId = DBAccess.GetColumnValue<long>(rdr, "group_id" + columnSuffix);
        o.KatssId = DBAccess.GetColumnValue<long>(rdr, "katss_id" + columnSuffix);
        // The Group reference is not loaded from the row; it is cleared so a reused object never
        // keeps a group from an earlier read.
        o.Group = null;
        return true;
      }
      return false;
    }

    #region ICloneable Members

    /// <summary>
    /// Implementacja metody Clone()
    /// </summary>
    /// <returns>obiekt sklonowany</returns>
    public override object Clone()
    {
      LocalCatSSGroup2CatSSDAOImpl result = new LocalCatSSGroup2CatSSDAOImpl();
      CloneDAO(result);
      return result;
    }
    #endregion

    #region Protected methods
    protected override string GetIOUProcedurePrefix()
    {
      // Stored procedure name prefix used by the base class for insert, update and delete of
      // group-to-entry links.
      return "SWD_CAT_LOC_KATSS_GROUPS";
    }

    protected override void AddProcedureParams(LocalCatSSGroup2CatSS o, IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      // Only the two key columns are sent beyond the common entity parameters; the Group object
      // itself is never written.
      DBAccess.AddParameter("p_group_id", o.GroupId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_katss_id", o.KatssId, DbType.Int64, cmd);
    }
    #endregion
  }
}
