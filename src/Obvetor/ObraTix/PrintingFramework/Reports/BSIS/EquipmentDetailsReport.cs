/*
 * Prints one equipment item as a block of caption and value labels in a DevExpress report: its
 * name, catalog path, serial, engine and registration numbers, and optionally a withdrawn-of-total
 * quantity row. LoadData must be called first: it copies the entity's values into the value labels
 * and decides whether the quantity labels are shown. Detail_BeforePrint then runs at print time on
 * those texts. It reflows the quantity row left to right by measuring the printed strings, and
 * widens the catalog path label to the page when the report is nested in a master report.
 * InitializeComponent builds the single detail band with fixed label positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    /// <summary>
    /// Raport szczegolowy wyposazenia
    /// </summary>
    public class EquipmentDetailsReport : DevExpress.XtraReports.UI.XtraReport       
    {
        /// <summary>
        /// Call LoadData on the instance before printing, because the detail band's BeforePrint
        /// handler lays out the texts LoadData sets.
        /// </summary>
        public EquipmentDetailsReport()
        {
            // Every designer label starts with the placeholder text "aa" until LoadData overwrites
            // it.
            InitializeComponent();
        }

        /// <summary>
        /// The quantity row is shown only when the item has a state with more than one unit in
        /// total. Otherwise all four quantity labels are hidden and withdrawCount is ignored.
        /// </summary>
        public void LoadData(BSISEquipment equipment, int withdrawCount)
        {
            //zachowanie w zaleznosci czy przedstawiamy biezacy stan sztuk

            if (equipment.BsisState != null && equipment.BsisState.NoTotal > 1)
            {
                // withdrawCount is printed as passed in, so 3 withdrawn of 10 gives "3" here and
                // "10" in the total label.
                xrLabelWithdrawCountEdit.Text = withdrawCount.ToString();
                xrLabelTotalCountEdit.Text = equipment.BsisState.NoTotal.ToString();                
            }
            else
            {                
                //ukrywamy z calkowitym stanem
                xrLabelWithdrawCount.Visible = false;
                // Hiding both captions and both values clears the quantity texts from the row,
                // while the labels keep their designer texts and positions.
                xrLabelWithdrawCountEdit.Visible =false;
                xrLabelTotalCount.Visible = false;
                xrLabelTotalCountEdit.Visible =false;                
            }
            //dane o wyposazeniu
            xrLabelNameEdit.Text = equipment.Name;
            // The catalog path comes from a shared helper that takes the whole entity, and this
            // label's width is set again at print time.
            xrLabelKsisEdit.Text = ReportHelperFunctions.GetKsisFullPath(equipment);
            // These values are copied as they are, and their labels have AutoWidth on and WordWrap
            // off, so each grows to fit on one line.
            xrLabelSerNoEdit.Text = equipment.SerialNo;
            xrLabelEngineNoEdit.Text = equipment.EngineNo;
            xrLabelRegNoEdit.Text = equipment.RegistrationNo;            
        }

        /// <summary>
        /// This runs for every print of the detail band, after LoadData has set the texts, because
        /// the layout depends on the actual count strings. Labels hidden by LoadData are still
        /// moved, which has no visible effect.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //musi byc w before print zeby dzialalo z subreportem            
            //wyliczanie polozenia tekstu mowiacego z calkowitej ilosci                                    
            int posTop = xrLabelWithdrawCount.Top;            
            //najpierw wypisywana jest ilosc z rozchodu, zmieniamy jej pozycje
            SizeF size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelWithdrawCountEdit.Text,xrLabelWithdrawCountEdit.Font,
                10000, StringFormat.GenericDefault,GraphicsUnit.Display);            
            // Measured text width, not the label's design width, so the caption sits right after
            // the printed digits. For example, a count measuring 14 units wide at Left 45 puts the
            // caption at 59. The 10000 limit only keeps the measurement from wrapping.
            int posLeft = xrLabelWithdrawCountEdit.Left + (int)size.Width;
            // Only the horizontal position changes, since posTop is the caption's own designer Top
            // of 50, which keeps all four labels on one row.
            xrLabelWithdrawCount.Location = new Point(posLeft, posTop);
            //teraz lewa wspolrzedna jest obliczana z tej informacji + szerokosc etykiety
            posLeft = posLeft + xrLabelWithdrawCount.Size.Width;
            // The total count follows the caption's full fixed width of 149, not its text width,
            // so any padding inside the caption stays in the gap.
            xrLabelTotalCountEdit.Location = new Point(posLeft,posTop);            
            //analogicznie z calkowita iloscia
            size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelTotalCountEdit.Text, xrLabelTotalCountEdit.Font,
                10000,StringFormat.GenericDefault,GraphicsUnit.Display);
            // This reads back the Left just assigned above, so this step must come after the total
            // count is moved.
            posLeft = xrLabelTotalCountEdit.Left + (int)size.Width;            
            // The trailing unit caption follows the measured total digits, the same way the first
            // caption follows the withdrawn count.
            xrLabelTotalCount.Location = new Point(posLeft, posTop);

            //zeby nie wystawaly podkreslenia poza obszar raportu
            if (MasterReport != null)
            {
                // When nested two levels deep, the outermost report's page settings decide the
                // usable width. The 5 leaves a small margin so the underline stays inside the
                // page.
                if (MasterReport.MasterReport != null)
                {
                    // This is the usable page width minus the label's X offset within its own
                    // band. Outside any master report the designer width of 508 is kept.
                    xrLabelKsisEdit.Width = Convert.ToInt32(MasterReport.MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width) - (int)xrLabelKsisEdit.LocationF.X - 5;
                }
                else
                {
                    // A direct subreport uses its immediate master's page settings, so a usable
                    // width of 700 with the label at X 137.5 gives 700 - 137 - 5 = 558.
                    xrLabelKsisEdit.Width = Convert.ToInt32(MasterReport.PrintingSystem.PageSettings.UsablePageSize.Width) - (int)xrLabelKsisEdit.LocationF.X - 5;
                }
            }                        
            
        }


        #region Kod wygenerowany przeniesiony z designera
        /// <summary>
        /// Released in Dispose only when not null, and InitializeComponent does not create it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only band that holds labels, with label rows at Y 0, 50, 75, 100, 125 and 150, each
        /// 25 high, ending at the band height of 175.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelKsis;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRegNoEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRegNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEngineNo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNameEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWithdrawCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWithdrawCountEdit;
        /// <summary>
        /// The only value label without AutoWidth, so its width comes from the designer value of
        /// 508 or from Detail_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelKsisEdit;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCountEdit;

        /// <summary>
        /// Disposes the component container before the base report, and when disposing is false
        /// only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabelWithdrawCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNameEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWithdrawCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCountEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKsisEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelKsis = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEngineNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRegNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRegNoEdit = new DevExpress.XtraReports.UI.XRLabel();
            XRLabel xrLabelQuantity = new DevExpress.XtraReports.UI.XRLabel();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            //Detail Band

            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelSerNoEdit,
            this.xrLabelSerNo,
            this.xrLabelKsis,
            this.xrLabelEngineNoEdit,
            this.xrLabelRegNoEdit,
            this.xrLabelRegNo,
            this.xrLabelEngineNo,
            xrLabelQuantity,
            this.xrLabelNameEdit,
            this.xrLabelWithdrawCount,
            this.xrLabelWithdrawCountEdit,
            this.xrLabelKsisEdit,
            this.xrLabelTotalCount,
            this.xrLabelTotalCountEdit});

            this.Detail.HeightF = 175F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Detail_BeforePrint);

            //Top Margin

            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            
            //Bottom Margin

            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            
            // xrLabelWithdrawCount

            this.xrLabelWithdrawCount.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelWithdrawCount.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 50F);
            this.xrLabelWithdrawCount.Name = "xrLabelWithdrawCount";
            this.xrLabelWithdrawCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWithdrawCount.SizeF = new System.Drawing.SizeF(149F, 25F);
            this.xrLabelWithdrawCount.StylePriority.UseFont = false;
            this.xrLabelWithdrawCount.StylePriority.UseTextAlignment = false;
            this.xrLabelWithdrawCount.Text = "sztuk z całkowitej ilości";
            this.xrLabelWithdrawCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            
            // xrLabelNameEdit

            this.xrLabelNameEdit.AutoWidth = true;
            this.xrLabelNameEdit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelNameEdit.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelNameEdit.Name = "xrLabelNameEdit";
            this.xrLabelNameEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNameEdit.SizeF = new System.Drawing.SizeF(642F, 25F);
            this.xrLabelNameEdit.StylePriority.UseFont = false;
            this.xrLabelNameEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelNameEdit.Text = "aa";
            this.xrLabelNameEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelNameEdit.WordWrap = false;

            // xrLabelQuantity

            xrLabelQuantity.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            xrLabelQuantity.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            xrLabelQuantity.Name = "xrLabelQuantity";
            xrLabelQuantity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelQuantity.SizeF = new System.Drawing.SizeF(42F, 25F);
            xrLabelQuantity.StylePriority.UseFont = false;
            xrLabelQuantity.StylePriority.UseTextAlignment = false;
            xrLabelQuantity.Text = "Ilość:";
            xrLabelQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            
            // xrLabelWithdrawCountEdit

            this.xrLabelWithdrawCountEdit.AutoWidth = true;
            this.xrLabelWithdrawCountEdit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelWithdrawCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(45.49999F, 50F);
            this.xrLabelWithdrawCountEdit.Name = "xrLabelWithdrawCountEdit";
            this.xrLabelWithdrawCountEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWithdrawCountEdit.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelWithdrawCountEdit.StylePriority.UseFont = false;
            this.xrLabelWithdrawCountEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelWithdrawCountEdit.Text = "aa";
            this.xrLabelWithdrawCountEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelWithdrawCountEdit.WordWrap = false;

            // xrLabelTotalCountEdit

            this.xrLabelTotalCountEdit.AutoWidth = true;
            this.xrLabelTotalCountEdit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTotalCountEdit.LocationFloat = new DevExpress.Utils.PointFloat(287.5F, 50F);
            this.xrLabelTotalCountEdit.Name = "xrLabelTotalCountEdit";
            this.xrLabelTotalCountEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCountEdit.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelTotalCountEdit.StylePriority.UseFont = false;
            this.xrLabelTotalCountEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCountEdit.Text = "aa";
            this.xrLabelTotalCountEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelTotalCountEdit.WordWrap = false;

            // xrLabelTotalCount

            this.xrLabelTotalCount.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelTotalCount.LocationFloat = new DevExpress.Utils.PointFloat(379.5F, 50F);
            this.xrLabelTotalCount.Name = "xrLabelTotalCount";
            this.xrLabelTotalCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCount.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrLabelTotalCount.StylePriority.UseFont = false;
            this.xrLabelTotalCount.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCount.Text = "sztuk";
            this.xrLabelTotalCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            
            // xrLabelKsisEdit

            this.xrLabelKsisEdit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKsisEdit.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 75F);
            this.xrLabelKsisEdit.Name = "xrLabelKsisEdit";
            this.xrLabelKsisEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKsisEdit.SizeF = new System.Drawing.SizeF(508F, 25F);
            this.xrLabelKsisEdit.StylePriority.UseFont = false;
            this.xrLabelKsisEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelKsisEdit.Text = "aa";
            this.xrLabelKsisEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            // xrLabelKsis

            this.xrLabelKsis.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelKsis.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75F);
            this.xrLabelKsis.Name = "xrLabelKsis";
            this.xrLabelKsis.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelKsis.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.xrLabelKsis.StylePriority.UseFont = false;
            this.xrLabelKsis.StylePriority.UseTextAlignment = false;
            this.xrLabelKsis.Text = "Katalog Sił i Środków:";
            this.xrLabelKsis.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            // xrLabelSerNo

            this.xrLabelSerNo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSerNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrLabelSerNo.Name = "xrLabelSerNo";
            this.xrLabelSerNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerNo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabelSerNo.StylePriority.UseFont = false;
            this.xrLabelSerNo.StylePriority.UseTextAlignment = false;
            this.xrLabelSerNo.Text = "Numer seryjny:";
            this.xrLabelSerNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            // xrLabelSerNoEdit

            this.xrLabelSerNoEdit.AutoWidth = true;
            this.xrLabelSerNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelSerNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(100F, 100F);
            this.xrLabelSerNoEdit.Name = "xrLabelSerNoEdit";
            this.xrLabelSerNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerNoEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelSerNoEdit.StylePriority.UseFont = false;
            this.xrLabelSerNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelSerNoEdit.Text = "aa";
            this.xrLabelSerNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelSerNoEdit.WordWrap = false;

            // xrLabelEngineNoEdit

            this.xrLabelEngineNoEdit.AutoWidth = true;
            this.xrLabelEngineNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(92.00001F, 125F);
            this.xrLabelEngineNoEdit.Name = "xrLabelEngineNoEdit";
            this.xrLabelEngineNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineNoEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelEngineNoEdit.StylePriority.UseFont = false;
            this.xrLabelEngineNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineNoEdit.Text = "aa";
            this.xrLabelEngineNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelEngineNoEdit.WordWrap = false;

            // xrLabelEngineNo

            this.xrLabelEngineNo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelEngineNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            this.xrLabelEngineNo.Name = "xrLabelEngineNo";
            this.xrLabelEngineNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEngineNo.SizeF = new System.Drawing.SizeF(92F, 25F);
            this.xrLabelEngineNo.StylePriority.UseFont = false;
            this.xrLabelEngineNo.StylePriority.UseTextAlignment = false;
            this.xrLabelEngineNo.Text = "Numer silnika:";
            this.xrLabelEngineNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            // xrLabelRegNo

            this.xrLabelRegNo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRegNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.xrLabelRegNo.Name = "xrLabelRegNo";
            this.xrLabelRegNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRegNo.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.xrLabelRegNo.StylePriority.UseFont = false;
            this.xrLabelRegNo.StylePriority.UseTextAlignment = false;
            this.xrLabelRegNo.Text = "Numer rejestracyjny:";
            this.xrLabelRegNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            // xrLabelRegNoEdit

            this.xrLabelRegNoEdit.AutoWidth = true;
            this.xrLabelRegNoEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabelRegNoEdit.LocationFloat = new DevExpress.Utils.PointFloat(137.5F, 150F);
            this.xrLabelRegNoEdit.Name = "xrLabelRegNoEdit";
            this.xrLabelRegNoEdit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRegNoEdit.SizeF = new System.Drawing.SizeF(117F, 25F);
            this.xrLabelRegNoEdit.StylePriority.UseFont = false;
            this.xrLabelRegNoEdit.StylePriority.UseTextAlignment = false;
            this.xrLabelRegNoEdit.Text = "aa";
            this.xrLabelRegNoEdit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelRegNoEdit.WordWrap = false;

            //Main

            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});

            this.Version = "10.1";

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
        #endregion
    }

}    
