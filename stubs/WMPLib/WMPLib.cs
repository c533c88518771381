// Stand-in for the Windows Media Player control (WMPLib and its AxWMPLib host), which no registry
// serves and which cannot run here. The COM player cannot be created (WindowsMediaPlayerClass throws,
// so a caller sees no player); the hosted control keeps the URL, the play state and the position it
// is given and plays nothing (a medium has no length).
using System;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPOpenState
    {
        wmposUndefined = 0,
        wmposMediaClosed = 7,
        wmposMediaOpening = 12,
        wmposMediaOpen = 13
    }

    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsReady = 10
    }

    /// <summary>The COM media player: none is installed here.</summary>
    public class WindowsMediaPlayerClass
    {
        public WindowsMediaPlayerClass()
        {
            throw new NotSupportedException("No Windows Media Player can be created here.");
        }
    }

    public class IWMPSettings
    {
        public bool autoStart { get; set; } = true;
        public int volume { get; set; } = 50;
    }

    /// <summary>The open medium: its length in seconds (0: no decoder here).</summary>
    public class IWMPMedia
    {
        public double duration { get; internal set; }
        public string durationString { get { return TimeSpan.FromSeconds(duration).ToString(@"mm\:ss"); } }
    }

    public class IWMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;
        private double position;

        internal IWMPControls(AxWMPLib.AxWindowsMediaPlayer player) { this.player = player; }

        public IWMPMedia currentItem { get; } = new IWMPMedia();

        public double currentPosition
        {
            get { return position; }
            set { position = Math.Max(0, Math.Min(value, currentItem.duration)); }
        }

        public string currentPositionString { get { return position > 0 ? TimeSpan.FromSeconds(position).ToString(@"mm\:ss") : string.Empty; } }

        public void play() { if (!string.IsNullOrEmpty(player.URL)) player.playState = WMPPlayState.wmppsPlaying; }
        public void pause() { if (player.playState == WMPPlayState.wmppsPlaying) player.playState = WMPPlayState.wmppsPaused; }
        public void stop() { position = 0; player.playState = WMPPlayState.wmppsStopped; }
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_OpenStateChangeEvent
    {
        public _WMPOCXEvents_OpenStateChangeEvent(int newState) { this.newState = newState; }

        public int newState;
    }

    public delegate void _WMPOCXEvents_OpenStateChangeEventHandler(object sender, _WMPOCXEvents_OpenStateChangeEvent e);

    /// <summary>The hosted player control: opening a URL of an existing file makes the medium open.</summary>
    public class AxWindowsMediaPlayer : Control, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        private string url = string.Empty;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPLib.IWMPControls(this);
        }

        public event _WMPOCXEvents_OpenStateChangeEventHandler OpenStateChange;

        public AxHost.State OcxState { get; set; }
        public WMPLib.IWMPSettings settings { get; } = new WMPLib.IWMPSettings();
        public WMPLib.IWMPControls Ctlcontrols { get; private set; }
        public WMPLib.WMPOpenState openState { get; private set; }
        public WMPLib.WMPPlayState playState { get; internal set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? string.Empty;
                Ctlcontrols.stop();
                bool open = url.Length > 0 && (File.Exists(url) || Uri.IsWellFormedUriString(url, UriKind.Absolute));
                openState = open ? WMPLib.WMPOpenState.wmposMediaOpen : WMPLib.WMPOpenState.wmposMediaClosed;
                OpenStateChange?.Invoke(this, new _WMPOCXEvents_OpenStateChangeEvent((int)openState));
                if (open && settings.autoStart)
                    Ctlcontrols.play();
            }
        }
    }
}
