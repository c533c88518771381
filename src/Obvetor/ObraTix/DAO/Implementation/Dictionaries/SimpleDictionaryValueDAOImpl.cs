/*
 * Reads dictionary values and their ordered child links, and writes values through the
 * "swd_cat_dictionary_value" procedures. Deleting is a soft delete: it closes the validity period,
 * saves the value, then cascades to saved links, child values and, for the person-function
 * dictionary, the linked function entries. Read leaves the link list null, so
 * GetDictionaryValue2DictionaryValueList must fill it before Delete is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
  /// <summary>
  /// Klasa DAO prostego słownika
  /// </summary>
  public class SimpleDictionaryValueDAOImpl : AbstractDAO<AbstractSimpleDictionaryValue>, ISimpleDictionaryValueDAO
  {
    /// <summary>
    /// Zwróc obiekty DictionaryValue2DictionaryValue bedacych dziecmi danej cechy słownika.
    /// </summary>
    /// <param name="dictionaryValue">cecha słownika</param>
    /// <returns>lista DictionaryValue2DictionaryValue</returns>
    public List<DictionaryValue2DictionaryValue> GetDictionaryValue2DictionaryValueList(AbstractSimpleDictionaryValue dictionaryValue)
    {
      IDbConnection cn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        // Returns only non-deleted links whose master is this value, sorted by display_order. If
        // there are none, the list is empty rather than null.
        const string sql = @"SELECT * FROM swd_cat_dict_val_2_dict_val WHERE master_dict_val_id = @id AND f_deleted = 'N' ORDER BY display_order ASC";
        cmd = DBAccess.GetCommand(cn, sql);
        DBAccess.AddParameter("id", dictionaryValue.Id, DbType.Int64, cmd);
        rdr = DBAccess.GetReader(cmd);
        List<DictionaryValue2DictionaryValue> list = new List<DictionaryValue2DictionaryValue>();
        while (rdr.Read())
        {
          DictionaryValue2DictionaryValue dv2DV = new DictionaryValue2DictionaryValue();
          // Each link fills itself from the current reader row.
          dv2DV.Read(rdr);
          list.Add(dv2DV);
        }
        return list;
      }
      finally
      {
        if (rdr != null)
          rdr.Dispose();
        cmd.Dispose();
        cn.Dispose();
      }
    }
    #region ICloneable Members

    /// <summary>
    /// Implementacja metody Clone()
    /// </summary>
    /// <returns>obiekt sklonowany</returns>
    public override object Clone()
    {
      SimpleDictionaryValueDAOImpl result = new SimpleDictionaryValueDAOImpl();
      CloneDAO(result);
      return result;
    }
    #endregion

    /// <summary>
    /// Czyta obiekt z bazy - nie wczytuje pożądanych referencji
    /// </summary>
    /// <param name="o"> obiekt do wczytania </param>
    /// <param name="rdr">reader</param>
    /// <param name="initialRead">czy ma wykonywać next? </param>
    /// <param name="columnSuffix">przyrostek kolumny</param>
    /// <returns>czy sukces</returns>
    public override bool Read(AbstractSimpleDictionaryValue o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // initialRead advances the reader first, and false is returned when no row is left.
      if (!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.DictionaryId = DBAccess.GetColumnValue<long>(rdr, "dictionary_catalog_id" + columnSuffix);
        o.DisplayOrder = DBAccess.GetColumnValue<short>(rdr, "display_order" + columnSuffix);
        o.Editable = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_editable" + columnSuffix), StringComparison.OrdinalIgnoreCase);
        o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
        o.ParentValueId = DBAccess.GetColumnValue<long?>(rdr, "dictionary_value_id" + columnSuffix);
        // DateFrom is read as a non-nullable DateTime, while DateTo may be null.
        o.DateFrom = DBAccess.GetColumnValue<DateTime>(rdr, "date_from" + columnSuffix);
        o.DateTo = DBAccess.GetColumnValue<DateTime?>(rdr, "date_to" + columnSuffix);
        // Reads columns value0 to value9 into positions 0 to 9 by indexer, so AttributesList must
        // already hold at least ten entries.
        for (int i = 0; i < 10; i++)
        {
          o.AttributesList[i] = DBAccess.GetColumnValue<string>(rdr, "value" + i + columnSuffix);
        }
        // Links are not loaded by Read, so this clears any stale list.
        o.DictionaryValue2DictionaryValueList = null;
        return true;
      }
      return false;
    }

    public override bool Delete(AbstractSimpleDictionaryValue o, IDbTransaction transaction)
    {
      // Deletion marks the value as deleted and saves it through Update, so the row remains.
      o.Deleted = true;
      // An open or future DateTo is set to the current business time, and a past DateTo is kept.
      // Example: null becomes now, next year becomes now, and last month stays last month.
      if (o.DateTo == null || o.DateTo.Value > DataFramework.GetBusinessTime())
        o.DateTo = DataFramework.GetBusinessTime();
      bool ret = Update(o, transaction);
      // The child link list must be loaded before this call; links never saved (esNew) are skipped.
      foreach (DictionaryValue2DictionaryValue dictionaryValue2DictionaryValue in o.DictionaryValue2DictionaryValueList)
      {
        if (dictionaryValue2DictionaryValue.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
        {
          ret &= dictionaryValue2DictionaryValue.Delete(transaction);
        }
      }
      // Each child value goes through this same Delete, so the whole subtree is soft-deleted and
      // closed.
      foreach (AbstractSimpleDictionaryValue dictionaryValue in DataFramework.GenericDictionaryFramework.GetValuesByParentValueIdEditable(o.Id))
      {
        ret &= dictionaryValue.Delete(transaction);
      }
      // usuwanie z powiązanego słownika "funkcja z instytucji" (fuinst)
      if (o.DictionaryId == (long)DictionaryConstants.CAT_PERSON_FUNCTION)
      {
        // Values from the crew, management and occupation function dictionaries are gathered into
        // one list.
        List<AbstractSimpleDictionaryValue> deletedFuInstList = DataFramework.GenericDictionaryFramework.GetValuesByDictionaryIdEditable((long)DictionaryConstants.CAT_FUNCTION_CREW) ;
        deletedFuInstList.AddRange(DataFramework.GenericDictionaryFramework.GetValuesByDictionaryIdEditable((long)DictionaryConstants.CAT_FUNCTION_MANAGEMENT));
        deletedFuInstList.AddRange(DataFramework.GenericDictionaryFramework.GetValuesByDictionaryIdEditable((long)DictionaryConstants.CAT_FUNCTION_OCCUPATION));

        foreach (AbstractSimpleDictionaryValue dictionaryValue in deletedFuInstList)
        {
          // Only PersonFunctionDictionaryValue entries whose FunctionId equals the deleted value's
          // Id are removed.
          if (dictionaryValue is PersonFunctionDictionaryValue && ((PersonFunctionDictionaryValue)dictionaryValue).FunctionId == o.Id)
          {
            dictionaryValue.Delete(transaction);
          }
        }
      }

      return ret;
    }

    protected override void AddProcedureParams(AbstractSimpleDictionaryValue o, IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_dictionary_catalog_id", o.DictionaryId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int16, cmd);
      DBAccess.AddParameter("p_f_editable", o.Editable, cmd);
      DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
      DBAccess.AddParameter("p_dictionary_value_id", o.ParentValueId, DbType.Int64, cmd);
      DBAccess.AddParameter("p_date_from", o.DateFrom, DbType.DateTime, cmd);
      DBAccess.AddParameter("p_date_to", o.DateTo, DbType.DateTime, cmd);
      // Creates parameters p_value0 up to p_value(Count-1), one for each attribute, so the number
      // follows AttributesList.Count.
      for (int i = 0; i < o.AttributesList.Count; i++)
      {
        DBAccess.AddParameter("p_value" + i, o.AttributesList[i], DbType.String, cmd);
      }

    }
    protected override string GetIOUProcedurePrefix()
    {
      // metoda SimpleDictionaryDAOImpl nie obsługuje SWD_CAT_DICTIONARY_VALUE_
      // aby nie powstał konflikt dla najdłuższej nazwy zwracam pełną nazwę tabelową
      return "swd_cat_dictionary_value";
    }
  }
}
