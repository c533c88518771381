/*
 * Defines an organization-unit map feature as a set of typed columns on top of SwdFeature. Each
 * column is built from a position, a header label and a source field name. The constructor points
 * the inherited Id, Longitude and Latitude columns at their ou_ fields. FillColumns lets the base
 * add its columns first and then appends these nine in position order 4 to 12, and read-only
 * properties expose the same column instances.
 */
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Features
{
    public class PspOuFeature : SwdFeature
    {
        /// <summary>
        /// Positions 4 to 12 run without gaps, and the FillColumns list keeps that same order. A
        /// new column should take the next free number and be appended there at the matching place.
        /// </summary>
        private StringFeatureColumn name = new StringFeatureColumn(4, "NAZWA", "ou_name");
        private StringFeatureColumn number = new StringFeatureColumn(5, "NR_JRG", "ou_nr");
        private EnumFeatureColumn<OrganizationUnitTypes> type = new EnumFeatureColumn<OrganizationUnitTypes>(6, "TYP", "ou_type_id");
        private StringFeatureColumn cryptonym = new StringFeatureColumn(7, "KRYPTONIM", "ou_cryptonym");
        private StringFeatureColumn channel = new StringFeatureColumn(8, "KANAL", "ou_channel");
        private StringToBoolFeatureColumn ksrg = new StringToBoolFeatureColumn(9, "KSRG", "ou_ksrg");
        private StringFeatureColumn managamentStation = new StringFeatureColumn(10, "STANOWISKO_KIEROWANIA", "ou_managament_station");
        private StringFeatureColumn central = new StringFeatureColumn(11, "CENTRALA", "ou_central");
        private StringFeatureColumn dspCode = new StringFeatureColumn(12, "KOD DSP", "ou_dsp");

        public PspOuFeature()
        {
            Id.Set("ou_id");
            Longitude.Set("ou_longitude");
            Latitude.Set("ou_latitude");
        }

        public StringFeatureColumn Name => name;
        public StringFeatureColumn Number => number;
        public EnumFeatureColumn<OrganizationUnitTypes> Type => type;
        public StringFeatureColumn Cryptonym => cryptonym;
        public StringFeatureColumn Channel => channel;
        public StringToBoolFeatureColumn Ksrg => ksrg;
        public StringFeatureColumn ManagamentStation => managamentStation;
        public StringFeatureColumn Central => central;
        public StringFeatureColumn DspCode => dspCode;

        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            base.FillColumns(swdColumns);

            swdColumns.AddRange(new ISwdFeatureColumn[] { name, number, type, cryptonym, channel, ksrg, managamentStation, central, dspCode });
        }
    }
}
