/*
 * Builds the printed record of a return from withdrawal. LoadData stores the withdraw record,
 * embeds a WithdrawalReport as a subreport and fills the value labels. GetDescription reads the
 * same stored record to build the page description, so it returns an empty description until
 * LoadData has run with a non-null record. Detail_BeforePrint is attached to the Detail band and
 * runs at print time, placing labels by measuring their current texts against the usable page
 * width.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.PrintingFramework.Reports.BSIS
{
    /// <summary>
    /// Zestawienie meldunków o powrocie z wycofania w danym dniu.
    /// </summary>
    public partial class RestoreFromWithdrawReport : ReportTemplate
    {
        /// <summary>
        /// Shared between LoadData and GetDescription; it stays null until LoadData stores a
        /// record.
        /// </summary>
        Model.Entities.BSIS.BSISWithdraw withdraw;
        
        public RestoreFromWithdrawReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wczytuje meldunek i wyświetla dane na wydruku
        /// </summary>
        /// <param name="withdraw"></param>
        public void LoadData(Model.Entities.BSIS.BSISWithdraw withdraw)
        {
            this.withdraw = withdraw;

            // When the record is null, every value label keeps its designer text and the quantity
            // panel is left as designed.
            if (withdraw != null)
            {
                var subreport = new WithdrawalReport();
                subreport.LoadData(withdraw);
                // The subreport is linked back to this report and shows only the withdrawal body,
                // without its own description block.
                subreport.MasterReport = this;
                subreport.HideDescription();
                xrSubreportWithdraw.ReportSource = subreport;
                
                // Creator is dereferenced without a check, so it must be set; the user's name is
                // used when present, otherwise the login.
                xrLabelCreatorEdit.Text = withdraw.Creator.BSISUser != null ? withdraw.Creator.BSISUser.Name : withdraw.Creator.Login;
                if (withdraw.RestoreRequestor != null)
                {
                    xrLabelRestorationRequestorEdit.Text = withdraw.RestoreRequestor.Name;
                    // Adds the unit name after a space, e.g. name "A" in unit "B" prints "A B".
                    xrLabelRestorationRequestorEdit.Text +=
                        withdraw.RestoreRequestor.UserOU != null ? " " + withdraw.RestoreRequestor.UserOU.Name : string.Empty;
                }
                if (withdraw.Restorer != null)
                {
                    xrLabelRestorerEdit.Text = withdraw.Restorer.Name;
                    xrLabelRestorerEdit.Text +=
                        withdraw.Restorer.UserOU != null ? " " + withdraw.Restorer.UserOU.Name : string.Empty;
                }
                // An unset restore time leaves an empty text; otherwise it is formatted as
                // day-month-year and 24-hour time.
                xrLabelRestorationDateEdit.Text = withdraw.RestoreDt != null ? withdraw.RestoreDt.Value.ToString("dd-MM-yyyy HH:mm") : string.Empty;
                //dodawanie ilości w tym tylko dla zestawów
                if (withdraw.Bsis.Kind == Model.Entities.BSIS.BSISElementKind.OnePiece || withdraw.Bsis.Kind == Model.Entities.BSIS.BSISElementKind.Set)
                {
                    // The quantity line is shown only for OnePiece or Set elements whose total
                    // count is above one. A total of 1 falls through and hides the panel, and the
                    // early return keeps the panel visible when both checks pass.
                    if (withdraw.Bsis.BsisState != null && withdraw.Bsis.BsisState.NoTotal > 1)
                    {
                        xrPanel1.Visible = true;
                        xrLabelRestoreCountEdit.Text = withdraw.WithdrawCount.ToString();
                        xrLabelTotalCountEdit.Text = withdraw.Bsis.BsisState.NoTotal.ToString();
                        return;
                    }
                }
                xrPanel1.Visible = false;
            }
        }

        /// <summary>
        /// Pobranie opisu reportu do strony zawierająca listę defektów
        /// </summary>
        /// <returns></returns>
        public GUIFramework.ObvetorPageSetup.Description GetDescription()
        {
            // Returns an empty description when no record has been loaded.
            var description = new GUIFramework.ObvetorPageSetup.Description();
            if (withdraw != null)
            {

                Model.Entities.Contacts.Contact contact = null;

                System.Text.StringBuilder adr = new System.Text.StringBuilder();
                // Address block lines: unit name, then street, then postal code and locality from
                // the unit's main address contact.
                if (withdraw.Modifier != null && withdraw.Modifier.OU != null)
                {
                    adr.AppendLine(withdraw.Modifier.OU.Name);
                    if (withdraw.Modifier.OU.Address != null && withdraw.Modifier.OU.Address.ContactObject != null)
                    {
                        //kontakt tytułowy i jego lokalizacja
                        contact = withdraw.Modifier.OU.Address.ContactObject.FindMainContact(Model.Entities.Contacts.ContactType.Address, Model.Entities.Contacts.ContactSubType.MainAddress);
                        if (contact != null)
                        {
                            adr.AppendLine(contact.StreetWithNumbers);
                            adr.Append(contact.PostalCode);
                            adr.Append(" ");
                            adr.AppendLine(contact.Locality);
                        }
                    }
                }
                description.Address = adr.ToString();
            
                System.Text.StringBuilder cityDate = new System.Text.StringBuilder();
                // Produces "Locality, dd-MM-yyyyr.", or only the date and suffix when no contact
                // or locality is found.
                if (contact != null)
                {
                    cityDate.Append(contact.Locality);
                    if (!string.IsNullOrEmpty(contact.Locality))
                    {
                        cityDate.Append(", ");
                    }
                }
                cityDate.Append(withdraw.Modified.ToString("dd-MM-yyyy"));
                cityDate.Append("r.");
                description.CityDate = cityDate.ToString();
                // Empty when there is no modifier; otherwise the user's name, or the login when no
                // user is linked.
                description.Creator = withdraw.Modifier == null ? string.Empty : withdraw.Modifier.BSISUser != null ? withdraw.Modifier.BSISUser.Name : withdraw.Modifier.Login;
                description.Title1 = string.Empty;
                description.Title2 = string.Empty;

            }
            return description;
        }

   
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //rozciągnięcie label tytułu na całą szerokość
            //tabela w subraporcie
            xrLabelTitle.Width = Convert.ToInt32(this.PrintingSystem.PageSettings.UsablePageSize.Width) - 2;
            xrSubreportWithdraw.Width = Convert.ToInt32(this.PrintingSystem.PageSettings.UsablePageSize.Width) - 2;

            // Right-aligns the creator value: left equals usable width minus measured text width
            // minus 2. With a width of 650 and text 100 wide, the value starts at 548 and xrLabel1
            // (75 wide) sits at 473.
            var sizeF = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelCreatorEdit.Text, xrLabelCreatorEdit.Font, 10000, System.Drawing.StringFormat.GenericDefault, System.Drawing.GraphicsUnit.Display);
            int top = xrLabel1.Top;
            int left = Convert.ToInt32((this.PrintingSystem.PageSettings.UsablePageSize.Width - sizeF.Width - 2));
            xrLabelCreatorEdit.Location = new System.Drawing.Point(left, top);
            xrLabel1.Location = new System.Drawing.Point(left - xrLabel1.Width, top);


            //pozycja ilości
            sizeF = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelRestoreCountEdit.Text, xrLabelRestoreCountEdit.Font, 10000, System.Drawing.StringFormat.GenericDefault, System.Drawing.GraphicsUnit.Display);
            // Chains the quantity labels left to right from measured widths. If the restore count
            // starts at 42 and measures 20, "sztuk z" moves to 62, the total count (after that
            // label's 58 width) to 120, and the closing label follows the total's measured width.
            top = xrLabelRestoreCount.Top;
            left = xrLabelRestoreCountEdit.Left + (int)sizeF.Width;
            xrLabelRestoreCount.Location = new System.Drawing.Point(left, top);
            left += xrLabelRestoreCount.Size.Width;
            xrLabelTotalCountEdit.Location = new System.Drawing.Point(left, top);
            sizeF = DevExpress.XtraPrinting.BrickGraphics.MeasureString(xrLabelTotalCountEdit.Text, xrLabelTotalCountEdit.Font, 10000, System.Drawing.StringFormat.GenericDefault, System.Drawing.GraphicsUnit.Display);
            left = xrLabelTotalCountEdit.Left + (int)sizeF.Width;
            xrLabelTotalCount.Location = new System.Drawing.Point(left, top);
        }

    }
}
