/*
 * Provides the Firebird variant of the map-data service as a subclass of MapsServiceImpl. It
 * overrides the base members for OU coordinates, identifier lookups by dispatch or incident, and
 * feature lists chosen either by filter objects or by an OU with a time range and row limit.
 * ServiceFactoryFirebirdImpl.GetMapsService constructs it without arguments and then configures it
 * through SetUpBusinessService.
 */
using System;
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.ObraTix.Services.Implementation;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation
{
    /// <summary>
    /// Implementacja serwisu map dla Firebirda (na razie - pusta implementacja, do zastąpienia przez właściwą)
    /// </summary>
    public class MapsServiceFirebirdImpl : MapsServiceImpl
    {
        #region Constructors

        /// <summary>
        /// Takes no dependencies, because the factory supplies its setup after construction.
        /// </summary>
        public MapsServiceFirebirdImpl()
        {
        }

        #endregion

        #region MapsServiceImpl members

        public override GeoPoint GetOuCoords(Int64 ouId)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override Int64? GetBsisIdByDispatchId(Int64 dispatchId)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<Int64> GetBsisIdsByIncidentId(Int64 incidentId)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<PspOuFeature> GetOuFeatures(OuFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<PspKogFeature> GetKogFeatures(KogFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<GalneniaSisFeature> GetSisFeatures(SisFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<GalneniaSisFeature> GetOtherSisFeatures(SisFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<GalneniaSisFeature> GetSisFeaturesByIncId(string incId)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<GalneniaSisFeature> GetSisFeaturesByOuId(string ouId)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<PspRepFeature> GetRepFeatures(RepFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<PspIncFeature> GetIncFeatures(IncFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<GalneniaIncCprFeature> GetIncCprFeatures(IncFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<TsLogFeature> GetTsLogFeatures(TsLogFilter filter)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        /// <summary>
        /// Tracking queries are bounded by an OU id, a from/to time window and a maximum row count,
        /// rather than by a filter object.
        /// </summary>
        public override List<GalneniaSisFeature> GetSisTrackingFeatures(System.Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        public override List<PspIncFeature> GetIncTrackingFeatures(System.Int64 ouId, DateTime dateTimeFrom, DateTime dateTimeTo, Int32 maxRows)
        {
            throw new NotImplementedException("Do implementacji w przszłości");
        }

        #endregion
    }
}
