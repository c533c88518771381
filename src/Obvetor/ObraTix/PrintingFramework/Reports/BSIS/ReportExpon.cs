/*
 * Fills the value labels of a fixed vehicle form with data from one BSISVehicle and positions the
 * footer labels just before the detail band prints. The public LoadData stores the vehicle and
 * then calls the private LoadData, which reads only from that stored field.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    public partial class ReportExpon : ReportTemplate
    {
        /// <summary>
        /// Set only through the public LoadData; the private LoadData dereferences it, so it must
        /// be set before that call.
        /// </summary>
        private BSISVehicle vehicle;

        public ReportExpon()
        {
            InitializeComponent();
        }

        public void LoadData(BSISVehicle vehicle)
        {
            // A null vehicle is ignored, so the labels keep their earlier text (the designer's
            // "aa" if nothing was loaded).
            if (vehicle != null)
            {
                this.vehicle = vehicle;
                LoadData();
            }
        }

        /// <summary>
        /// Optional reference and nullable values become an empty string instead of being
        /// dereferenced.
        /// </summary>
        private void LoadData()
        {
            xrLabelInternalNoEdit.Text = vehicle.InternalNo;
            xrLabelRegNoEdit.Text = vehicle.CarRegistrationNo;
            xrLabelOperationCodeEdit.Text = vehicle.OperationCode;
            xrLabelOuNumberEdit.Text = vehicle.UserOU == null ? string.Empty : vehicle.UserOU.Number;
            xrLabelChassisBrandEdit.Text = vehicle.ChassisBrand;
            // The separator is added only when there is a brand, e.g. brand "A" and producer "B"
            // give "A / B", while an empty brand gives just "B".
            if (xrLabelChassisBrandEdit.Text != string.Empty)
            {
                xrLabelChassisBrandEdit.Text += " / ";
            }
            xrLabelChassisBrandEdit.Text += vehicle.ChassisProducer;
            xrLabelChassisTypeEdit.Text = vehicle.ChassisType;
            xrLabelChassisModelEdit.Text = vehicle.ChassisModel;
            xrLabelBodyProducerEdit.Text = vehicle.BodyProducer;
            xrLabelCarSignEdit.Text = vehicle.CarSign;
            xrLabelBodyTypeEdit.Text = vehicle.BodyType == null ? string.Empty : vehicle.BodyType.Name;
            xrLabelKindSymbolEdit.Text = vehicle.CarKind == null ? string.Empty : vehicle.CarKind.Name;
            xrLabelVarietySymbolEdit.Text = vehicle.VarietySymbol;
            xrLabelParametersEdit.Text = vehicle.Parameters;
            xrLabelChassisNoEdit.Text = vehicle.ChassisNo;
            xrLabelEngineNoEdit.Text = vehicle.EngineNo;
            xrLabelEngineTypeEdit.Text = vehicle.EngineType;
            xrLabelChassisYearEdit.Text = vehicle.ChassisProduceYear == null ? string.Empty : vehicle.ChassisProduceYear.ToString();
            xrLabelIntroductionDateEdit.Text = vehicle.IntroductionDate == null ? string.Empty : vehicle.IntroductionDate.Value.ToString("dd-MM-yyyy");
            xrLabelDestinationEdit.Text = vehicle.Destination == null ? string.Empty : vehicle.Destination.Name;

            xrLabel1.Text = Framework.LoggedUser.UserName;
        }

        /// <summary>
        /// Runs at print time, when the usable page size is known.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Right-aligns the two labels with a 7-unit margin, e.g. usable width 650 and label
            // width 198 give x = 650 - 5 - 198 - 2 = 445.
            int newX = (int)PrintingSystem.PageSettings.UsablePageSize.Width - 5 - xrLabel6.Width - 2;
            xrLabel6.Location = new Point(newX, xrLabel6.Location.Y);
            xrLabel7.Location = new Point(newX, xrLabel7.Location.Y);
            SizeF sizeFirst = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabel5.Text, xrLabel5.Font, 10000, StringFormat.GenericDefault, GraphicsUnit.Display);
            SizeF sizeSecond = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelCreator.Text, xrLabelCreator.Font, 10000, StringFormat.GenericDefault, GraphicsUnit.Display);
            // If the creator text is wider, the caption grows to that width and shares its left
            // edge.
            if (sizeFirst.Width < sizeSecond.Width)
            {
                xrLabel5.Width = (int)sizeSecond.Width;
                xrLabel5.Location = new Point(xrLabelCreator.Location.X, xrLabel5.Location.Y);
            }
            else
            {
                // Otherwise the creator is shifted right by half the width difference to centre it
                // under the caption, e.g. 180 and 120 give a shift of 30.
                int moveBy = (int)((sizeFirst.Width - sizeSecond.Width) / 2f);
                int newXpos = xrLabel5.Location.X + moveBy;
                xrLabelCreator.Location = new Point(newXpos, xrLabelCreator.Location.Y);
            }
        }
    }
}
