using System;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using WinShellLib;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Implementacja formularza
    /// umożliwiającego wyświetlenie kodu QR wygenerowanego dla określonego
    /// IMEI w aplikacji terminala. Użytkownik posiada możliwość zapisu
    /// wygenerowanego kodu do pliku graficznego,  a także jego wysłania jako załącznika
    /// z domyślnym klientem pocztowym.
    /// </summary>
    public partial class QRCodeForm : XtraForm
    {
        #region Pola prywatne
        /// <summary>
        /// Przechowuje ścieżkę do pliku załącznika 
        /// </summary>
        private string attachementPath;

        /// <summary>
        /// Przechowuje aktualny numer IMEI
        /// </summary>
        private string imei;
        #endregion
        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public QRCodeForm()
        {
            // The QR settings come from the designer (byte mode, correction level H, version 5)
            // and cap how much data ShowQR can encode.
            InitializeComponent(); 
        }

        #region Metody publiczne
        /// <summary>
        /// Ustawia paramtery dla wyświetlania kodu QR
        /// </summary>
        /// <param name="qrData">Ciąg znakwy do zakodowania</param>
        /// <param name="imei">Numer IMEI terminala</param>
        public void ShowQR(string qrData, string imei)
        {
            // Aktualne IMEI w zapisane
            this.imei = imei;
            // Kod QR zostanie wygenerowany przez wartość zmiennej Text obiektu barCodeControl
            this.barCodeControl.Text = qrData;
        }
        #endregion

        #region Zdarzenia

        #region Zdarzenia przycisków

        /// <summary>
        /// Obsługa zdarzenia kliknięcia przycisku email 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący obsługę zdarzenia (dowolny)</param>
        /// <param name="e">Argument zdarzenia </param>
        private void SimpleButtonEmail_Click(object sender, EventArgs e)
        {
            // Generuj ścieżkę pliku załącznika i zapamiętaj ją
            string  attachementPath = Path.GetTempPath() + 
                                        "ObraTix" + "\\" + 
                                        "qr_code_" + imei + ".png";
            Directory.CreateDirectory(Path.GetDirectoryName(attachementPath));
           

            // Zapisz wartość przechowywaną przez kontrolke kodu QR do RAM'u
            var bmp = new System.Drawing.Bitmap(barCodeControl.Width, barCodeControl.Height);
            // The bitmap takes the control's full Width and Height and draws the client rectangle,
            // so the file holds exactly what is on screen, white background and padding included.
            // Neither the bitmap nor the file is sized from the QR data, so a longer payload gives
            // smaller modules, not a larger image.
            barCodeControl.DrawToBitmap(bmp, barCodeControl.ClientRectangle);

            // Zapisz kod QR na dysk twardy
            bmp.Save(attachementPath, System.Drawing.Imaging.ImageFormat.Png);


            // Wygeneruj parametry wiadomości
            MapiMailMessage msg = new MapiMailMessage("Konfiguracja dla terminala IMEI " + imei, "Proszę zeskanować konfigurację z załącznika");

            // Ustaw adresata
            msg.Recipients.Add("Podaj adres");
            // The attachment is the file just written into the ObraTix folder under the system temp
            // path; its name carries the IMEI, so sending twice for one terminal overwrites the
            // same file.
            msg.Files.Add(attachementPath);

            // Zapamiętaj adres pliku załacznika
            this.attachementPath = attachementPath;
          
            // Przypnij zdarzenie obsługi błędów
            msg.ErrorOccurred += new MapiMailMessage.MapiSendMailErrorHandler(Message_ErrorOccurred);

            // Przypnij także obsługę udanej wysyłki
            msg.MailSuccessfulSended += new MapiMailMessage.MapiSendMailSuccessfulHandler(Message_MailSuccessfulSent);

            // The form keeps this path in a field because the success and error handlers delete
            // the file later, outside this method. A second send before either handler runs
            // replaces the path, and the earlier file is then no longer removed.
            msg.ShowDialog();
        }

        /// <summary>
        /// Obsługua zdarzenia kliknięcia przycisku zamknij 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący obsługę zdarzenia (dowolny)</param>
        /// <param name="e">Argument zdarzenia</param>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Zamknij okno
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Obsługa zdarzenia kliknięcia przycisku zapisz do pliku 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący obsługę zdarzenia (dowolny)</param>
        /// <param name="e">Argument zdarzenia</param>
        private void SimpleButtonSaveToFile_Click(object sender, EventArgs e)
        {
            // Otwórz okno zapisu 
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Zapisz wartość przechowywaną przez kontrolke kodu QR do RAM'u
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(barCodeControl.Width, barCodeControl.Height);
                // The file chosen in the dialog is always written as PNG, whatever extension the
                // user typed.
                barCodeControl.DrawToBitmap(bmp, barCodeControl.ClientRectangle);

                // Zapisz plik 
                bmp.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
            
        }
        #endregion

        /// <summary>
        /// Obsługa zdarzenia udanej wysyłki wiadomości 
        /// </summary>
        /// <param name="sender"></param>
        public void Message_MailSuccessfulSent(Object sender)
        {
            // Usuń wykorzystany plik załącznika 
            try
            {
                // This runs once the mail has been handed over. The attachment is deleted here
                // because it only existed to be attached; any failure to delete is swallowed, so
                // the file may stay in temp.
                FileInfo file = new FileInfo(attachementPath);
                // Upewnij się, że plik istnieje 
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            catch { }
        }

        /// <summary>
        /// Obsługa zdarzenia błędu wysyłki wiadomości
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="errorMessage"></param>
        /// <param name="errorCode"></param>
        public void Message_ErrorOccurred(Object sender, string errorMessage, int errorCode)
        {
            // Treść błędu
            string error = string.Empty;
            // Tłumacz kod błędu na komunikat zrozumiały dla użytkownika
            switch (errorCode)
            {
                // These codes come from the mail component as an integer. Code 1 is the user
                // cancelling, code 7 and any unknown code leave the text empty, and 998 and 999
                // are component codes placed outside the numeric run.
                case 1:
                    error = "Użytkownik anulował";
                    break;
                case 2:
                    error = "Błąd MAPI.";
                    break;
                case 3:
                    error = "Błąd podczas logowania lub niepoprawnie skonfigurowany program pocztowy.";
                    break;
                case 4:
                    error = "Dysk jest zapełniony.";
                    break;
                case 5:
                    error = "Brak wystarczającej przestrzeni w pamięci.";
                    break;
                case 6:
                    error = "Za mały blok MAPI.";
                    break;
                case 8:
                    error = "Za wiele otwartych sesji MAPI.";
                    break;
                case 9:
                    error = "Za wiele plików.";
                    break;
                case 10:
                    error = "Za wiele odbiorców.";
                    break;
                case 11:
                    error = "Nie znaleziono załącznika.";
                    break;
                case 12:
                    error = "Błąd podczas otwierania załącznika.";
                    break;
                case 13:
                    error = "Zapis załącznika zakończony niepowodzeniem.";
                    break;
                case 14:
                    error = "Nieznany odbiorca.";
                    break;
                case 15:
                    error = "Błędny typ odbiorcy.";
                    break;
                case 16:
                    error = "Brak treści wiadomości.";
                    break;
                case 17:
                    error = "Niepoprawna wiadomość.";
                    break;
                case 18:
                    error = "Teks za długi.";
                    break;
                case 19:
                    error = "Niepoprawna sesja.";
                    break;
                case 20:
                    error = "Nieobsługiwany typ.";
                    break;
                case 21:
                    error = "Niejednoznaczny odbiorca.";
                    break;
                case 22:
                    error = "Wiadomość w użyciu.";
                    break;
                case 23:
                    error = "Błąd sieci.";
                    break;
                case 24:
                    error = "Błędne pola danych.";
                    break;
                case 25:
                    error = "Nieprawidłowe adresy email.";
                    break;
                case 26:
                    error = "Nieobsługiwany protokół MAPI.";
                    break;
                case 999:
                    error = "Brak wymaganych bibliotek.";
                    break;
                case 998:
                    error = "Niewłaściwy parametr.";
                    break;
                case 7:
                    break;
                default:
                    break;
            }
            // Wyświetl komunikat wyjątku 
            if (1 != errorCode)
            {
                // A cancel by the user (code 1) gets no message box; every other code shows one,
                // even when the text is empty.
                XtraMessageBox.Show("Wystąpił błąd podczas wysyłania wiadomości:\n" + error, "Błąd  wysyłania wiadomości");
            }
            // Usuń wykorzystany plik załącznika 
            try
            {
                // The temporary attachment is removed on failure as well, so the temp folder is
                // cleaned up whether the send succeeded or not.
                FileInfo file = new FileInfo(attachementPath);
                // Upewnij się, że plik istnieje 
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            catch { }
        }
        #endregion
    }
}
