/*
 * Base implementation of the maps service. It can clone itself through the shared business-service
 * machinery and offers a helper that builds an SQL coordinate filter, while each map query member
 * throws NotImplementedException. Working results therefore come only from a subclass that
 * overrides those virtual members, and such a subclass should also override Clone so that copies
 * keep its type.
 */
using System;
using System.Collections.Generic;

using Obvetor.DBAccess.Exceptions;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources.Filters;

namespace Obvetor.ObraTix.Services.Implementation
{
  public class MapsServiceImpl : AbstractBusinessService<IServicesFactory>, IMapsService
  {
    #region Constants
    protected const int    DEFAULT_MAX_ROWS = 10000;
    protected const string SQL_SAVE_PATH    = @"C:\";
    #endregion

    #region ICloneable Members

    /// <summary>
    /// Creates a plain MapsServiceImpl and passes it to CloneBusinessService. A subclass that does
    /// not override this method gets clones of this class, whose query members all throw.
    /// </summary>
    public override Object Clone()
    {
      MapsServiceImpl clone = new MapsServiceImpl();
      this.CloneBusinessService(clone);
      return clone;
    }

    #endregion

    #region IMapsService Members

    /// <summary>
    /// Every member in this region is virtual and throws, so the IMapsService contract is met only
    /// where a subclass overrides it.
    /// </summary>
    public virtual GeoPoint GetOuCoords(Int64 ouId)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual Int64? GetBsisIdByDispatchId(Int64 dispatchId)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<Int64> GetBsisIdsByIncidentId(Int64 incidentId)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<PspOuFeature> GetOuFeatures(OuFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<PspKogFeature> GetKogFeatures(KogFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaSisFeature> GetSisFeatures(SisFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaSisFeature> GetOtherSisFeatures(SisFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaSisFeature> GetSisFeaturesByIncId(String incId)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaSisFeature> GetSisFeaturesByOuId(String ouId)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<PspRepFeature> GetRepFeatures(RepFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<PspIncFeature> GetIncFeatures(IncFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaIncCprFeature> GetIncCprFeatures(IncFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<TsLogFeature> GetTsLogFeatures(TsLogFilter filter)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<GalneniaSisFeature> GetSisTrackingFeatures(Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    public virtual List<PspIncFeature> GetIncTrackingFeatures(Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows)
    {
      throw new NotImplementedException("Brak implementacji w klasie bazowej");
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Builds an SQL predicate that keeps rows whose longitude and latitude both lie outside the
    /// range -1 to 1. For example, ("t", "lon", "lat") gives ((t.lon NOT BETWEEN -1 AND 1) AND
    /// (t.lat NOT BETWEEN -1 AND 1)) followed by a trailing space. A row at lon 0.5 is dropped,
    /// while lon 20, lat 50 passes. Under SQL rules a NULL coordinate also fails the test. The
    /// table and field names are inserted exactly as given, without quoting.
    /// </summary>
    protected virtual string GetCoordsFilter(string tableName, string longitudeField, string latitudeField)
    {
      return string.Format("(({0}.{1} NOT BETWEEN -{3} AND {3}) AND ({0}.{2} NOT BETWEEN -{3} AND {3})) ", tableName, longitudeField, latitudeField, 1);
    }

    protected void WriteSqlToFile(String fileName, String sql)
    {
    }

    #endregion
  }
}
