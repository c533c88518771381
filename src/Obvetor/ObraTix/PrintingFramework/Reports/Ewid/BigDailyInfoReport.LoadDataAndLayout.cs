/*
 * Fills a DevExpress daily incident report from a BigDailyInfoData object and then fixes parts of
 * its layout. LoadData copies counts, texts, images and dates into labels and table cells, shows
 * or hides optional rows by the data's flags, loads three charts from serialized layouts, and
 * appends one row for each optional point. It then calls RenameNumbers, which numbers the headings
 * from whichever rows ended up visible, so it has to run after every visibility change.
 * PlaceElements works on the generated bricks: it finds those marked "Anchored" that belong to the
 * two title labels and the two logos, and stretches each title to the gap between the logos.
 * ReportHeader_BeforePrint puts both titles back to a fixed width before the header prints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

using Obvetor.ObraTix.Model.Entities.EWID;


namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public partial class BigDailyInfoReport : ReportTemplate
    {
        /// <summary>
        /// Fill information.
        /// </summary>
        /// <param name="data">Data source.</param>
        /// <param name="netVisible"> Show field data</param>
        public void LoadData(BigDailyInfoData data, bool netVisible)
        {
            // Stored in the instance field, so later members of this report instance work with the
            // most recently loaded data.
            this.data = data;

            // Runs before any row below is filled. Any row visibility it sets is still in place
            // when RenameNumbers reads the rows at the end of this method.
            SwitchNetVisibility(netVisible);

            // The count is joined into a fixed Polish sentence, so the wording does not change
            // with the number (1 and 5 give the same phrasing).
            xrLabelIncidentsCount.Text = "Jednostki Straży Pożarnej interweniowały przy " + data.IncidentsCount + " zdarzeniach.";

            //Data for table 1.1
            xrLabelDeadCount.Text = data.DeadCount.ToString();
            xrLabelDeadInFires.Text = data.DeadInFireCount.ToString();
            xrLabelDeadInMz.Text = data.DeadInMzCount.ToString();
            xrLabelDeadRescuersCount.Text = data.DeadRescuersCount.ToString();
            xrLabelDeadOthersCount.Text = data.DeadOthersCount.ToString();
            xrLabelInjuredRescuersCount.Text = data.InjuredRescuersCount.ToString();
            xrLabelInjuredInFires.Text = data.InjuredRescuersInFireCount.ToString();
            xrLabelInjuredInMz.Text = data.InjuredRescuersInMzCount.ToString();
            xrLabelVehiclesCount.Text = data.VehiclesCount.ToString();
            xrLabelFiremenCount.Text = data.FiremenCount.ToString();

            //Data for table 1.2 and 1.3
            xrLabelFiresCount.Text = data.FiresCount.ToString();
            xrTableCellSmallFiresCount.Text = data.SmallFiresCount.ToString();
            xrTableCellMediumFiresCount.Text = data.MediumFiresCount.ToString();
            xrTableCellBigFiresCount.Text = data.BigFiresCount.ToString();
            xrTableCellVeryBigFiresCount.Text = data.VeryBigFiresCount.ToString();
            xrTableCellBigFiresPlace.Text = data.BigFiresPlace;
            xrTableCellBigFiresObject.Text = data.BigFiresObject;
            xrTableCellVeryBigFiresPlace.Text = data.VeryBigFiresPlace;
            xrTableCellVeryBigFiresObject.Text = data.VeryBigFiresObject;
            xrLabelMzCount.Text = data.MzCount.ToString();
            xrTableCellSmallMzCount.Text = data.SmallMzCount.ToString();
            xrTableCellLocalMzCount.Text = data.LocalMzCount.ToString();
            xrTableCellMediumMzCount.Text = data.MediumMzCount.ToString();
            xrTableCellBigMzCount.Text = data.BigMzCount.ToString();
            // The "Gigantic" cells on the layout are filled from the Disaster members of the data.
            xrTableCellGiganticMzCount.Text = data.DisasterMzCount.ToString();
            xrTableCellBigMzPlace.Text = data.BigMzPlace;
            xrTableCellBigMzObject.Text = data.BigMzObject;
            xrTableCellGiganticMzPlace.Text = data.DisasterMzPlace;
            xrTableCellGiganticMzObject.Text = data.DisasterMzObject;
            xrLabelFalseAlarmsCount.Text = data.FalseAlarmsCount.ToString();
            xrTableCellFalseAlarmsGoodFaith.Text = data.FalseAlarmsGoodFaithCount.ToString();
            xrTableCellFalseAlarmsMalicious.Text = data.FalseAlarmsMaliciousCount.ToString();
            xrTableCellFlaseAlarmsInstalation.Text = data.FalseAlarmsInstallationCount.ToString();

            //Charts
            xrLabelChartDateStart.Text = data.ChartDateStart.ToString("dd-MM-yyyy");

            // The description row and its image row follow the same flag, so they appear or
            // disappear together. When the flag is false, the block is skipped and the label and
            // pictures keep whatever they held before.
            xrTableRow1_5_1.Visible = data.FiresVisible;
            xrTableRow1_5_1_Images.Visible = data.FiresVisible;
            if (data.FiresVisible)
            {
                xrLabelFiresData.Text = data.FiresDescription;
                xrPictureBoxFiresImage1.Image = data.FiresImage1;
                xrPictureBoxFiresImage2.Image = data.FiresImage2;
                // A picture box is hidden whenever its image is null, so a point with only one
                // image shows just that one.
                xrPictureBoxFiresImage1.Visible = data.FiresImage1 != null;
                xrPictureBoxFiresImage2.Visible = data.FiresImage2 != null;
            }
            xrTableRow1_5_2.Visible = data.MzVisible;
            xrTableRow1_5_2_Images.Visible = data.MzVisible;
            if (data.MzVisible)
            {
                xrLabelMzData.Text = data.MzDescription;
                xrPictureBoxMzImage1.Image = data.MzImage1;
                xrPictureBoxMzImage2.Image = data.MzImage2;
                xrPictureBoxMzImage1.Visible = data.MzImage1 != null;
                xrPictureBoxMzImage2.Visible = data.MzImage2 != null;
            }

            //Section 2

            xrTableRow2_1.Visible = !data.KgpCountHidden;
            // The road accident counts are written only when their row is shown.
            if (!data.KgpCountHidden)
            {
                xrLabelKgpAccidentsCount.Text = data.KgpRoadAccidentsCount.ToString();
                xrLabelKgpDeadCount.Text = data.KgpDeadCount.ToString();
                xrLabelKgpInjuredCount.Text = data.KgpInjured.ToString();
            }
            // The description row needs both flags. With KgpVisible true and KgpCountHidden true,
            // the row is still hidden, because it sits under the count row that KgpCountHidden
            // hides.
            xrTableRow2_1_1.Visible = data.KgpVisible && !data.KgpCountHidden;
            if (data.KgpVisible && !data.KgpCountHidden)
            {
                xrLabelKgpDescription.Text = data.KgpData;
            }

            // This row and the ones below follow one pattern: the flag sets the row's visibility,
            // and the text is assigned only when the row is shown.
            xrTableRow2_2.Visible = data.KgsgVisible;
            if (data.KgsgVisible)
            {
                xrLabelKgsgData.Text = data.KgsgData;
            }
            
            xrTableRow2_3.Visible = data.SarVisible;
            if (data.SarVisible)
            {
                xrLabelSarData.Text = data.SarData;
            }
            
            xrTableRow2_4.Visible = data.GlwVisible;
            if (data.GlwVisible)
            {
                xrLabelGlwData.Text = data.GlwData;
            }
            
            xrTableRow2_5.Visible = data.PaaVisible;
            if (data.PaaVisible)
            {
                xrLabelPaaData.Text = data.PaaData;
            }
            
            xrTableRow2_6.Visible = data.CoasVisible;
            if (data.CoasVisible)
            {
                xrLabelCoasData.Text = data.CoasData;
            }

            //IMGW
            xrLabelImgwWisla.Text = data.ImgwWisla;
            // The river texts are assigned with no flag, so these labels are always overwritten,
            // even with null.
            xrLabelImgwOdra.Text = data.ImgwOdra;
            xrLabelImgwPrzymorze.Text = data.ImgwPrzymorze;

            // Only the end day is printed. Times of 06:00 and 18:00 give "od godz.06:00 do
            // godz.18:00 dnia " followed by MeteoDateTo as dd-MM-yyyy, so a range that crosses
            // midnight shows only the closing date.
            xrLabelMeteoTime.Text = "od godz." + data.MeteoDateFrom.ToString("HH:mm") + " do godz." + data.MeteoDateTo.ToString("HH:mm") + " dnia " + data.MeteoDateTo.ToString("dd-MM-yyyy");
            xrLabelMeteoData.Text = data.MeteoData;
            // Unlike the line above, this range prints a date for both ends, so a forecast that
            // spans two days stays unambiguous.
            xrLabelMeteoApproxTime.Text = "od godz." + data.MeteoApproxDateFrom.ToString("HH:mm") + " dnia "
                + data.MeteoApproxDateFrom.ToString("dd-MM-yyyy") + " do godz." + data.MeteoApproxDateTo.ToString("HH:mm") + " dnia " + data.MeteoApproxDateTo.ToString("dd-MM-yyyy");
            xrLabelMeteoApproxData.Text = data.MeteoApproxData;

            // Only the three transport sub-rows are switched here. Their parent row 2.8 keeps its
            // own visibility, which RenameNumbers reads as it is.
            xrTableRow2_8_1.Visible = data.RoadTransportVisible;
            if (data.RoadTransportVisible)
            {
                xrLabelRoadTransportData.Text = data.RoadTransportData;
            }
            xrTableRow2_8_2.Visible = data.RailwayTransportVisible;
            if (data.RailwayTransportVisible)
            {
                xrLabelRailwayTransportData.Text = data.RailwayTransportData;
            }
            xrTableRow2_8_3.Visible = data.AirTransportVisible;
            if (data.AirTransportVisible)
            {
                xrLabelAirTransportData.Text = data.AirTransportData;
            }
            xrTableRow2_9.Visible = data.WzkuwVisible;
            if (data.WzkuwVisible)
            {
                xrLabelWzkuwData.Text = data.WzkuwData;
            }

            //Section 3

            xrTableRow3.Visible = data.ForestFiresVisible;
            xrTableRow3_Images.Visible = data.ForestFiresVisible;
            if (data.ForestFiresVisible)
            {
                // Both forest fire dates use the same dd-MM-yyyy format as the chart start date.
                xrLabelForestFiresDate.Text = data.ForestFiresDate.ToString("dd-MM-yyyy");
                xrLabelForesFiresPredictionDate.Text = data.ForestFiresPredictionDate.ToString("dd-MM-yyyy");
                xrPictureBoxForestFiresImage1.Image = data.ForestFireImage1;
                xrPictureBoxForestFiresImage2.Image = data.ForestFireImage2;
                xrPictureBoxForestFiresImage1.Visible = data.ForestFireImage1 != null;
                xrPictureBoxForestFiresImage2.Visible = data.ForestFireImage2 != null;
            }

            //Section 4

            xrLabelCooperation.Text = data.InternationalPointsData;

            // Each chart gets its current series, its previous-year series and its own serialized
            // layout. The layout replaces the chart's settings before the series are bound.
            DrawChart(xrChartFires, data.FiresChart, data.FiresChartPrevYear, data.FiresChartLayout, data.ChartDateStart);
            DrawChart(xrChartMz, data.MzChart, data.MzChartPrevYear, data.MzChartLayout, data.ChartDateStart);
            DrawChart(xrChartRescuers, data.RescuersChart, data.RescuersChartPrevYear, data.RescuersChartLayout, data.ChartDateStart);

            // Each optional point becomes a new row with one cell holding three labels: the
            // number, the name and the text. The row is appended to xrTableOptionalPoints after
            // the rows already in it.
            foreach (BigDailyInfoData.OptionalPointData opd in data.OptionalPoints)
            {
                XRTableRow xrtr = new XRTableRow();

                XRLabel xrlTitle = new XRLabel();
                xrlTitle.Padding = new PaddingInfo(2, 2, 0, 0);
                xrlTitle.Font = new Font(xrTableOptionalPoints.Font, FontStyle.Bold);
                // The text "1" is replaced by RenameNumbers. That method finds this label as the
                // first control of the row's first cell, so it must stay the first control added.
                xrlTitle.Text = "1";
                xrlTitle.LocationF = new PointF(0, 0f);
                // The number column is 40 wide. The name and data labels start at x = 40 and get
                // the remaining width further down.
                xrlTitle.WidthF = 40;

                XRLabel xrlName = new XRLabel();
                xrlName.Padding = new PaddingInfo(2, 2, 0, 0);
                xrlName.Font = new Font(xrTableOptionalPoints.Font, FontStyle.Bold);
                xrlName.Text = opd.Name;
                xrlName.LocationF = new PointF(40, 0f);
                xrlName.Multiline = true;

                XRLabel xrlData = new XRLabel();
                xrlData.Padding = new PaddingInfo(2, 2, 0, 0);
                xrlData.Font = new Font(xrTableOptionalPoints.Font, FontStyle.Regular);
                xrlData.Text = opd.Data;
                // The data label is placed below the title label's current height plus 5, which
                // puts it under the bold name line.
                xrlData.LocationF = new PointF(40, xrlTitle.HeightF + 5);
                xrlData.Multiline = true;

                XRTableCell xrcTopRow = new XRTableCell();
                xrcTopRow.Controls.Add(xrlTitle);
                xrcTopRow.Controls.Add(xrlName);
                xrcTopRow.Controls.Add(xrlData);
                xrtr.Cells.Add(xrcTopRow);

                xrTableOptionalPoints.Rows.Add(xrtr);

                // These widths are set only after the row is added to the table, where the row
                // takes its width. For a 500-wide row, the name and data labels become 460 wide.
                xrlName.WidthF = xrtr.WidthF - 40;
                xrlData.WidthF = xrtr.WidthF - 40;
            }

            xrLabelCreatorTitle.Text = data.CreatorFunction;
            xrLabelCreatorName.Text = data.Creator;

            // Must come last: it reads every visibility set above and numbers the optional point
            // rows added in the loop.
            RenameNumbers();
        }



        /// <summary>
        /// The base layout runs first, and then the title bricks it produced are resized.
        /// </summary>
        protected override void PlaceElements(float pageRightmost)
        {
            base.PlaceElements(pageRightmost);

            List<VisualBrick> titleTextIterator1 = new List<VisualBrick>();
            List<VisualBrick> titleTextIterator2 = new List<VisualBrick>();
            List<VisualBrick> pictureLeftIterator = new List<VisualBrick>();
            List<VisualBrick> pictureRightIterator = new List<VisualBrick>();

            // Walks all nested bricks and keeps only the VisualBricks whose Value is "Anchored".
            // They are grouped into four lists by the control that created them, in the order the
            // iterator yields them, so index i in each list refers to that control's i-th brick.
            DevExpress.XtraPrinting.Native.NestedBrickIterator nestedBrickIterator = GetNestedBrickIterator();
            while (nestedBrickIterator.MoveNext())
            {
                VisualBrick visualBrick = nestedBrickIterator.CurrentBrick as VisualBrick;
                if (visualBrick != null && "Anchored".Equals(visualBrick.Value))
                {
                    if (xrLabelTitle1 == visualBrick.BrickOwner)
                    {
                        titleTextIterator1.Add(visualBrick);
                    }
                    else if (xrLabelTitle2 == visualBrick.BrickOwner)
                    {
                        titleTextIterator2.Add(visualBrick);
                    }
                    else if (xrPictureBoxPSPLogo1 == visualBrick.BrickOwner)
                    {
                        pictureLeftIterator.Add(visualBrick);
                    }
                    else if (xrPictureBoxPSPLogo2 == visualBrick.BrickOwner)
                    {
                        pictureRightIterator.Add(visualBrick);
                    }
                }
            }

            // The bricks are paired by index. The pageRightmost parameter is reused to hold the
            // gap between the right logo's left edge and the left logo's right edge. For example,
            // left logo right edge 80 and right logo left edge 600 give 520, so each title brick
            // becomes 518 wide and keeps its height. An index with no matching right logo is
            // skipped.
            for (int i = 0; i < pictureLeftIterator.Count; i++)
            {
                if (pictureRightIterator.Count > i)
                {
                    // A negative gap (logos overlapping) would produce a negative title width,
                    // because the result is not checked.
                    pageRightmost = pictureRightIterator[i].Rect.Left - pictureLeftIterator[i].Rect.Right;
                    if (titleTextIterator1.Count > i)
                    {
                        titleTextIterator1[i].Size = new SizeF(pageRightmost - 2, titleTextIterator1[i].Size.Height);
                    }
                    if (titleTextIterator2.Count > i)
                    {
                        titleTextIterator2[i].Size = new SizeF(pageRightmost - 2, titleTextIterator2[i].Size.Height);
                    }
                }
            }
        }

        /// <summary>
        /// The layout string is encoded as UTF-8 without a byte order mark into a memory stream and
        /// loaded into the chart. The loaded layout must define at least two series, because
        /// Series[0] and Series[1] are then bound to the current and previous-year lists.
        /// </summary>
        private void DrawChart(XRChart chart, List<BigDailyInfoData.ChartData> dataSourceSeries1, List<BigDailyInfoData.ChartData> dataSourceSeries2, string chartLayout, DateTime chartDateStart)
        {
            Stream stream = new MemoryStream(new UTF8Encoding(false).GetBytes(chartLayout));
            chart.LoadFromStream(stream);
            chart.Series[0].DataSource = dataSourceSeries1;
            chart.Series[1].DataSource = dataSourceSeries2;

        }

        /// <summary>
        /// Gives sequential numbers to the visible headings so that hidden rows leave no gaps. The
        /// variable console holds the top level, subConsole the second level and counter the third
        /// level. For example, with row 1.1 hidden and row 1.2 visible, the label of row 1.2 reads
        /// "1.1.". Labels of hidden rows are not touched.
        /// </summary>
        private void RenameNumbers()
        {
            int console = 1;
            int subConsole = 1;
            int counter = 1;

            // If section 1 is hidden, console stays at 1, so section 2 is numbered "1." and every
            // later number shifts down by one.
            if(xrTableRow1.Visible)
            {
                xrLabel1.Text = console.ToString() + ".";
                // subConsole is reset for each top-level section, so every section starts its
                // subheadings at 1.
                subConsole = 1;
                if(xrTableRow1_1.Visible)
                {
                    xrLabel1_1.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if(xrTableRow1_2.Visible)
                {
                    xrLabel1_2.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow1_3.Visible)
                {
                    xrLabel1_3.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    // counter is reset inside each subsection that has third-level rows. The first
                    // visible child of row 1.3 is always numbered ".1.", for example "1.3.1." when
                    // rows 1.1 and 1.2 are both visible.
                    counter = 1;
                    if (xrTableRow1_3_1.Visible)
                    {
                        xrLabel1_3_1.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow1_3_2.Visible)
                    {
                        xrLabel1_3_2.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow1_3_3.Visible)
                    {
                        xrLabel1_3_3.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    // subConsole moves on only when the parent row is visible; visible children
                    // alone do not advance it.
                    ++subConsole;
                }
                if (xrTableRow1_4.Visible)
                {
                    xrLabel1_4.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow1_5.Visible)
                {
                    xrLabel1_5.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    counter = 1;
                    if (xrTableRow1_5_1.Visible)
                    {
                        xrLabel1_5_1.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow1_5_2.Visible)
                    {
                        xrLabel1_5_2.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    ++subConsole;
                }
                ++console;
            }

            // Same scheme as section 1. Here console already holds the next free top-level number,
            // which is 2 if section 1 was shown and 1 if it was not.
            if(xrTableRow2.Visible)
            {
                xrLabel2.Text = console.ToString() + ".";
                subConsole = 1;
                if (xrTableRow2_1.Visible)
                {
                    xrLabel2_1.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    counter = 1;
                    if (xrTableRow2_1_1.Visible)
                    {
                        xrLabel2_1_1.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    ++subConsole;
                }
                if(xrTableRow2_2.Visible)
                {
                    xrLabel2_2.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow2_3.Visible)
                {
                    xrLabel2_3.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow2_4.Visible)
                {
                    xrLabel2_4.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow2_5.Visible)
                {
                    xrLabel2_5.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                if (xrTableRow2_6.Visible)
                {
                    xrLabel2_6.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                // Row 2.7 and its children are not switched in LoadData, so their current
                // visibility decides the numbering here.
                if (xrTableRow2_7.Visible)
                {
                    xrLabel2_7.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    counter = 1;
                    if (xrTableRow2_7_1.Visible)
                    {
                        xrLabel2_7_1.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow2_7_2.Visible)
                    {
                        xrLabel2_7_2.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    ++subConsole;
                }
                if (xrTableRow2_8.Visible)
                {
                    xrLabel2_8.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    counter = 1;
                    if (xrTableRow2_8_1.Visible)
                    {
                        xrLabel2_8_1.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow2_8_2.Visible)
                    {
                        xrLabel2_8_2.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    if (xrTableRow2_8_3.Visible)
                    {
                        xrLabel2_8_3.Text = console.ToString() + "." + subConsole.ToString() + "." + counter.ToString() + ".";
                        ++counter;
                    }
                    ++subConsole;
                }
                if (xrTableRow2_9.Visible)
                {
                    xrLabel2_9.Text = console.ToString() + "." + subConsole.ToString() + ".";
                    ++subConsole;
                }
                ++console;
            }

            // Sections 3 and 4 have no numbered subheadings, so they take only a top-level number.
            if (xrTableRow3.Visible)
            {
                xrLabel3.Text = console + ".";
                ++console;
            }

            if (xrTableRow4.Visible)
            {
                xrLabel4.Text = console + ".";
                ++console;
            }

            // Optional point rows continue the top-level numbering after section 4. With sections
            // 1 to 4 all visible, the first optional point becomes "5.". The row whose name
            // matches xrTableRowEmpty is skipped.
            foreach (XRTableRow xrr in xrTableOptionalPoints.Rows)
            {
                if (xrr.Name != xrTableRowEmpty.Name)
                {
                    // The number label is taken as the first control of the first cell. If that
                    // control is not an XRLabel, the row gets no number and console is not
                    // advanced.
                    XRLabel xrl = xrr.Cells[0].Controls[0] as XRLabel;
                    if (xrl != null)
                    {
                        xrl.Text = console + ".";
                        ++console;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the report header prints and gives both titles a fixed width of 415.
        /// </summary>
        private void ReportHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            //For some reason PlaceElements method is not enough to set back the original size of element.
            xrLabelTitle1.SizeF = new SizeF(415, xrLabelTitle1.HeightF);
            // Only the width is reset; each title keeps its current height.
            xrLabelTitle2.SizeF = new SizeF(415, xrLabelTitle2.HeightF);
        }
    }
}
