/*
 * Fills a printed report for one reserve. LoadData copies the reserve's name, cryptonym, order
 * number and variation into table cells. It turns each form direction into a DirectionRow and
 * binds that list to the direction grid, and binds the caller's assignment rows to the other grid.
 * Detail_BeforePrint then widens the header table and label to the usable page width. The grid
 * columns find their values through their FieldName, which matches the row property names, so
 * renaming a row property empties its column.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Reserve
{
    public partial class ReserveReport : ReportTemplate
    {
        public ReserveReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null reserve nothing changes: the cells keep their earlier text and both grids
        /// keep their earlier data sources. The assignment list is bound only on the non-null path.
        /// </summary>
        public void LoadData(Model.Entities.Reserves.Reserve reserve, List<AssignmentElementRow> assignmentList)
        {
            if (reserve != null)
            {
                this.xrTableCellNameEdit.Text = reserve.ReserveName;
                this.xrTableCellCryptonymEdit.Text = reserve.Cryptonym;
                this.xrTableCellOrderEdit.Text = reserve.OrderNo;
                this.xrTableCellVariationEdit.Text = reserve.Variation;

                List<DirectionRow> directionList = new List<DirectionRow>();
                foreach (ReserveFormDirection direction in reserve.ReserveFormDirectionList)
                {
                    directionList.Add(new DirectionRow(direction.Direction, direction.Spot, direction.Delay, direction.Latitude, direction.Longitude));
                }

                this.gridControlDirectionList.DataSource = directionList;
                this.gridControlSis.DataSource = assignmentList;

                // Best-fit sizes columns to the rows currently bound, so it must come after both
                // DataSource assignments.
                this.gridViewDirectionList.BestFitColumns();
                this.gridViewSis.BestFitColumns();
            }
        }

        /// <summary>
        /// Public so callers can build the assignment list. Each property name matches a FieldName
        /// of the assignment grid.
        /// </summary>
        public class AssignmentElementRow
        {
            private string function;
            public string Function
            {
                get { return function; }
                set { function = value; }
            }
            private string name;
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            private string cast;
            public string Cast
            {
                get { return cast; }
                set { cast = value; }
            }
            private string cryptonym;
            public string Cryptonym
            {
                get { return cryptonym; }
                set { cryptonym = value; }
            }
            private string userOU;
            public string UserOU
            {
                get { return userOU; }
                set { userOU = value; }
            }
            private string phoneNumber;
            public string PhoneNumber
            {
                get { return phoneNumber; }
                set { phoneNumber = value; }
            }
        }

        /// <summary>
        /// Built only inside LoadData, one per reserve form direction.
        /// </summary>
        private class DirectionRow
        {
            public DirectionRow(string direction, string spot, string delay, double? latitude, double? longitude)
            {
                this.direction = direction;
                this.spot = spot;
                this.delay = delay;
                this.latitude = latitude;
                this.longitude = longitude;
            }

            private string direction;
            public string Direction
            {
                get { return direction; }
                set { direction = value; }
            }
            private string spot;
            public string Spot
            {
                get { return spot; }
                set { spot = value; }
            }
            private string delay;
            public string Delay
            {
                get { return delay; }
                set { delay = value; }
            }
            private double? latitude;
            /// <summary>
            /// Exposed as object so the grid shows the text from
            /// StandardOperations.CoordinatesDoubleToString, or an empty cell when no latitude is
            /// stored.
            /// </summary>
            public Object Latitude
            {
                get
                {
                    if (latitude != null)
                        return StandardOperations.CoordinatesDoubleToString((Double)latitude);
                    else
                        return null;
                }
                // The cast accepts only a boxed double or null.
                set { latitude = (double?)value; }
            }
            private double? longitude;
            /// <summary>
            /// Formatted and cast the same way as Latitude.
            /// </summary>
            public object Longitude
            {
                get
                {
                    if (longitude != null)
                        return StandardOperations.CoordinatesDoubleToString((Double)longitude);
                    else
                        return null;
                }
                set { longitude = (double?)value; }
            }
        }

        /// <summary>
        /// A report shown as a subreport takes its page size from MasterReport. Otherwise it uses
        /// its own PrintingSystem. With neither, the widths stay at the 627 set in
        /// InitializeComponent.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (this.MasterReport != null)
            {
                this.xrTable1.WidthF = this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width;
                this.xrLabelSis.WidthF = this.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width;
            }
            else if (this.PrintingSystem != null)
            {
                this.xrTable1.WidthF = this.PrintingSystem.PageSettings.UsablePageSize.Width;
                this.xrLabelSis.WidthF = this.PrintingSystem.PageSettings.UsablePageSize.Width;
            }
        }
    }
}
