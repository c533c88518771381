/*
 * Changes the logged-in user's own password from three masked fields: old, new and repeated new.
 * Saving checks that the fields are filled and the two new entries match, reads the user record,
 * compares the SHA1 hash of the entered old password with the stored hash, validates the new
 * password against the password policy, then stores the new hash. Closing the form goes through
 * ChangeOwnPassword_FormClosing. When CloseAppOnCancel is set, it asks before letting the
 * application stop. Enter in any of the three fields runs the same save path as the save button.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Ekran do zmiany własnego hasła
    /// </summary>
    public partial class ChangeOwnPassword : ObvetorForm
    {
        /// <summary>
        /// Fetched in the constructor and used to hash both the entered old password and the new
        /// one, so the two hashes are comparable with the stored value.
        /// </summary>
        private IUsersService userService;
        /// <summary>
        /// Read in FormClosing to decide whether to warn and stop the application; a successful
        /// save clears it so the closing that follows does not prompt.
        /// </summary>
        private bool closeAppOnCancel;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ChangeOwnPassword()
        {
            InitializeComponent();
            userService = Framework.ServicesFactory.GetUsersService();
            base.ToolBarCaption = this.Text;
            base.ToolBarVisible = true;
        }

        /// <summary>
        /// Typ ekranu - musi być ustawiony w podklasach
        /// </summary>
        public override int FormType
        {
            get { return -18; }
        }

        /// <summary>
        /// Czy zamknąć aplikację jeżeli użytkownik anuluje zmianę hasła
        /// </summary>
        public bool CloseAppOnCancel
        {
            get
            {
                return closeAppOnCancel;
            }
            set
            {
                closeAppOnCancel = value;
            }
        }


        #region Overrides

        /// <summary>
        /// Inicjalizacja wartości w stateManagerze
        /// </summary>
        protected override void InitializeStateManager()
        {
            // The designer sets FormLoaded to false; this override is where it becomes true.
            FormLoaded = true;
        }

        #endregion


        #region GUI Events

        /// <summary>
        /// Anuluj
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so with CloseAppOnCancel set the user may still refuse and
            // keep this form open.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Zapisz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            // The new and repeated fields are checked before the old one, so with all three empty
            // the user sees the new-password message first. Every failed check returns and leaves
            // the form open.
            if (string.IsNullOrEmpty(textEditNew.Text) || string.IsNullOrEmpty(textEditReply.Text))
            {
                XtraMessageBox.Show("Proszę uzupełnić pola \"Nowe hasło\" oraz \"Powtórz nowe hasło\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrEmpty(textEditOld.Text))
            {
                XtraMessageBox.Show("Proszę uzupełnić pole \"Stare hasło\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // string.Equals compares ordinally, so "abc" and "ABC" count as a mismatch.
            if (!textEditNew.Text.Equals(textEditReply.Text))
            {
                XtraMessageBox.Show("Nieprawidłowo powtórzone hasło !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Only the Id is set here; Read must succeed to load the stored hash and password
                // history before any comparison.
                Model.Entities.Users.User user = new Model.Entities.Users.User();
                user.Id = Framework.LoggedUser.UserId;

                //wczytaj obiekt
                if (user.Read())
                {
                    //porównaj stare hasła
                    string oldPassword = userService.SHA1Encrypt(textEditOld.Text);
                    // An empty hash result is rejected even if the stored password is also empty.
                    if (string.IsNullOrEmpty(oldPassword) || !oldPassword.Equals(user.Password))
                    {
                        XtraMessageBox.Show("Stare hasło jest nieprawidłowe !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //pobranie starego, zaszyfrowanego hasła przed ustawieniem nowego
                    var oldPwdHash = user.PasswordHistory != null ? user.PasswordHistory.PasswordHash : string.Empty;

                    //sprawdzanie struktury hasła zgodnie z polityką bezpieczeństwa
                    PasswordPolicy passwordPolicy = Framework.SystemParameters.GetPasswordPolicy();
                    // The policy gets the plain new password together with the hash from the
                    // user's password history, which is an empty string when no history object
                    // exists.
                    if (!passwordPolicy.ValidatePwdString(textEditNew.Text, oldPwdHash))
                    {
                        XtraMessageBox.Show("Hasło jest niezgodne z aktualną polityką bezpieczeństwa !\n\nAktualna polityka bezpieczeństwa haseł:\n\n" + passwordPolicy.GetPolicyDescription(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //zaszyfruj nowe hasło
                    user.Password = userService.SHA1Encrypt(textEditNew.Text);

                    //zapisz hasło
                    if (user.Save())
                    {
                        //zaktualizuj aplikację o nowe hasło w obiekcie loggedUSera
                        Framework.LoggedUser.Password = textEditNew.Text;

                        XtraMessageBox.Show("Hasło zostało poprawnie zmienione", "Zmieniono hasło", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // This must happen before Close below; otherwise FormClosing would offer
                        // to shut down the application after a successful change.
                        this.closeAppOnCancel = false; //nie chce zamknięcia aplikacji

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // The form stays open. The new hash was set only on this local user
                        // object, and LoggedUser keeps the old password.
                        XtraMessageBox.Show("Błąd zapisu danych użytkownika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    XtraMessageBox.Show("Błąd odczytu danych użytkownika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Zamykanie okna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeOwnPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            //jezeli wylogowanie programowe lub zmieniono hasło to nie pytaj
            if (closeAppOnCancel && !LoggingOut)
            {
                // Reached for every close path, including the window's close box. Yes starts the
                // stop sequence and lets the close continue; No sets Cancel so the form stays
                // open.
                DialogResult dr = XtraMessageBox.Show("Anulowanie zmiany hasła spowoduje zamknięcie aplikacji.\n\nCzy chcesz kontynuować ?",
                    "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dr == DialogResult.Yes)
                    Framework.SystemSequence.ExecuteStopSequence();
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Zapisz - Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEditReply_KeyDown(object sender, KeyEventArgs e)
        {
            // All three text boxes share this handler.
            if (e.KeyCode == Keys.Enter)
                SimpleButtonSave_Click(sender, e);
        }

        #endregion
    }
}
