/*
 * Declares the map-data operations of the business layer. Some are single lookups of a coordinate
 * point or related ids by a numeric id. The rest return typed feature lists, chosen by a filter
 * object, by an id string, or by an id with a time window and row cap.
 */
using System;
using System.Collections.Generic;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources.Filters;

namespace Obvetor.ObraTix.Services.Facade
{
  public interface IMapsService : IGenericBusinessService<IServicesFactory>
  {
    GeoPoint GetOuCoords(Int64 ouId);
    /// <summary>
    /// The return type is nullable, so an implementation can report that no id matches without
    /// throwing.
    /// </summary>
    Int64? GetBsisIdByDispatchId(Int64 dispatchId);
    List<Int64> GetBsisIdsByIncidentId(Int64 incidentId);
    List<PspOuFeature> GetOuFeatures(OuFilter filter);
    List<PspKogFeature> GetKogFeatures(KogFilter filter);
    List<GalneniaSisFeature> GetSisFeatures(SisFilter filter);
    List<GalneniaSisFeature> GetOtherSisFeatures(SisFilter filter);
    List<GalneniaSisFeature> GetSisFeaturesByIncId(String incId);
    List<GalneniaSisFeature> GetSisFeaturesByOuId(String ouId);
    List<PspRepFeature> GetRepFeatures(RepFilter filter);
    List<PspIncFeature> GetIncFeatures(IncFilter filter);
    List<GalneniaIncCprFeature> GetIncCprFeatures(IncFilter filter);
    List<TsLogFeature> GetTsLogFeatures(TsLogFilter filter);
    List<GalneniaSisFeature> GetSisTrackingFeatures(Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows);
    List<PspIncFeature> GetIncTrackingFeatures(Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows);
  }
}
