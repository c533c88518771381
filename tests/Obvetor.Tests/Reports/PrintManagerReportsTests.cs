/*
 * Builds two printed reports, an incident card and a reserve report, from entities made in memory,
 * runs each through PrintManager and checks the text produced. Each test first loads its entity
 * into the report. Build then sets the title, header and creator, loads the report as the given
 * print kind and builds a preview. Only after that is the content read back from the report
 * object.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.PrintingFramework;
using Obvetor.ObraTix.PrintingFramework.Reports.Ewid;
using Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry;
using Obvetor.ObraTix.PrintingFramework.Reports.Reserve;
using Xunit;

namespace Obvetor.Tests.Reports
{
    // The printed reports built from entities made here (no database): PrintManager takes a report,
    // applies its description and page settings and builds the document; the report's content is
    // read back through the report stand-in (a label's text, a table row's cells).
    [Collection("DataFramework")]
    public class PrintManagerReportsTests
    {
        /// <summary>
        /// The DAO factory gets a null access, and a logged user record is set before any report is
        /// built, so nothing here touches a database.
        /// </summary>
        public PrintManagerReportsTests()
        {
            DataFramework.DAOFactory = new DAOFactoryImpl(null);
            DataFramework.LoggedUser = new DataFramework.LoggedUserRecord(1, null, null, 1, "Jan Dyżurny", null, false, "jd", null, false);
        }

        /// <summary>
        /// Order matters here: the description is filled before LoadContent, and PrintPreview
        /// builds the document before ReadContent, so the returned list holds the finished labels
        /// and rows of the report.
        /// </summary>
        private static List<string> Build(ReportTemplate report, PrintKind kind)
        {
            PrintManager manager = new PrintManager { DocumentTitle = "Wydruk testowy" };
            manager.Description.Title1 = "KARTA";
            manager.Description.Creator = "Jan Dyżurny";
            manager.LoadContent(report, kind);
            manager.PrintPreview();
            return report.ReadContent();
        }

        [Fact]
        public void IncidentCard_HoldsTheIncidentAndItsMainNotice()
        {
            Incident incident = new Incident
            {
                Description = "Pożar magazynu", LocStreet = "Polna", LocAddrPoint = "5", LocObjectName = "Hala B",
                EwidNo = "123456789012", Inception = new DateTime(2024, 3, 12, 10, 15, 0),
                DispatchedBSISList = new List<DispatchedBSIS>(),
                Incident2NoticeList = new List<Incident2Notice>
                {
                    new Incident2Notice { Main = true, NoticeId = 7, Notice = new Notice { Id = 7, SrcSurname = "Kowalski", SrcName = "Jan", SrcPhoneNo = "600100200" } }
                }
            };
            IncidentCardReport card = new IncidentCardReport();
            card.LoadData(incident);

            // The content is a list, so each Contains below must match one whole label text, not a
            // part of one.
            List<string> content = Build(card, PrintKind.INCIDENT_CARD_REPORT);

            // The title label keeps a trailing newline, so the match needs it.
            Assert.Contains("KARTA\n", content);
            Assert.Contains("Pożar magazynu", content);
            // Street and address point are joined by one space; the source's surname comes before
            // the given name.
            Assert.Contains("Polna 5", content);
            Assert.Contains("Hala B", content);
            Assert.Contains("Kowalski Jan", content);
            Assert.Contains("600100200", content);
            // The inception is printed as day-month-year followed by hours and minutes.
            Assert.Contains("12-03-2024 10:15", content);
            // The page setup's description fills the template's header and creator labels.
            Assert.Contains("Sporządził:", content);
            Assert.Contains("Jan Dyżurny", content);
        }

        [Fact]
        public void ReserveReport_HoldsTheReserveAndItsAssignments()
        {
            Reserve reserve = new Reserve { ReserveName = "Odwód Północ", Cryptonym = "BURZA", OrderNo = "12/2024", Variation = "II" };
            reserve.ReserveFormDirectionList = new List<ReserveFormDirection> { new ReserveFormDirection { Direction = "Gdańsk", Spot = "Rondo", Delay = "30 min" } };
            List<ReserveReport.AssignmentElementRow> assignments = new List<ReserveReport.AssignmentElementRow>
            {
                new ReserveReport.AssignmentElementRow { Function = "Dowódca", Name = "GBA 2,5/16", Cast = "6", Cryptonym = "301-21", UserOU = "JRG 1", PhoneNumber = "998" }
            };
            ReserveReport report = new ReserveReport();
            report.LoadData(reserve, assignments);

            // Joining the lines lets the asserts match part of a line, such as one table row.
            string content = string.Join("\n", Build(report, PrintKind.RESERVE_REPORT));

            Assert.Contains("Odwód Północ", content);
            Assert.Contains("BURZA", content);
            Assert.Contains("12/2024", content);
            // A table row reads as its cells in column order, separated by tabs.
            Assert.Contains("Gdańsk\tRondo\t30 min", content);
            Assert.Contains("Dowódca\tGBA 2,5/16\t6\t301-21\tJRG 1\t998", content);
        }
    }
}
