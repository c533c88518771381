/*
 * Checks two kinds of availability-table rows without a database. A KW row's SIS3 and SIS4 columns
 * each show one unit type's P, W and A counts as "P / W / A", and any count left unset shows as 0.
 * KW and KG rows each work out a vehicle ratio.
 */
using System;
using Obvetor.ObraTix.Model.Entities.Incidents.AvailabilityTable;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    public class AvailabilityTableTests
    {
        [Fact]
        public void KWRow_SisCellsReadTheRowOfTheirUnitType()
        {
            var row = new KWAvailabilityTableOuRow("KW", 1, "01", DateTime.Now);
            row.Sis3["PSP"]["P"] = 5; row.Sis3["PSP"]["W"] = 2; row.Sis3["PSP"]["A"] = 3;
            row.Sis3["OSP"]["P"] = 7;
            row.Sis3["ZSP"]["A"] = 1;

            Assert.Equal("5 / 2 / 3", row.SIS3PSP);
            Assert.Equal("7 / 0 / 0", row.SIS3Osp);
            Assert.Equal("0 / 0 / 0", row.SIS3OspKsrg);
            Assert.Equal("0 / 0 / 1", row.SIS3Zsp);
            Assert.Equal("0 / 0 / 0", row.SIS4PSP);
        }

        [Fact]
        public void Ratios_TruncateClampAndGiveZeroWithoutVehicles()
        {
            var kw = new KWAvailabilityTableOuRow("KW", 1, "01", DateTime.Now);
            kw.Vehicles["OSP"]["P"] = 3; kw.Vehicles["OSP"]["A"] = 2;
            kw.Vehicles["ZSP"]["P"] = 4; kw.Vehicles["ZSP"]["A"] = 5;
            kw.VehiclesRateColIndex = 1;
            // In the expected values, 66 is 2 of 3 truncated from 66.67 and 100 is 5 of 4, or 125,
            // clamped; column 0 gives 0.
            Assert.Equal(66, kw.Ratio);
            kw.VehiclesRateColIndex = 3;
            Assert.Equal(100, kw.Ratio);
            kw.VehiclesRateColIndex = 0;
            Assert.Equal(0, kw.Ratio);

            var kg = new KGAvailabilityTableOuRow("KG", 2, "02", DateTime.Now);
            kg.AvailableVehicles = 4; kg.ActionVehicles = 3;
            // 3 action vehicles of 4 available give 75. A negative action count, or zero available
            // vehicles, must give 0 instead of a negative ratio or a division by zero.
            Assert.Equal(75, kg.Ratio);
            kg.ActionVehicles = -1;
            Assert.Equal(0, kg.Ratio);
            kg.AvailableVehicles = 0;
            Assert.Equal(0, kg.Ratio);
        }
    }
}
