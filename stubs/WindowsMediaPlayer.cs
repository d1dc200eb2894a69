// Stand-in for the Windows Media Player ActiveX control and its interop types (AxWMPLib, WMPLib),
// which Windows makes from its own player and Mono cannot host. It decodes nothing: it paints the
// file, the state, the volume and the full-screen flag, and its Stop button ends the media the way
// the player does at a file's end.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsStopped,
        wmppsPlaying,
        wmppsTransitioning
    }

    public class Settings
    {
        public int volume { get; set; }
    }
}

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_MouseMoveEventHandler(object sender, _WMPOCXEvents_MouseMoveEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
    }

    public class _WMPOCXEvents_MouseMoveEvent
    {
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        string url = "";
        // True from a URL being set until it plays, which waits for the control to be shown.
        bool waiting = false;
        Button stopButton = new Button();

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event EventHandler StatusChange;
        public event _WMPOCXEvents_MouseMoveEventHandler MouseMoveEvent;

        public AxHost.State OcxState { get; set; }
        public Settings settings { get; } = new Settings();
        public string status { get; private set; } = "";
        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsStopped;
        public bool fullScreen { get; set; }

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            stopButton.BackColor = SystemColors.Control;
            stopButton.Dock = DockStyle.Bottom;
            stopButton.Text = "Stop";
            stopButton.Click += new EventHandler(stopButton_Click);
            Controls.Add(stopButton);
        }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                waiting = true;
                if (Visible)
                {
                    Play();
                }
            }
        }

        public void close()
        {
            url = "";
            status = "";
            playState = WMPPlayState.wmppsStopped;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && waiting)
            {
                Play();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMoveEvent?.Invoke(this, new _WMPOCXEvents_MouseMoveEvent());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(url + "\n" + playState + "\nvolume " + settings.volume + "\nfullScreen " + fullScreen, Font, Brushes.White, 4, 4);
        }

        void stopButton_Click(object sender, EventArgs e)
        {
            playState = WMPPlayState.wmppsTransitioning;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent());
            playState = WMPPlayState.wmppsStopped;
            Report("停止");
        }

        void Play()
        {
            waiting = false;
            playState = WMPPlayState.wmppsPlaying;
            Report("再生中");
        }

        // Raises the events of a new play state, then those of the status text that goes with it.
        void Report(string text)
        {
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent());
            status = text;
            Invalidate();
            StatusChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
