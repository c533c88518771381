/*
 * Defines a feature record whose columns each map to a disp_ source column. There are four Int64
 * columns ending in ou_id, eleven timestamp columns disp_event_00 to disp_event_90, and a reserve
 * id. The record's key and position are bound to disp_id and the reserve longitude and latitude.
 * FillColumns appends the base columns and then these sixteen to the caller's list in a fixed
 * order. Each property returns the very column object that FillColumns registers, so a value set
 * through a property is the value the list holds. Bsis holds attached GalneniaSisFeature objects
 * and is kept outside the column list.
 */
namespace Obvetor.MapaSTv3.Core.Features
{
    using System.Collections.Generic;
    using Obvetor.DBAccess.Facade;
    using Obvetor.MapaSTv3.Core.Features.Columns;

    public class GalneniaDispFeature : SwdFeature
    {
        /// <summary>
        /// Each column object is created once per feature, with its source column name as the third
        /// argument. The first arguments count up from 4 to 19 in field order, which is also the
        /// order in which FillColumns appends them.
        /// </summary>
        private Int64FeatureColumn operatorOuId = new Int64FeatureColumn(4, "", "disp_operator_ou_id");

        private Int64FeatureColumn return2OuId = new Int64FeatureColumn(5, "", "disp_return_2_ou_id");

        private Int64FeatureColumn bsisUserOuId = new Int64FeatureColumn(6, "", "disp_bsis_user_ou_id");

        private Int64FeatureColumn bsisTmpUserOuId = new Int64FeatureColumn(7, "", "disp_bsis_tmp_user_ou_id");

        /// <summary>
        /// There are eleven timestamp columns, one per disp_event_ suffix. The suffixes skip values
        /// (00, 10, 20, 22, 25, ...), so each is identified by its field name and not by a running
        /// count.
        /// </summary>
        private DateTimeFeatureColumn event00 = new DateTimeFeatureColumn(8, "", "disp_event_00");

        private DateTimeFeatureColumn event10 = new DateTimeFeatureColumn(9, "", "disp_event_10");

        private DateTimeFeatureColumn event20 = new DateTimeFeatureColumn(10, "", "disp_event_20");

        private DateTimeFeatureColumn event22 = new DateTimeFeatureColumn(11, "", "disp_event_22");

        private DateTimeFeatureColumn event25 = new DateTimeFeatureColumn(12, "", "disp_event_25");

        private DateTimeFeatureColumn event27 = new DateTimeFeatureColumn(13, "", "disp_event_27");

        private DateTimeFeatureColumn event30 = new DateTimeFeatureColumn(14, "", "disp_event_30");

        private DateTimeFeatureColumn event40 = new DateTimeFeatureColumn(15, "", "disp_event_40");

        private DateTimeFeatureColumn event45 = new DateTimeFeatureColumn(16, "", "disp_event_45");

        private DateTimeFeatureColumn event50 = new DateTimeFeatureColumn(17, "", "disp_event_50");

        private DateTimeFeatureColumn event90 = new DateTimeFeatureColumn(18, "", "disp_event_90");

        private Int64FeatureColumn reserveId = new Int64FeatureColumn(19, "", "disp_reserve_id");

        /// <summary>
        /// This list is not among the registered columns. It starts empty and exists for the whole
        /// life of the feature.
        /// </summary>
        private List<GalneniaSisFeature> bsis = new List<GalneniaSisFeature>();

        public GalneniaDispFeature()
            : base()
        {
            // definicja klucza geograficznego
            this.Id.Set("disp_id");
            // Binds the inherited key and coordinates to disp_ columns, so the feature's position
            // comes from the reserve coordinates and not from any item in Bsis.
            this.Longitude.Set("disp_reserve_longitude");
            this.Latitude.Set("disp_reserve_latitude");
        }

        public Int64FeatureColumn OperatorOuId
        {
            get
            {
                return this.operatorOuId;
            }
        }

        public Int64FeatureColumn Return2OuId
        {
            get
            {
                return this.return2OuId;
            }
        }

        public Int64FeatureColumn BsisUserOuId
        {
            get
            {
                return this.bsisUserOuId;
            }
        }

        public Int64FeatureColumn BsisTmpUserOuId
        {
            get
            {
                return this.bsisTmpUserOuId;
            }
        }

        public DateTimeFeatureColumn Event00
        {
            get
            {
                return this.event00;
            }
        }

        public DateTimeFeatureColumn Event10
        {
            get
            {
                return this.event10;
            }
        }

        public DateTimeFeatureColumn Event20
        {
            get
            {
                return this.event20;
            }
        }

        public DateTimeFeatureColumn Event22
        {
            get
            {
                return this.event22;
            }
        }

        public DateTimeFeatureColumn Event25
        {
            get
            {
                return this.event25;
            }
        }

        public DateTimeFeatureColumn Event27
        {
            get
            {
                return this.event27;
            }
        }

        public DateTimeFeatureColumn Event30
        {
            get
            {
                return this.event30;
            }
        }

        public DateTimeFeatureColumn Event40
        {
            get
            {
                return this.event40;
            }
        }

        public DateTimeFeatureColumn Event45
        {
            get
            {
                return this.event45;
            }
        }

        public DateTimeFeatureColumn Event50
        {
            get
            {
                return this.event50;
            }
        }

        public DateTimeFeatureColumn Event90
        {
            get
            {
                return this.event90;
            }
        }

        public Int64FeatureColumn ReserveId
        {
            get
            {
                return this.reserveId;
            }
        }

        /// <summary>
        /// Returns the same list instance every time, so callers add or remove GalneniaSisFeature
        /// items in place and see each other's changes.
        /// </summary>
        public List<GalneniaSisFeature> Bsis
        {
            get
            {
                return this.bsis;
            }
        }

        /// <summary>
        /// Base columns go first, then the sixteen disp columns in field order. Code that reads the
        /// list by position depends on this order, so inserting a column in the middle shifts every
        /// column after it.
        /// </summary>
        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            base.FillColumns(swdColumns);

            swdColumns.AddRange(new ISwdFeatureColumn[]
            {
                this.operatorOuId,
                this.return2OuId,
                this.bsisUserOuId,
                this.bsisTmpUserOuId,
                this.event00,
                this.event10,
                this.event20,
                this.event22,
                this.event25,
                this.event27,
                this.event30,
                this.event40,
                this.event45,
                this.event50,
                this.event90,
                this.reserveId
            });
        }
    }
}
