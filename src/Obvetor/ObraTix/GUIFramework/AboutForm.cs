/*
 * Implements an about window for a DevExpress-based form: a header image, contact links and
 * buttons, plus an expandable details area with three read-only grids. Pressing the details button
 * toggles that area and resizes the window; the parameters tab is filled locally from the shared
 * Framework object, and a timer keeps its system-time and clock-offset rows current. The modules
 * and users tabs instead send a request through Framework.XACC and are filled later, when
 * ProcessSystemFrame receives a system frame through the subscription made in the constructor.
 * That subscription is removed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevExpress.XtraTab;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using DevExpress.XtraEditors.Controls;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Okno O programie.
    /// </summary>
    public partial class AboutForm : ObvetorForm
    {
        /// <summary>
        /// Row type for the parameters grid; the property names Name and Value must match the
        /// FieldName values set on the grid columns, or the cells stay blank.
        /// </summary>
        private class ParameterRow
        {
            private string name;
            private string value;

            public ParameterRow( string parameterName, string parameterValue )
            {
                name = parameterName;
                value = parameterValue;
            }

            public String Name
            {
                get { return name; }
                set { name = value; }
            }

            public String Value
            {
                get { return this.value; }
                set { this.value = value; }
            }
        }

        /// <summary>
        /// Row type for the modules grid, bound by the column field names Service and IpAddress.
        /// </summary>
        private class ModuleRow
        {
            private string service;
            public string Service
            {
                get { return service; }
                set { service = value; }
            }

            private string ipAddress;
            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }
        }

        /// <summary>
        /// Row type for the users grid; its four property names match the four column FieldName
        /// values of gridViewUsers.
        /// </summary>
        private class UserRow
        {
            private string username;
            public string Username
            {
                get { return username; }
                set { username = value; }
            }

            private string ipAddress;
            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }

            private string application;
            public string Application
            {
                get { return application; }
                set { application = value; }
            }

            private string applicationVersion;
            public string ApplicationVersion
            {
                get { return applicationVersion; }
                set { applicationVersion = value; }
            }
        }

        /// <summary>
        /// Kept so the timer can rewrite these two rows in place rather than rebuilding the whole
        /// parameter list on each tick.
        /// </summary>
        private ParameterRow businessTimeParameter;
        private ParameterRow timeDifferenceParameter;
        private bool detailsVisible;
        /// <summary>
        /// Last accepted offset of the local clock from the system time, in milliseconds; the timer
        /// replaces it only when it moves by more than 100 ms.
        /// </summary>
        private double timeDifference;
        /// <summary>
        /// Mirrors the designer's MinimumSize of 400x340 and is the base that SetDetailsVisibitity
        /// returns to when details are hidden.
        /// </summary>
        private Size minimumFormSize;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public AboutForm()
        {
            this.InitializeComponent();

            minimumFormSize = new Size( 400, 340 );
            this.timeDifference = 0.0;

            // Starts collapsed, which also clamps the maximum height to 340 so the empty details
            // area cannot be shown by resizing.
            this.SetDetailsVisibitity( false );
            this.gridControlParameters.DataSource = null;
            this.gridControlModules.DataSource = null;
            this.gridControlUsers.DataSource = null;
            
            // dodanie subskrypcji na ramki systemowe
            Framework.XACC.AddSubscription( Obvetor.XACCv3.Frames.XCommandClass.SystemFrame, this.ProcessSystemFrame );

            // w wypadku bazy XATAK ukrywaj na formularzu zakładki modules, users
            if ( Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25 )
            {
                // With a Firebird25 provider only the parameters page remains reachable: two tabs
                // are hidden and the header is turned off.
                this.xtraTabPageModules.PageVisible = false;
                this.xtraTabPageUsers.PageVisible = false;
                this.xtraTabControlDetails.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                this.xtraTabControlDetails.SelectedTabPage = this.xtraTabPageParameters;
            }


            this.SetColumnsAllowShowHide( gridViewUsers, false );
            this.SetColumnsAllowShowHide( gridViewModules, false );
            this.SetColumnsAllowShowHide( gridViewParameters, false );
        }

        /// <summary>
        /// Zwraca typ formularza. O_PROGRAMIE = -10
        /// </summary>
        public override int FormType
        {
            get
            {
                return -10;
            }
        }

        /// <summary>
        /// Jest wywoływana w konstruktorze nadrzędnej klasy. Załadowanie danych formularza.
        /// </summary>
        protected override void InitializeStateManager()
        {
            // Only marks the form as loaded; no data is fetched here, since every grid is filled
            // on demand.
            this.FormLoaded = true;
        }

        /// <summary>
        /// Ustaw widoczność szczegółów aplikacji.
        /// @param detailsVisible - ||true|| - widoczne; ||false|| - niewidoczne.
        /// </summary>
        private void SetDetailsVisibitity( bool detailsVisible )
        {
            this.detailsVisible = detailsVisible;
            if ( detailsVisible )
            {
                this.simpleButtonDetails.Text = "Szczegóły <<";
                this.xtraTabControlDetails.Visible = true;
                // MinimumSize grows by 100 from its current value; because the hide branch first
                // resets it to 340, showing the details gives a minimum height of 440.
                this.MinimumSize = new Size( this.minimumFormSize.Width, this.MinimumSize.Height + 100 );
                // A maximum of 0x0 removes the size limit, so the expanded window may be resized
                // freely.
                this.MaximumSize = new Size( 0, 0 );
                int tabControlDetailsHeight = this.xtraTabControlDetails.Height;
                // A collapsed tab control reports a height of 0, as in the designer, so 200 pixels
                // are used instead and the window grows by that amount.
                if ( tabControlDetailsHeight == 0 )
                {
                    tabControlDetailsHeight = 200;
                }
                this.Height += tabControlDetailsHeight;
            }
            else
            {
                this.simpleButtonDetails.Text = "Szczegóły >>";
                this.xtraTabControlDetails.Visible = false;
                this.MinimumSize = new Size( this.minimumFormSize.Width, this.minimumFormSize.Height );
                // Capping the maximum height at the base 340 shrinks the window back, hiding the
                // area that the details took up.
                this.MaximumSize = new Size( 5000, this.minimumFormSize.Height );
            }
            // Only the parameters tab is reloaded here, which also starts the timer; the other
            // tabs are refreshed when the selected page changes.
            if ( this.detailsVisible && this.xtraTabControlDetails.SelectedTabPage == this.xtraTabPageParameters )
            {
                this.xtraTabControlDetails.SelectedTabPage = this.xtraTabPageParameters;
                this.GetParametersData();
            }
        }

        /// <summary>
        /// Zwraca nazwę typu aplikacji.
        /// </summary>
        private string FormatClientType( XClientType clientType )
        {
            // Client types without a case, if the enum has any, fall through and yield an empty
            // string.
            string clientTypeStr = string.Empty;
            switch ( clientType )
            {
                case XClientType.ServerAVL:
                    clientTypeStr = "Serwer AVLU";
                    break;
                case XClientType.ServerSMS:
                    clientTypeStr = "Serwer SMS";
                    break;
                case XClientType.ServerKicker:
                    clientTypeStr = "Serwer Kicker";
                    break;
                case XClientType.ServerKWAPI:
                    clientTypeStr = "Serwer KW API";
                    break;
                case XClientType.ServerTAPI:
                    clientTypeStr = "Serwer TAPI";
                    break;
                case XClientType.Unknown:
                    clientTypeStr = "Nieznana";
                    break;
                case XClientType.SWD:
                    clientTypeStr = "SWD-ST";
                    break;
                case XClientType.Zestawienia:
                    clientTypeStr = "Zestawienia-ST";
                    break;
                case XClientType.Mapa:
                    clientTypeStr = "Mapa-ST";
                    break;
            }
            return clientTypeStr;
        }

        /// <summary>
        /// Builds the whole parameter list afresh and rebinds it, which discards the row objects
        /// used before; the clock-offset row starts empty and is filled on the first timer tick.
        /// </summary>
        private void GetParametersData()
        {
            List<ParameterRow> parameterData = new List<ParameterRow>();
            parameterData.Add( new ParameterRow( "XACS", Framework.XACC.RemoteAddress + ":" + Framework.XACC.RemotePort ) );
            parameterData.Add( new ParameterRow( "IDProd", Framework.DBProd.ToString() ) );
            DateTime businessTime = Framework.GetBusinessTime();
            this.businessTimeParameter = new ParameterRow( "Czas systemu", this.DateTimeToString( businessTime ) );
            parameterData.Add( this.businessTimeParameter );
            this.timeDifferenceParameter = new ParameterRow( "Przesunięcie zegara lokalnego", string.Empty );
            parameterData.Add( this.timeDifferenceParameter );
            parameterData.Add( new ParameterRow( "Wersja programu", Application.ProductVersion ) );
            parameterData.Add( new ParameterRow( "Baza danych", Framework.FactoryProvider.DBIpAddress + ":" + Framework.FactoryProvider.DBPort ) );
            parameterData.Add( new ParameterRow( "Wersja bazy danych", Framework.FactoryProvider.DBProviderKind + " " + Framework.FactoryProvider.DBName ) );
            parameterData.Add( new ParameterRow( "Plik bazy danych", Framework.FactoryProvider.DBPath ) );
            this.gridControlParameters.DataSource = parameterData;
            // Starting the timer only here ties its refreshes to the parameters page being shown.
            this.timerBusinessTime.Enabled = true;
        }

        /// <summary>
        /// Each client entry becomes one row, its ClientUsername shown in the Service column; an
        /// empty list empties the grid.
        /// </summary>
        private void GetServicesData( XSystemFrame.XSystemData data )
        {
            List<ModuleRow> moduleData = new List<ModuleRow>();
            for ( int i = 0; i < data.ClientList.Count; i++ )
            {
                ModuleRow moduleRow = new ModuleRow();
                moduleRow.Service = data.ClientList[i].ClientUsername;
                moduleRow.IpAddress = data.ClientList[i].SenderIPAddress;
                moduleData.Add( moduleRow );
            }
            this.gridControlModules.DataSource = moduleData;
        }

        /// <summary>
        /// Reads the same ClientList as GetServicesData, here taking all four fields and turning
        /// the client type into readable text.
        /// </summary>
        private void GetUsersData( XSystemFrame.XSystemData data )
        {
            List<UserRow> userData = new List<UserRow>();
            for ( int i = 0; i < data.ClientList.Count; i++ )
            {
                UserRow userRow = new UserRow();
                userRow.Username = data.ClientList[i].ClientUsername;
                userRow.Application = FormatClientType( data.ClientList[i].ClientType );
                userRow.IpAddress = data.ClientList[i].SenderIPAddress;
                userRow.ApplicationVersion = data.ClientList[i].SenderAdditionalInfo;
                userData.Add( userRow );
            }
            this.gridControlUsers.DataSource = userData;
        }

        private string DateTimeToString( DateTime date )
        {
            // Day-month-four-digit-year with a 24-hour clock, so times after noon show as 13 to
            // 23.
            return date.ToString( "dd-MM-yyyy HH:mm:ss" );
        }

        /// <summary>
        /// Receives every system frame; command number 4 fills the users grid, 8 fills the modules
        /// grid and any other number is ignored.
        /// </summary>
        private void ProcessSystemFrame( object sender, FrameDataEventArgs eventArgs )
        {
            if ( eventArgs.FrameData.CommandNumber == 4 )
            {
                this.GetUsersData( (XSystemFrame.XSystemData) eventArgs.FrameData );
            }
            else if ( eventArgs.FrameData.CommandNumber == 8 )
            {
                this.GetServicesData( (XSystemFrame.XSystemData) eventArgs.FrameData );
            }
        }

        private void XtraTabControlDetails_SelectedPageChanged( object sender, TabPageChangedEventArgs e )
        {
            // Pages are matched by their Name strings, so renaming a tab page in the designer
            // silently breaks this branch.
            string pageName = this.xtraTabControlDetails.SelectedTabPage.Name;
            // Stopped on every change; only the parameters branch starts it again through
            // GetParametersData.
            this.timerBusinessTime.Enabled = false;
            if ( pageName == "xtraTabPageParameters" )
            {
                this.GetParametersData();
            }
            else if ( pageName == "xtraTabPageModules" )
            {
                // Only sends the request; the grid is filled once the reply reaches
                // ProcessSystemFrame.
                Framework.XACC.SendServerListAsk();
            }
            else if ( pageName == "xtraTabPageUsers" )
            {
                Framework.XACC.SendUserListAsk();
            }
        }

        private void SimpleButtonShowLog_Click( object sender, EventArgs e )
        {
            // The path is fixed under the per-user application data folder; when the file is
            // absent an information box is shown instead.
            string filePath = Application.LocalUserAppDataPath + "\\" + @"log\aktualny_obvetor.log";
            if ( File.Exists( filePath ) == true )
            {
                TextReader tr = new StreamReader( filePath );
                // Converting CRLF to LF first and then LF to CRLF makes every line ending CRLF
                // without doubling any: "a\r\nb\nc" becomes "a\r\nb\r\nc".
                string s = tr.ReadToEnd().Replace( "\r\n", "\n" ).Replace( "\n", "\r\n" );
                tr.Close();
                SimpleMessageForm msgForm = new SimpleMessageForm( s );
                msgForm.Text = "Log błędów aplikacji";
                msgForm.ShowDialog();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Aplikacja nie zalogowała żadnych błędów", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SimpleButtonOk_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void SimpleButtonDetails_Click( object sender, EventArgs e )
        {
            // The flag is flipped here and passed on, and SetDetailsVisibitity stores it again, so
            // both stay the same.
            this.detailsVisible = !this.detailsVisible;
            this.SetDetailsVisibitity( this.detailsVisible );
        }

        private void AboutForm_FormClosed( object sender, FormClosedEventArgs e )
        {
            // usunięcie subskrybcji
            Framework.XACC.RemoveSubscription( this.ProcessSystemFrame );
        }

        private void TimerBusinessTime_Tick( object sender, EventArgs e )
        {
            // Both rows exist only after GetParametersData has run; until then each tick does
            // nothing.
            if ( this.businessTimeParameter != null && this.timeDifferenceParameter != null )
            {
                DateTime businessTime = Framework.GetBusinessTime();
                DateTime now = DateTime.Now;
                double currentTimeDifference = ( now - businessTime ).TotalMilliseconds;
                // The 100 ms threshold keeps the shown offset steady: a stored 1200 ms with a new
                // reading of 1234 ms keeps 1200, displayed as "1.2[s]", while 1350 ms replaces it.
                if ( Math.Abs( currentTimeDifference - this.timeDifference ) > 100.0 )
                {
                    this.timeDifference = currentTimeDifference;
                }
                this.businessTimeParameter.Value = DateTimeToString( businessTime );
                this.timeDifferenceParameter.Value = ( this.timeDifference / 1000.0 ).ToString( "0.0" ) + "[s]";
                // The rows are changed in place, so the view must be told to redraw them.
                this.gridViewParameters.RefreshData();
            }
        }

        /// <summary>
        /// Zdarzenie - zmiana rozmiaru formy aplikacji.
        /// </summary>
        private void AboutForm_Resize(object sender, EventArgs e)
        {
            // Centres the controls on the panel: at a width of 392 the midpoint is 196, the
            // 98-pixel OK button is placed at 147, labels end 5 pixels left of the midpoint and
            // links start at 201.
            int middleFormPoint = this.panelControlMain.Width / 2;
            this.simpleButtonOk.Left = middleFormPoint - (this.simpleButtonOk.Width / 2);
            this.labelControl5.Left = middleFormPoint - this.labelControl5.Width - 5;
            this.labelControl6.Left = middleFormPoint - this.labelControl6.Width - 5;
            this.labelControl7.Left = middleFormPoint - this.labelControl7.Width - 5;
            this.hyperLinkEdit1.Left = middleFormPoint + 5;
            this.hyperLinkEdit2.Left = middleFormPoint + 5;
            this.hyperLinkEdit3.Left = middleFormPoint + 5;
        }

        /// <summary>
        /// Zdarzenie kliniecia linku w kontrolce typu H-link edit (wystąpuje w okna O programie).
        /// </summary>
        private void HyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Wired only to the two address links in the designer, so they open with a mailto:
            // prefix; the first link is not subscribed and opens its value as it is.
            e.EditValue = "mailto:" + e.EditValue;
        }
    }
}
