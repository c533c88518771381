/*
 * Wraps a hidden Windows Media Player ActiveX control behind DevExpress buttons, a position track
 * bar and a volume track bar. A caller loads a URL with LoadMedia, which starts a 100 ms timer.
 * Each tick enables the button panel and, once media is open, copies the player position into the
 * progress label and the track bar. The track bar counts tenths of a second, so its maximum is set
 * from the item duration when the open state changes. Two flags stop the timer's writes to the bar
 * and the user's seeks from feeding back into each other, and UnloadMedia stops the timer and
 * returns the controls to their empty state.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    public partial class ObvetorMediaPlayer : XtraUserControl
    {
        private Timer refreshTimer;
        /// <summary>
        /// True while code, not the user, writes the track bar value, so
        /// TrackBarControlPosition_ValueChanged does not seek the player.
        /// </summary>
        private bool autoChangeState;
        /// <summary>
        /// True while a track bar move is being applied to the player, so the timer does not
        /// overwrite the bar at the same time.
        /// </summary>
        private bool customChangePosition;
        /// <summary>
        /// Seconds that the forward and reverse buttons move the position.
        /// </summary>
        private int forwardTimeSize = 5;

        public ObvetorMediaPlayer()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Builds a throwaway player COM object and turns any exception into false.
        /// </summary>
        public static bool CanCreatePlayer()
        {
            try
            {
                new WMPLib.WindowsMediaPlayerClass();
                return true;
            }
            catch
            {
            }
            return false;
        }

        public void LoadMedia(string url, bool autoStart)
        {
            trackBarControlPosition.Value = 0;
            axWindowsMediaPlayer.Ctlcontrols.currentPosition = 0;
            trackBarControlPosition.Value = 0;
            refreshTimer.Enabled = true;
            // autoStart is set before URL so the new item opens with the requested setting.
            axWindowsMediaPlayer.settings.autoStart = autoStart;
            axWindowsMediaPlayer.URL = url;
        }

        /// <summary>
        /// The timer is disabled first because each tick re-enables the panel, which would undo
        /// SetupPlayer disabling it.
        /// </summary>
        public void UnloadMedia()
        {
            refreshTimer.Enabled = false;
            axWindowsMediaPlayer.Ctlcontrols.stop();
            axWindowsMediaPlayer.URL = string.Empty;

            SetupPlayer();
            // The handler is detached and autoChangeState raised so that resetting the bar to zero
            // does not seek the stopped player.
            trackBarControlPosition.ValueChanged -= TrackBarControlPosition_ValueChanged;
            autoChangeState = true;
            trackBarControlPosition.Value = 0;
            autoChangeState = false;
            trackBarControlPosition.ValueChanged += TrackBarControlPosition_ValueChanged;
            axWindowsMediaPlayer.settings.autoStart = false;
        }

        /// <summary>
        /// Returns false without playing when no URL is loaded.
        /// </summary>
        public bool PlayCurrentMedia()
        {
           if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
           {
                axWindowsMediaPlayer.Ctlcontrols.play();
                return true;
           }
           else
           {
               return false;
           }
        }

        #region Init

        private void Init()
        {
            refreshTimer = new Timer();
            // The label and track bar refresh ten times per second.
            refreshTimer.Interval = 100;
            refreshTimer.Tick += RefreshTimer_Tick;

            // The volume bar starts at the player's current volume, and the designer caps the bar
            // at 100.
            zoomTrackBarControlVolume.Value = axWindowsMediaPlayer.settings.volume;
            SetupPlayer();
        }

        private void SetupPlayer()
        {
            // A maximum of 0 pins the position bar until AxWindowsMediaPlayer_OpenStateChange sets
            // a real range.
            trackBarControlPosition.Properties.Maximum = 0;
            labelControlProgress.Text = "00:00/00:00";
            panelControlPlayer.Enabled = false;
        }

        #endregion Init


        #region Event handlers

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // timer dla player'a
            panelControlPlayer.Enabled = true;
            // Until media is open only the panel is enabled, and the label and bar keep their
            // values.
            if (axWindowsMediaPlayer.openState == WMPLib.WMPOpenState.wmposMediaOpen)
            {
                // An empty position string is shown as 00:00.
                labelControlProgress.Text = string.Format("{0}/{1}", string.IsNullOrEmpty(axWindowsMediaPlayer.Ctlcontrols.currentPositionString) ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString, axWindowsMediaPlayer.Ctlcontrols.currentItem.durationString);

                if (!customChangePosition)
                {
                    trackBarControlPosition.ValueChanged -= TrackBarControlPosition_ValueChanged;
                    autoChangeState = true;
                    // Seconds become tenths and are truncated, so 12.34 s gives 123.
                    trackBarControlPosition.Value = (int)(axWindowsMediaPlayer.Ctlcontrols.currentPosition*10);
                    autoChangeState = false;
                    trackBarControlPosition.ValueChanged += TrackBarControlPosition_ValueChanged;
                }
            }
        }

        private void SimpleButtonPlay_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
            {
                axWindowsMediaPlayer.Ctlcontrols.play();
            }
        }

        private void SimpleButtonPause_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
            {
                axWindowsMediaPlayer.Ctlcontrols.pause();
            }
        }

        private void SimpleButtonStop_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
            {
                axWindowsMediaPlayer.Ctlcontrols.stop();
            }
        }

        private void SimpleButtonForward_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
            {
                // At 58 s into a 60 s item, 58 + 5 = 63, which is clamped to 60.
                var position = axWindowsMediaPlayer.Ctlcontrols.currentPosition + forwardTimeSize;
                if (position > axWindowsMediaPlayer.Ctlcontrols.currentItem.duration)
                {
                    position = axWindowsMediaPlayer.Ctlcontrols.currentItem.duration;
                }
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = position;
            }
        }

        private void SimpleButtonReverse_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(axWindowsMediaPlayer.URL))
            {
                // At 3 s, 3 - 5 = -2, which is clamped to 0.
                var position = axWindowsMediaPlayer.Ctlcontrols.currentPosition - forwardTimeSize;
                if (position < 0)
                {
                    position = 0;
                }
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = position;
            }
        }

        private void TrackBarControlPosition_ValueChanged(object sender, EventArgs e)
        {
            if (!autoChangeState)
            {
                customChangePosition = true;
                // Tenths become seconds again, so a bar value of 123 seeks to 12.3 s.
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = trackBarControlPosition.Value/10d;
                customChangePosition = false;
            }
        }

        private void AxWindowsMediaPlayer_OpenStateChange(object sender, AxWMPLib._WMPOCXEvents_OpenStateChangeEvent e)
        {
            if (e.newState == 13 || e.newState == 20)
            {
                // The range is in tenths of the duration, so a 90.5 s item gives a maximum of 905.
                trackBarControlPosition.Properties.Maximum = (int)(axWindowsMediaPlayer.Ctlcontrols.currentItem.duration * 10);
            }
        }

        private void ZoomTrackBarControlVolume_EditValueChanged(object sender, EventArgs e)
        {
            axWindowsMediaPlayer.settings.volume = zoomTrackBarControlVolume.Value;
        }

        private void TrackBarControlPosition_MouseDown(object sender, MouseEventArgs e)
        {
            // Playback pauses while the bar is pressed. MouseUp resumes any paused state,
            // including one set by the Pause button before the press.
            if (axWindowsMediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                axWindowsMediaPlayer.Ctlcontrols.pause();
            }
        }

        private void TrackBarControlPosition_MouseUp(object sender, MouseEventArgs e)
        {
            if (axWindowsMediaPlayer.playState == WMPLib.WMPPlayState.wmppsPaused)
            {
                axWindowsMediaPlayer.Ctlcontrols.play();
            }
        }

        #endregion Event handlers
    }
}
