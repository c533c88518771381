using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
  /// <summary>
  /// Klasa DAO lokalnego słownika kats ss
  /// </summary>
  public class LocalCatSSGroupDAOImpl : AbstractDAO<LocalCatSSGroup>, ILocalCatSSGroupDAO
  {
    /// <summary>
    /// Pobierz obiekty LocalCatSSGroup2CatSS spośród których wybierana jest aktywna wersja.
    /// </summary>
    /// <param name="localCatSSGroup">grupa kats ss do której przypisany</param>
    /// <returns>lista mapowań grup lokalnych do kats ss</returns>    
    public List<LocalCatSSGroup2CatSS> GetGroup2CatSSList(LocalCatSSGroup localCatSSGroup)
    {
      // Loads the active links of one group; every returned link points back to the given group
      // instance rather than a fresh copy.
      IDbConnection cn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Rows flagged f_deleted = 'Y' are skipped, so soft-deleted links never come back.
        const string sql =
          @"/* SWD:LocalCatSSGroupDAOImpl */ SELECT * FROM swd_cat_loc_katss_groups2katss WHERE group_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(cn, sql);
        DBAccess.AddParameter("id", localCatSSGroup.Id, DbType.Int64, cmd);

        rdr = DBAccess.GetReader(cmd);
        List<LocalCatSSGroup2CatSS> katssGroups2KatssList = new List<LocalCatSSGroup2CatSS>();
        while (rdr.Read())
        {
          LocalCatSSGroup2CatSS localCatSSGroup2CatSS = new LocalCatSSGroup2CatSS();
          localCatSSGroup2CatSS.Read(rdr);
          // Read leaves Group null, so the owning group is attached here after each row.
          localCatSSGroup2CatSS.Group = localCatSSGroup;
          katssGroups2KatssList.Add(localCatSSGroup2CatSS);
        }
        return katssGroups2KatssList;
      }
      finally
      {
        if (rdr != null)
          rdr.Dispose();
        // cmd is assumed non-null here; GetCommand runs before anything that can fail after the
        // connection is obtained.
        cmd.Dispose();
        cn.Dispose();
      }
    }

    /// <summary>
    /// Czyta obiekt z bazy - nie wczytuje pożądanych referencji
    /// </summary>
    /// <param name="o"> obiekt do wczytania </param>
    /// <param name="rdr">reader</param>
    /// <param name="initialRead">czy ma wykonywać next? </param>
    /// <param name="columnSuffix">przyrostek kolumny</param>
    /// <returns>czy sukces</returns>
    public override bool Read(LocalCatSSGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      if (!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.GroupName = DBAccess.GetColumnValue<string>(rdr, "group_name" + columnSuffix);
        o.Visible = 'Y'.Equals(DBAccess.GetColumnValue<char>(rdr, "f_visible" + columnSuffix));
        // The link list is cleared so it is loaded lazily later instead of holding entries from a
        // previous read.
        o.Group2CatSSList = null;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Saves the group row only when it was modified, then saves every link if the list was loaded;
    /// the result is false if any single save fails.
    /// </summary>
    public override bool UpdateNet(LocalCatSSGroup o, IDbTransaction transaction)
    {
      bool result = true;
      if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
      {
        result &= Update(o, transaction);
      }
      // An unloaded link list is left untouched, so links are neither saved nor cleared when it
      // was never fetched.
      if (o.IsGroup2CatSSListSet())
        foreach (LocalCatSSGroup2CatSS localCatSSGroup2CatSS in o.Group2CatSSList)
          result &= localCatSSGroup2CatSS.SaveNet(transaction);
      return result;
    }

    public override bool Delete(LocalCatSSGroup o, IDbTransaction transaction)
    {
      // The group is deleted first, then each link; links never saved (esNew) have no row and are
      // skipped.
      bool result = base.Delete(o, transaction);
      // Group2CatSSList is read directly, so the links must be loaded before Delete is called.
      foreach (LocalCatSSGroup2CatSS localCatSSGroup2CatSS in o.Group2CatSSList)
      {
        if (localCatSSGroup2CatSS.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          result &= localCatSSGroup2CatSS.Delete(transaction);
        }
      }
      return result;
    }

    #region ICloneable Members

    /// <summary>
    /// Implementacja metody Clone()
    /// </summary>
    /// <returns>obiekt sklonowany</returns>
    public override object Clone()
    {
      LocalCatSSGroupDAOImpl result = new LocalCatSSGroupDAOImpl();
      CloneDAO(result);
      return result;
    }
    #endregion

    #region Protected methods
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_CAT_LOCAL_KATSS_GROU";
    }

    protected override void AddProcedureParams(LocalCatSSGroup o, IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_group_name", o.GroupName, DbType.String, cmd);
      DBAccess.AddParameter("p_f_visible", o.Visible, cmd);
    }
    #endregion
  }
}
