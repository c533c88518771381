/*
 * Turns administrative-division (ADM) rows into ADM objects, builds display names for them and
 * loads their local coordinates; inserting and editing are not supported, so Create, Update,
 * AddProcedureParams and the single-argument Read throw NotImplementedException. GetName only uses
 * fields that the reader-based Read fills (level, type name id, street and city-part names,
 * duplicate-city kind), plus UseLookup* flags that are set on the object elsewhere.
 * GetLocalCoordinates opens its own connection and releases the reader, command and connection in
 * its finally block.
 */
using System;
using System.Data;
using System.Linq;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
  /// <summary>
  /// Klasa DAO słownika ADM
  /// </summary>
  public class ADMDictionaryDAOImpl : AbstractDAO<ADM>, IADMDictionaryDAO
  {
    /// <summary>
    /// The branches are checked in a fixed order: the short-name flags, then the subcity flag or
    /// the plain lookup flag, then the level-based fallbacks at the end. When no branch returns,
    /// the method falls through to FullStreetName for streets, to Name with the duplicate kind for
    /// some cities, or to Name.
    /// </summary>
    public virtual string GetName(ADM adm)
    {
      // The short-name flags only change the result at Street level. For every other level,
      // control moves on to the checks below.
      if (adm.UseLookupShortName || adm.UseLookupShortNameWithCityPart)
      {
        if (adm.AdmLevel == ADMLevel.Street)
        {
          // Example: with UseLookupShortNameWithCityPart, ShortStreetName "Oak" and StreetCityPart
          // "North", the result is "Oak (North)". With only UseLookupShortName set, or with an
          // empty city part, it is just "Oak".
          if (adm.UseLookupShortNameWithCityPart && !string.IsNullOrEmpty(adm.StreetCityPart))
            return string.Format("{0} ({1})", adm.ShortStreetName, adm.StreetCityPart);
          else
            return adm.ShortStreetName;
        }
      }
      // Because of the else-if, a Street with UseLookupNameForSubcity set never reaches the
      // UseLookupName branch. When neither inner case matches, it falls back to FullStreetName
      // further down.
      if (adm.UseLookupNameForSubcity && adm.AdmLevel == ADMLevel.Street)
      {
        // For the two subcity-like type ids, StreetCityPart goes in brackets without an emptiness
        // check. For other types, the bracketed text is the parent city's ToString().
        if (adm.AdmTypeNameId != null && (adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) || adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate)))
          return string.Format("{0} ({1})", adm.FullStreetName, adm.StreetCityPart);
        else if (adm.GetCity() != null)
          return string.Format("{0} ({1})", adm.FullStreetName, adm.GetCity().ToString());
      }
      else if (adm.UseLookupName)
      {
        if (adm.AdmLevel == ADMLevel.Street)
        {
          if (!string.IsNullOrEmpty(adm.StreetCityPart))
            return string.Format("{0} ({1})", adm.FullStreetName, adm.StreetCityPart);
          else
            return adm.FullStreetName;
        }
        else if (adm.AdmLevel == ADMLevel.SubCity)
        {
          if (!string.IsNullOrEmpty(adm.CityPartName))
            return adm.CityPartName;
          else
            return adm.Name;
        }
        else if (adm.AdmLevel == ADMLevel.City || adm.AdmLevel == ADMLevel.SubMunicipality)
        {
          // City and SubMunicipality levels only get special naming for these two type ids.
          // Otherwise they fall through to the duplicate-city check below.
          if (adm.AdmTypeNameId != null && (adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.WarsawSubCity) || adm.AdmTypeNameId.Value.Equals((long)ADMTypeName.CityDelegate)))
          {
            if (!string.IsNullOrEmpty(adm.CityPartName))
              return adm.CityPartName;
            else
              return adm.Name;
          }
        }
        else if (adm.AdmLevel == ADMLevel.Municipality && adm.AdmTypeName != null && adm.GetRegion() != null && 
                 adm.GetRegion().GetMunicipalities().Any(a => a.Id != adm.Id && a.Name.Trim().Equals(adm.Name.Trim())))
        {
          // This runs only when another municipality in the same region, with a different Id, has
          // the same trimmed name. Example: two municipalities named "Lake" give "Lake (" + type
          // name + ")".
          return adm.Name + " (" + adm.AdmTypeName.Name + ")";
        }
      }
      // Fallbacks used when no lookup flag produced a name.
      if (adm.AdmLevel == ADMLevel.Street)
      {
        return adm.FullStreetName;
      }
      else if (adm.AdmLevel == ADMLevel.City && !string.IsNullOrEmpty(adm.DuplicateCityKind))
      {
        // Example: Name "Lake" with DuplicateCityKind "village" gives "Lake [village]".
        return string.Format("{0} [{1}]", adm.Name, adm.DuplicateCityKind);
      }
      return adm.Name;
    }

    /// <summary>
    /// Never returns null. If there is no non-deleted row for adm.Id, a new empty
    /// ADMLocalCoordinates is returned with only AdmId set.
    /// </summary>
    public ADMLocalCoordinates GetLocalCoordinates(ADM adm)
    {
      IDbConnection cn = DBAccess.GetConnection();
      IDbCommand cmd = null;
      IDataReader rdr = null;
      try
      {
        const string sql =
          @"/* SWD:ADMDictionaryDAOImpl */ SELECT * FROM swd_geo_adm_loc_coordinates WHERE adm_id = @id AND f_deleted = 'N'";
        cmd = DBAccess.GetCommand(cn, sql);
        DBAccess.AddParameter("id", adm.Id, DbType.Int64, cmd);

        rdr = DBAccess.GetReader(cmd);
        var result = new ADMLocalCoordinates();
        // Only the first matching row is read, and any further rows are ignored.
        if (rdr.Read())
        {
          result.Read(rdr);
        }
        else
        {
          result = new ADMLocalCoordinates();
          result.AdmId = adm.Id;
        }
        return result;
      }
      finally
      {
        // rdr is still null if the exception came before GetReader returned.
        if (rdr != null)
          rdr.Dispose();
        cmd.Dispose();
        cn.Dispose();
      }
    }

    #region Overrides of ICloneable

    /// <summary>
    /// Implementacja metody Clone()
    /// </summary>
    /// <returns>obiekt sklonowany</returns>
    public override object Clone()
    {
      ADMDictionaryDAOImpl result = new ADMDictionaryDAOImpl();
      // CloneDAO copies the base DAO state into the new instance.
      CloneDAO(result);
      return result;
    }

    #endregion

    #region Overrides of AbstractDAO<ADM>

    /// <summary>
    /// Only the reader-based overload below is supported for ADM.
    /// </summary>
    public override bool Read(ADM o)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej!");
    }

    /// <summary>
    /// Czyta obiekt z bazy - nie wczytuje pożądanych referencji
    /// </summary>
    /// <param name="o"> obiekt do wczytania </param>
    /// <param name="rdr">reader</param>
    /// <param name="initialRead">czy ma wykonywać next? </param>
    /// <param name="columnSuffix">przyrostek kolumny</param>
    /// <returns>czy sukces</returns>
    public override bool Read(ADM o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // If initialRead is true, the reader is advanced first and false is returned once rows run
      // out. If it is false, the current row is read as it stands. columnSuffix lets the same row
      // carry several ADM column sets.
      if (!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        // adm_level is stored as a short and cast straight to the ADMLevel enum.
        o.AdmLevel = (ADMLevel)DBAccess.GetColumnValue<short>(rdr, "adm_level" + columnSuffix);
        o.AdmTypeNameId = DBAccess.GetColumnValue<long?>(rdr, "adm_type_name_id" + columnSuffix);
        o.AdmSubTypeNameId = DBAccess.GetColumnValue<long?>(rdr, "adm_subtype_name_id" + columnSuffix);
        o.TerytValidated = DBAccess.GetColumnValue<DateTime?>(rdr, "teryt_validated" + columnSuffix);
        o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
        o.Name2 = DBAccess.GetColumnValue<string>(rdr, "name_2" + columnSuffix);
        o.CountryCode = DBAccess.GetColumnValue<string>(rdr, "country_code" + columnSuffix);
        o.EurostatCode = DBAccess.GetColumnValue<string>(rdr, "eurostat_code" + columnSuffix);
        o.MacroRegion = DBAccess.GetColumnValue<string>(rdr, "nuts1" + columnSuffix);
        o.Region = DBAccess.GetColumnValue<string>(rdr, "nuts2" + columnSuffix);
        o.Subregion = DBAccess.GetColumnValue<string>(rdr, "nuts3" + columnSuffix);
        o.District = DBAccess.GetColumnValue<string>(rdr, "lau1" + columnSuffix);
        o.Municipality = DBAccess.GetColumnValue<string>(rdr, "lau2" + columnSuffix);
        o.CityCode = DBAccess.GetColumnValue<string>(rdr, "city_code" + columnSuffix);
        o.SubcityCode = DBAccess.GetColumnValue<string>(rdr, "subcity_code" + columnSuffix);
        o.StreetCode = DBAccess.GetColumnValue<string>(rdr, "street_code" + columnSuffix);
        o.StreetPrefix = DBAccess.GetColumnValue<string>(rdr, "street_prefix" + columnSuffix);
        o.StreetCityPart = DBAccess.GetColumnValue<string>(rdr, "street_city_part" + columnSuffix);
        o.CityPartName = DBAccess.GetColumnValue<string>(rdr, "city_part_name" + columnSuffix);
        o.DuplicateCityKind = DBAccess.GetColumnValue<string>(rdr, "duplicate_city_kind" + columnSuffix);
        o.FullStreetName = DBAccess.GetColumnValue<string>(rdr, "name_street_full" + columnSuffix);
        o.DirectParentId = DBAccess.GetColumnValue<long?>(rdr, "parent_id" + columnSuffix);
        o.DateFrom = DBAccess.GetColumnValue<DateTime?>(rdr, "date_from" + columnSuffix);
        o.DateTo = DBAccess.GetColumnValue<DateTime?>(rdr, "date_to" + columnSuffix);
        o.NewADMId = DBAccess.GetColumnValue<long?>(rdr, "new_adm_id" + columnSuffix);
        var childCount = DBAccess.GetColumnValue<int>(rdr, "children_count" + columnSuffix);
        // For Country level, one child is subtracted before the test. Example: children_count 1
        // gives 0, so HasChildren is false; 3 gives 2, so it is true.
        if (o.AdmLevel == ADMLevel.Country)
        {
          childCount--;
        }
        o.HasChildren = childCount > 0;

        string strTerytStatus = DBAccess.GetColumnValue<string>(rdr, "teryt_status" + columnSuffix);
        // "D" maps to Deleted and "M" to Moved. Any other value, including null, maps to New.
        switch (strTerytStatus)
        {
          case "D":
            o.TerytStatus = TerytStatus.Deleted;
            break;
          case "M":
            o.TerytStatus = TerytStatus.Moved;
            break;
          default:
            o.TerytStatus = TerytStatus.New;
            break;
        }
        return true;
      }
      return false;
    }
    public override bool Create(ADM o, IDbTransaction transaction)
    {
      throw new NotImplementedException("Brak możliwości wstawiania elementów ADM");
    }
    public override bool Update(ADM o, IDbTransaction transaction)
    {
      throw new NotImplementedException("Brak możliwości edycji elementów ADM");
    }
    /// <summary>
    /// An empty prefix, since ADM has no write procedures here.
    /// </summary>
    protected override string GetIOUProcedurePrefix()
    {
      return string.Empty;
    }
    protected override void AddProcedureParams(ADM o, IDbCommand cmd)
    {
      throw new NotImplementedException("Brak możliwości edycji elementów ADM");
    }

    #endregion
  }
}
