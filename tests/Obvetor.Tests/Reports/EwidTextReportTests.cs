using System.Collections.Generic;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.PrintingFramework.Reports.Ewid;
using Xunit;

namespace Obvetor.Tests.Reports
{
    // The EWID text report's sections filled from an incident record made here: the injured persons'
    // and the commanders' tables grow to their lists and are blanked when the record has none.
    [Collection("DataFramework")]
    public class EwidTextReportTests
    {
        public EwidTextReportTests()
        {
            DataFramework.DAOFactory = new DAOFactoryImpl(null);
        }

        private static Meldunek Record(List<MeldunekRanni> injured, List<MeldunekKierDz> commanders)
        {
            return new Meldunek
            {
                Id = 5, Rodzaj = MeldunekKind.Fire, RanniList = injured, KierDzList = commanders,
                OnzList = new List<MeldunekONZ>(), CheckList = new List<MeldunekCheck>(), MeldunekOpis = new MeldunekOpis { MeldunekId = 5 }
            };
        }

        [Fact]
        public void Sections_ListTheOptionalPartsAndAreBlankWithoutThem()
        {
            EwidTextReport full = new EwidTextReport();
            full.LoadData(Record(
                new List<MeldunekRanni> { new MeldunekRanni { Imie = "Anna", Nazwisko = "Nowak", Wiek = 34, Mck = MeldunekRanniSex.Woman } },
                new List<MeldunekKierDz> { new MeldunekKierDz { Nazwisko = "Lis", Imie = "Adam", Stanowisko = "dowódca JRG", Flaga = MeldunekKierDzStatus.Management } }), true);
            List<string> content = full.ReadContent();
            Assert.Contains("Anna Nowak\tlat 34\tK\t", content);
            Assert.Contains(content, l => l.StartsWith("Lis Adam dowódca JRG"));

            // Loaded again without them, the same report keeps nothing of the earlier fill.
            full.LoadData(Record(new List<MeldunekRanni>(), new List<MeldunekKierDz>()), true);
            string text = string.Join("\n", full.ReadContent());
            Assert.DoesNotContain("Anna Nowak", text);
            Assert.DoesNotContain("Lis Adam", text);
        }
    }
}
