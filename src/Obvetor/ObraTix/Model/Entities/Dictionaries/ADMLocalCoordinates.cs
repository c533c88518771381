/*
 * Holds one WGS84 position for the ADM element given by admId, as a persistent entity whose
 * setters pass the old and the new value to SetChanged before storing the new one.
 */
namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Local coordinates (WGS84) of an ADM element (SWD_GEO_ADM_LOC_COORDINATES).
    /// </summary>
    public class ADMLocalCoordinates : Abstract.StandardPersistentEntity
    {
        private long admId;
        private double longitude;
        private double latitude;

        public long AdmId
        {
            get { return admId; }
            set { SetChanged(admId, value); admId = value; }
        }

        public double Longitude
        {
            get { return longitude; }
            set { SetChanged(longitude, value); longitude = value; }
        }

        public double Latitude
        {
            get { return latitude; }
            set { SetChanged(latitude, value); latitude = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_ADM_LOC_COORDINATES";
        }

        /// <summary>
        /// CloneEntity runs first with the readOnly flag, then the three fields are written
        /// straight into the clone's private fields, so the clone's setters and their SetChanged
        /// calls do not run.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            ADMLocalCoordinates ent = new ADMLocalCoordinates();
            CloneEntity(ent, readOnly);
            ent.admId = admId;
            ent.longitude = longitude;
            ent.latitude = latitude;
            return ent;
        }
    }
}
