/*
 * Maps rows to SimpleDictionary objects, supplies the stored-procedure parameters for the
 * "swd_cat_dictionary" procedures, and cascades deletion to child dictionaries and to the
 * dictionary's top-level values.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
  /// <summary>
  /// Klasa DAO prostego słownika
  /// </summary>
  public class SimpleDictionaryDAOImpl : AbstractDAO<SimpleDictionary>, ISimpleDictionaryDAO
  {
    /// <summary>
    /// Implementacja metody Clone()
    /// </summary>
    /// <returns>obiekt sklonowany</returns>
    public override object Clone()
    {
      SimpleDictionaryDAOImpl result = new SimpleDictionaryDAOImpl();
      // CloneDAO copies the base DAO state into the new instance.
      CloneDAO(result);
      return result;
    }

    /// <summary>
    /// Czyta obiekt z bazy - nie wczytuje pożądanych referencji
    /// </summary>
    /// <param name="o"> obiekt do wczytania </param>
    /// <param name="rdr">reader</param>
    /// <param name="initialRead">czy ma wykonywać next? </param>
    /// <param name="columnSuffix">przyrostek kolumny</param>
    /// <returns>czy sukces</returns>
    public override bool Read(SimpleDictionary o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // Same contract as the other reader-based Reads: initialRead advances the reader first, and
      // false means there are no more rows.
      if (!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        // Flags are true only for "Y" or "y". Null or any other value gives false.
        o.CanChooseBranch = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_can_choose_branch" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
        o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
        o.DictionaryKind = (DictionaryKinds)DBAccess.GetColumnValue<short>(rdr, "dictionary_kind" + columnSuffix);
        o.DisplayOrder = DBAccess.GetColumnValue<short>(rdr, "display_order" + columnSuffix);
        o.Editable = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_editable" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
        o.Expandable = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_expandable" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
        // The dictionary_catalog_id column holds the parent (grouping) dictionary id.
        o.GroupingDictionaryId = DBAccess.GetColumnValue<long?>(rdr, "dictionary_catalog_id" + columnSuffix);
        o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
        o.Domain = (DictionaryDomains)DBAccess.GetColumnValue<short>(rdr, "dictionary_domain" + columnSuffix);
        return true;
      }
      return false;
    }

    public override bool Delete(SimpleDictionary o, IDbTransaction transaction)
    {
      // Every dependent delete is attempted even after a failure, because &= evaluates its right
      // side each time. The result is true only if all deletes succeed.
      bool delete = base.Delete(o, transaction);
      foreach (SimpleDictionary simpleDictionary in DataFramework.GenericDictionaryFramework.GetDictionariesByParentIdEditable(o.Id))
      {
        // Only dictionaries whose GroupingDictionaryId is exactly this id are deleted from the
        // returned list.
        if (simpleDictionary.GroupingDictionaryId == o.Id)
        {
          delete &= simpleDictionary.Delete(transaction);
        }
      }

      foreach (AbstractSimpleDictionaryValue dictionaryValue in DataFramework.GenericDictionaryFramework.GetValuesByDictionaryIdEditable(o.Id))
      {
        // Only root values are deleted here. A value's own Delete removes its child values through
        // GetValuesByParentValueIdEditable, so nested values are still covered.
        if (dictionaryValue.ParentValueId == null)
        {
          delete &= dictionaryValue.Delete(transaction);
        }
      }
      return delete;
    }

    protected override void AddProcedureParams(SimpleDictionary o, IDbCommand cmd)
    {
      // The common entity parameters come first, then one p_-prefixed parameter for each column
      // that Read maps.
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_f_can_choose_branch", o.CanChooseBranch, cmd);
      DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
      DBAccess.AddParameter("p_dictionary_kind", (short)o.DictionaryKind, DbType.Byte, cmd);
      DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int16, cmd);
      DBAccess.AddParameter("p_f_editable", o.Editable, cmd);
      DBAccess.AddParameter("p_f_expandable", o.Expandable, cmd);
      DBAccess.AddParameter("p_dictionary_catalog_id", o.GroupingDictionaryId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
      DBAccess.AddParameter("p_dictionary_domain", (short)o.Domain, DbType.Int16, cmd);
    }
    protected override string GetIOUProcedurePrefix()
    {
      return "swd_cat_dictionary";
    }
  }
}
