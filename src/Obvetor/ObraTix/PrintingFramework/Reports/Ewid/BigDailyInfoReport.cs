/*
 * Declares a report class deriving from ReportTemplate, whose layout is built from DevExpress
 * XtraReports controls held as private fields: tables, rows, cells, labels, lines, picture boxes,
 * a panel and three charts. The constructor runs the base constructor first and then
 * InitializeComponent, and every control field stays null until that call assigns it. The field
 * names group the controls by topic: overall incident, dead and injured counts; size tables for
 * fires and Mz; a false-alarm table; charts; and labels for Kgp, Kgsg, Sar, Glw, Paa, Coas, Imgw,
 * meteo, transport, Wzkuw and forest-fire data. A BigDailyInfoData field sits beside the controls,
 * and the constructor leaves it unset.
 */
using Obvetor.ObraTix.Model.Entities.EWID;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Obvetor.LogWriter;
using System.Drawing.Imaging;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class BigDailyInfoReport : ReportTemplate
    {
        //
        // PROPERTIES
        //

        private BigDailyInfoData data;

        /// <summary>
        /// Container field in the Windows Forms designer style; the constructor does not set it
        /// directly.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer layout table. Its rows and cells use a dotted numbering in their names, for
        /// example xrTableRow1_3_1 with xrTableCell1_3_1, so a field's suffix is how the rows,
        /// cells and labels that share a number are matched.
        /// </summary>
        private XRTable xrTableMain;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        /// <summary>
        /// The suffix depth follows the name scheme: 1_3 sits under 1, and 1_3_1 through 1_3_3 sit
        /// under 1_3. Adding a row means choosing a suffix that keeps this scheme readable.
        /// </summary>
        private XRTableRow xrTableRow1_1;
        private XRTableCell xrTableCell1_1;
        private XRTableRow xrTableRow1_3;
        private XRTableCell xrTableCell1_3;
        private XRTableRow xrTableRow1_3_1;
        private XRTableCell xrTableCell1_3_1;
        private XRTableRow xrTableRow1_3_2;
        private XRTableCell xrTableCell1_3_2;
        private XRTableRow xrTableRow1_3_3;
        private XRTableCell xrTableCell1_3_3;
        private XRTableRow xrTableRow1_4;
        private XRTableCell xrTableCell1_4;
        private XRTableRow xrTableRow1_5;
        private XRTableCell xrTableCell1_5;
        private XRTableRow xrTableRow1_5_1;
        private XRTableCell xrTableCell1_5_1;
        private XRTableRow xrTableRow1_5_2;
        private XRTableCell xrTableCell1_5_2;
        /// <summary>
        /// Second top-level group of the outer table. It goes deeper than group 1, with sub-rows
        /// under 2_1, 2_7 and 2_8.
        /// </summary>
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell2;
        private XRTableRow xrTableRow2_1;
        private XRTableCell xrTableCell2_1;
        private XRTableRow xrTableRow2_1_1;
        private XRTableCell xrTableCell2_1_1;
        private XRTableRow xrTableRow2_2;
        private XRTableCell xrTableCell2_2;
        private XRTableRow xrTableRow2_3;
        private XRTableCell xrTableCell2_3;
        private XRTableRow xrTableRow2_4;
        private XRTableCell xrTableCell2_4;
        private XRTableRow xrTableRow2_5;
        private XRTableCell xrTableCell2_5;
        private XRTableRow xrTableRow2_6;
        private XRTableCell xrTableCell2_6;
        private XRTableRow xrTableRow2_7;
        private XRTableCell xrTableCell2_7;
        private XRTableRow xrTableRow2_7_1;
        private XRTableCell xrTableCell2_7_1;
        private XRTableRow xrTableRow2_7_2;
        private XRTableCell xrTableCell2_7_2;
        private XRTableRow xrTableRow2_8;
        private XRTableCell xrTableCell2_8;
        private XRTableRow xrTableRow2_8_1;
        private XRTableCell xrTableCell2_8_1;
        private XRTableRow xrTableRow2_8_2;
        private XRTableCell xrTableCell2_8_2;
        private XRTableRow xrTableRow2_8_3;
        private XRTableCell xrTableCell2_8_3;
        private XRTableRow xrTableRow2_9;
        private XRTableCell xrTableCell2_9;
        /// <summary>
        /// Third top-level row. A separate xrTableRow3_Images row further down carries the same
        /// number with an Images suffix.
        /// </summary>
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell3;
        /// <summary>
        /// Two logo picture boxes, numbered 1 and 2. The other image topics below use the same
        /// pairing.
        /// </summary>
        private XRPictureBox xrPictureBoxPSPLogo2;
        private XRPictureBox xrPictureBoxPSPLogo1;
        /// <summary>
        /// Labels numbered like the table rows (xrLabel1_1, xrLabel1_3_1, ...) share suffixes with
        /// those rows. xrLabel444 and the plain numbers from xrLabel3 onward do not follow that
        /// scheme.
        /// </summary>
        private XRLabel xrLabel1;
        private XRLabel xrLabel1_1;
        private XRTableRow xrTableRow1_2;
        private XRTableCell xrTableCell1_2;
        private XRLabel xrLabel1_2;
        private XRLabel xrLabel1_3;
        private XRLabel xrLabel1_3_1;
        private XRLabel xrLabel1_3_2;
        private XRLabel xrLabel1_3_3;
        private XRLabel xrLabel1_4;
        private XRLabel xrLabel1_5;
        private XRLabel xrLabel1_5_1;
        private XRLabel xrLabel1_5_2;
        private XRLabel xrLabel2;
        private XRLabel xrLabel2_1;
        private XRLabel xrLabel2_1_1;
        private XRLabel xrLabel2_2;
        private XRLabel xrLabel2_3;
        private XRLabel xrLabel2_4;
        private XRLabel xrLabel2_5;
        private XRLabel xrLabel2_6;
        private XRLabel xrLabel2_7;
        private XRLabel xrLabel2_7_1;
        private XRLabel xrLabel2_7_2;
        private XRLabel xrLabel2_8;
        private XRLabel xrLabel2_8_1;
        private XRLabel xrLabel2_8_2;
        private XRLabel xrLabel444;
        private XRLabel xrLabel2_8_3;
        private XRLabel xrLabel2_9;
        private XRLabel xrLabel3;
        private XRLine xrLine3;
        private XRLine xrLine2;
        /// <summary>
        /// From here on, labels with descriptive names such as xrLabelIncidentsCount or
        /// xrLabelDeadInFires are interleaved with plainly numbered labels. Only the descriptive
        /// names show which value a label is meant for.
        /// </summary>
        private XRLabel xrLabelIncidentsCount;
        private XRLabel xrLabel5;
        private XRLabel xrLabelDeadInMz;
        private XRLabel xrLabelDeadInFires;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabelDeadOthersCount;
        private XRLabel xrLabel7;
        private XRLabel xrLabelDeadRescuersCount;
        private XRLabel xrLabel6;
        /// <summary>
        /// The dead counts are split four ways by name: total, rescuers, others, and those in fires
        /// or Mz. The injured labels below repeat the rescuers, fires and Mz split but have no
        /// total or others label.
        /// </summary>
        private XRLabel xrLabelDeadCount;
        private XRLabel xrLabelInjuredInMz;
        private XRLabel xrLabelInjuredInFires;
        private XRLabel xrLabel14;
        private XRLabel xrLabel12;
        private XRLabel xrLabel13;
        private XRLabel xrLabelInjuredRescuersCount;
        private XRLabel xrLabel11;
        private XRLabel xrLabel15;
        private XRLabel xrLabelFiremenCount;
        private XRLabel xrLabel18;
        private XRLabel xrLabelVehiclesCount;
        private XRLabel xrLabel16;
        private XRLabel xrLabel17;
        private XRLabel xrLabelFiresCount;
        private XRLabel xrLabel19;
        private XRLabel xrLabelMzCount;
        private XRLabel xrLabel20;
        private XRLabel xrLabelFalseAlarmsCount;
        private XRLabel xrLabel21;
        /// <summary>
        /// Fire-size table. Every size name (Small, Medium, Big, VeryBig) has a count cell, but
        /// only Big and VeryBig also have Place and Object cells. Small and Medium rows are filled
        /// out with plainly numbered cells.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow29;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCellSmallFiresCount;
        private XRTableCell xrTableCell16;
        private XRTableRow xrTableRow31;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCellBigFiresCount;
        private XRTableCell xrTableCellBigFiresPlace;
        private XRTableCell xrTableCellBigFiresObject;
        private XRTableRow xrTableRow32;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCellVeryBigFiresCount;
        private XRTableCell xrTableCellVeryBigFiresPlace;
        private XRTableCell xrTableCellVeryBigFiresObject;
        private XRTableCell xrTableCell6;
        private XRTableRow xrTableRow30;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCellMediumFiresCount;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell17;
        /// <summary>
        /// Mz-size table with five size names (Small, Local, Medium, Big, Gigantic). As in the fire
        /// table, only the two largest sizes have Place and Object cells next to their count.
        /// </summary>
        private XRTable xrTable2;
        private XRTableRow xrTableRow37;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCellSmallMzCount;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableRow xrTableRow33;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCellLocalMzCount;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableRow xrTableRow34;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCellMediumMzCount;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableRow xrTableRow35;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCellBigMzCount;
        private XRTableCell xrTableCellBigMzPlace;
        private XRTableCell xrTableCellBigMzObject;
        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCellGiganticMzCount;
        private XRTableCell xrTableCellGiganticMzPlace;
        private XRTableCell xrTableCellGiganticMzObject;
        /// <summary>
        /// False-alarm table. Its three named value cells are GoodFaith, Malicious and
        /// FlaseAlarmsInstalation, and any code that looks them up must use that field name exactly
        /// as spelled.
        /// </summary>
        private XRTable xrTable3;
        private XRTableRow xrTableRow38;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow39;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCellFalseAlarmsGoodFaith;
        private XRTableRow xrTableRow40;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCellFalseAlarmsMalicious;
        private XRTableRow xrTableRow41;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCellFlaseAlarmsInstalation;
        private XRLabel xrLabel22;
        /// <summary>
        /// Date label placed among the chart controls, separate from the forest-fire dates further
        /// down.
        /// </summary>
        private XRLabel xrLabelChartDateStart;
        /// <summary>
        /// Panel followed by three charts, one each named for fires, rescuers and Mz.
        /// </summary>
        private XRPanel xrPanel1;
        private XRChart xrChartFires;
        private XRChart xrChartRescuers;
        private XRChart xrChartMz;
        private XRLabel xrLabel23;
        private XRLabel xrLabelFiresData;
        private XRLabel xrLabel24;
        private XRLabel xrLabel25;
        private XRLabel xrLabelMzData;
        private XRLabel xrLabel26;
        /// <summary>
        /// Kgp block: injured, dead and accident counts plus a description label, each beside
        /// plainly numbered labels.
        /// </summary>
        private XRLabel xrLabelKgpInjuredCount;
        private XRLabel xrLabelKgpDeadCount;
        private XRLabel xrLabel32;
        private XRLabel xrLabel31;
        private XRLabel xrLabel30;
        private XRLabel xrLabelKgpAccidentsCount;
        private XRLabel xrLabel28;
        private XRLabel xrLabel27;
        private XRLabel xrLabel33;
        private XRLabel xrLabelKgpDescription;
        /// <summary>
        /// Single data labels, one each for Kgsg, Sar, Glw, Paa and Coas, each paired by position
        /// with a numbered label.
        /// </summary>
        private XRLabel xrLabelKgsgData;
        private XRLabel xrLabel29;
        private XRLabel xrLabelSarData;
        private XRLabel xrLabel34;
        private XRLabel xrLabelGlwData;
        private XRLabel xrLabel35;
        private XRLabel xrLabelPaaData;
        private XRLabel xrLabel36;
        private XRLabel xrLabelCoasData;
        private XRLabel xrLabel37;
        private XRLabel xrLabel38;
        /// <summary>
        /// Imgw data is split into three labels named Wisla, Przymorze and Odra.
        /// </summary>
        private XRLabel xrLabelImgwWisla;
        private XRLabel xrLabel39;
        private XRLabel xrLabelImgwPrzymorze;
        private XRLabel xrLabel44;
        private XRLabel xrLabelImgwOdra;
        private XRLabel xrLabel42;
        private XRLabel xrLabel41;
        private XRLabel xrLabel40;
        private XRLabel xrLabel45;
        private XRLabel xrLabel43;
        /// <summary>
        /// Meteo data comes in two parallel pairs, a time label and a data label each, one pair
        /// marked Approx and one not.
        /// </summary>
        private XRLabel xrLabelMeteoApproxTime;
        private XRLabel xrLabelMeteoTime;
        private XRLabel xrLabelMeteoApproxData;
        private XRLabel xrLabelMeteoData;
        private XRLabel xrLabel47;
        private XRLabel xrLabel46;
        /// <summary>
        /// Transport data is split into road, railway and air labels, followed by a Wzkuw data
        /// label.
        /// </summary>
        private XRLabel xrLabelRoadTransportData;
        private XRLabel xrLabelRailwayTransportData;
        private XRLabel xrLabel48;
        private XRLabel xrLabelAirTransportData;
        private XRLabel xrLabel50;
        private XRLabel xrLabel51;
        private XRLabel xrLabelWzkuwData;
        private XRLabel xrLabel49;
        /// <summary>
        /// Forest-fire date label, then image pairs numbered 1 and 2 for forest fires, fires and
        /// Mz, the same way as the logos.
        /// </summary>
        private XRLabel xrLabelForestFiresDate;
        private XRPictureBox xrPictureBoxForestFiresImage2;
        private XRPictureBox xrPictureBoxForestFiresImage1;
        private XRPictureBox xrPictureBoxFiresImage2;
        private XRPictureBox xrPictureBoxFiresImage1;
        private XRPictureBox xrPictureBoxMzImage2;
        private XRPictureBox xrPictureBoxMzImage1;
        /// <summary>
        /// Creator name and title labels, followed by a row and label named for cooperation.
        /// </summary>
        private XRLabel xrLabelCreatorName;
        private XRLabel xrLabelCreatorTitle;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell22;
        private XRLabel xrLabelCooperation;
        private XRLabel xrLabel53;
        private XRLabel xrLabel4;
        private XRLabel xrLabel52;
        /// <summary>
        /// Prediction-date label, separate from xrLabelForestFiresDate. The field name is spelled
        /// Fores here, and references must match it.
        /// </summary>
        private XRLabel xrLabelForesFiresPredictionDate;
        /// <summary>
        /// Table named for optional points, with a row named Empty.
        /// </summary>
        private XRTable xrTableOptionalPoints;
        private XRTableRow xrTableRowEmpty;
        private XRTableCell xrTableCell21;
        /// <summary>
        /// Image rows whose names reuse the suffixes 1_5_1, 1_5_2 and 3 of the main-table rows,
        /// with Images appended.
        /// </summary>
        private XRTableRow xrTableRow1_5_1_Images;
        private XRTableCell xrTableCell25;
        private XRTableRow xrTableRow1_5_2_Images;
        private XRTableCell xrTableCell26;
        private XRTableRow xrTableRow3_Images;
        private XRTableCell xrTableCell27;

        //
        // CONSTRUCTORS
        //

        public BigDailyInfoReport()
            : base()
        {
            // ReportTemplate cannot assign this class's private fields, so until this call returns
            // every control field is null. Any code that reads or changes a control has to run
            // after it.
            InitializeComponent(); // create report content
        }
    }
}
