using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.XACCv3;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// The start screen shown while the start sequence works: the application's name and client type
    /// and a bar that moves one step on each MakeProgress.
    /// </summary>
    public class SplashScreenForm : XtraForm
    {
        private readonly Label labelTitle;
        private readonly Label labelClient;
        private readonly ProgressBar progressBar;

        public SplashScreenForm(XClientType clientType)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 140);
            BackColor = Color.White;

            labelTitle = new Label { Text = Application.ProductName, Font = new Font(Font.FontFamily, 14F, FontStyle.Bold), Location = new Point(16, 16), Size = new Size(388, 30) };
            labelClient = new Label { Text = clientType.ToString() + " " + Application.ProductVersion, Location = new Point(16, 52), Size = new Size(388, 20) };
            progressBar = new ProgressBar { Location = new Point(16, 100), Size = new Size(388, 18), Minimum = 0, Maximum = 30, Step = 1 };
            Controls.Add(labelTitle);
            Controls.Add(labelClient);
            Controls.Add(progressBar);
        }

        /// <summary>
        /// Moves the bar one step and paints it; past the end it starts again.
        /// </summary>
        public void MakeProgress()
        {
            if (progressBar.Value >= progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            progressBar.PerformStep();
            progressBar.Refresh();
        }
    }
}
