/*
 * Describes the columns of one terminal log point: eleven columns of its own on top of the base
 * feature's, plus the query fields for its id and position. A shared instance is kept in Instance,
 * and FillColumns lists the columns in a fixed order after the base's.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Features.Columns;

namespace Obvetor.MapaSTv3.Core.Features
{
    /// <summary>
    /// Map point for one position record of a vehicle terminal's log (DTG or ELTE): its status, time,
    /// speed and course, the status's to-do and its description, and the terminal it came from.
    /// Columns and their DB fields are those of the maps service's terminal log query.
    /// </summary>
    public class TsLogFeature : SwdFeature
    {
        /// <summary>
        /// Created once, when the type is first used, and returned by Instance.
        /// </summary>
        private static TsLogFeature instance = new TsLogFeature();

        private Int32FeatureColumn status;
        private DateTimeFeatureColumn time;
        private DoubleFeatureColumn speed;
        private Int32FeatureColumn course;
        private Int32FeatureColumn logType;
        private StringFeatureColumn description;
        private Int32FeatureColumn gpsValid;
        private Int32FeatureColumn todo;
        private StringFeatureColumn todoDescription;
        private Int64FeatureColumn terminalId;
        private Int32FeatureColumn terminalKind;

        public TsLogFeature()
            : base()
        {
            // The last argument is the query field the column reads; the columns marked IsInternal
            // are given no display name.
            this.status = new Int32FeatureColumn(-1, "STATUS", "log_status");
            this.time = new DateTimeFeatureColumn(4, "CZAS", "log_time");
            this.speed = new DoubleFeatureColumn(5, "PREDKOSC", "log_speed");
            this.course = new Int32FeatureColumn(6, "KIERUNEK", "log_course");
            this.logType = new Int32FeatureColumn(-1, null, "log_type") { IsInternal = true };
            this.description = new StringFeatureColumn(7, "OPIS", "log_desc");
            this.gpsValid = new Int32FeatureColumn(-1, null, "gps_valid") { IsInternal = true };
            this.todo = new Int32FeatureColumn(-1, null, "log_todo") { IsInternal = true };
            this.todoDescription = new StringFeatureColumn(8, "STATUS_OPIS", "log_todo_desc");
            this.terminalId = new Int64FeatureColumn(-1, null, "ts_id") { IsInternal = true };
            this.terminalKind = new Int32FeatureColumn(-1, null, "ts_kind") { IsInternal = true };

            // The base's id and position columns are bound to the log's own fields.
            this.Id.Set("log_id");
            this.Longitude.Set("log_longitude");
            this.Latitude.Set("log_latitude");
        }

        public static TsLogFeature Instance
        {
            get { return TsLogFeature.instance; }
        }

        public DateTimeFeatureColumn Time
        {
            get { return this.time; }
        }

        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            // Called first, so the list starts with the base's columns, followed by these eleven
            // in the order written here.
            base.FillColumns(swdColumns);

            swdColumns.AddRange(new ISwdFeatureColumn[]{
                this.status, this.time, this.speed, this.course, this.logType, this.description,
                this.gpsValid, this.todo, this.todoDescription, this.terminalId, this.terminalKind
            });
        }
    }
}
