// Stand-in for AxWMPLib.AxWindowsMediaPlayer (the Windows Media Player control): plays URL inside the control with
// an external player process (mpv, embedded by window id; appSettings "MediaPlayerPath"), restarted at the kept
// position for each play, seek, volume or rate change; the length comes from ffprobe (appSettings "MediaProbePath").
// It raises PlayStateChange with the player's state numbers (1 stopped, 2 paused, 3 playing, 8 media ended) and
// MouseMoveEvent for mouse moves over it.
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }

        public int newState;
    }

    public class _WMPOCXEvents_MouseMoveEvent
    {
        public _WMPOCXEvents_MouseMoveEvent(short nButton, short nShiftState, int fX, int fY)
        {
            this.nButton = nButton;
            this.nShiftState = nShiftState;
            this.fX = fX;
            this.fY = fY;
        }

        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_MouseMoveEventHandler(object sender, _WMPOCXEvents_MouseMoveEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MouseMoveEventHandler MouseMoveEvent;

        private const int StateStopped = 1, StatePaused = 2, StatePlaying = 3, StateMediaEnded = 8;

        private readonly PlayerControls controls;
        private readonly PlayerSettings playerSettings;
        private Media media;
        private string url = string.Empty;
        private Process player;
        private readonly Stopwatch clock = new Stopwatch();
        private double startPosition;

        public AxWindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
            playerSettings = new PlayerSettings(this);
            BackColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Kept but never read, so designer-saved control state is not applied; a real AxHost
        /// restores the control's properties from OcxState.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return url; }
            set
            {
                // Setting URL here stops playback and waits for play(); the real control, with
                // settings.autoStart at its default of true, starts playing the new URL on its
                // own.
                StopPlayer();
                url = value ?? string.Empty;
                startPosition = 0;
                media = url.Length == 0 ? null : new Media(ProbeDuration(url));
            }
        }

        public IWMPMedia currentMedia { get { return media; } }
        public IWMPControls Ctlcontrols { get { return controls; } }
        public IWMPSettings settings { get { return playerSettings; } }

        public void BeginInit() { }
        public void EndInit() { }

        internal double Position
        {
            get
            {
                double p = startPosition + (clock.IsRunning ? clock.Elapsed.TotalSeconds * playerSettings.RateValue : 0);
                return media != null && media.duration > 0 ? Math.Min(p, media.duration) : p;
            }
            set
            {
                bool playing = player != null;
                StopPlayer();
                startPosition = Math.Max(0, value);
                if (playing) Play();
            }
        }

        internal bool Playing { get { return player != null; } }

        internal void Play()
        {
            if (url.Length == 0 || player != null) return;
            if (media != null && media.duration > 0 && startPosition >= media.duration) startPosition = 0;
            string args = string.Format(CultureInfo.InvariantCulture, "--wid={0} --start={1:0.###} --volume={2} --speed={3:0.###} --no-terminal --force-window=yes --keep-open=no \"{4}\"",
                Handle.ToInt64(), startPosition, playerSettings.VolumeValue, playerSettings.RateValue, url);
            try
            {
                player = Process.Start(new ProcessStartInfo(Setting("MediaPlayerPath", "mpv"), args) { UseShellExecute = false, CreateNoWindow = true });
            }
            catch (Win32Exception)
            {
                player = null;
                return;
            }
            player.EnableRaisingEvents = true;
            Process started = player;
            player.Exited += delegate { OnPlayerExited(started); };
            clock.Restart();
            RaiseState(StatePlaying);
        }

        internal void Pause()
        {
            if (player == null) return;
            StopPlayer();
            RaiseState(StatePaused);
        }

        internal void Stop()
        {
            StopPlayer();
            startPosition = 0;
            RaiseState(StateStopped);
        }

        /// <summary>Restarts a running player so that a new volume or rate takes effect at the kept position.</summary>
        internal void Restart()
        {
            if (player == null) return;
            StopPlayer();
            Play();
        }

        private void StopPlayer()
        {
            if (player == null) return;
            startPosition = Position;
            clock.Reset();
            Process p = player;
            player = null;
            try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { } catch (Win32Exception) { }
            p.Dispose();
        }

        private void OnPlayerExited(Process exited)
        {
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)delegate
            {
                if (player != exited) return;
                player = null;
                clock.Reset();
                startPosition = media != null ? media.duration : 0;
                RaiseState(StateMediaEnded);
            });
        }

        /// <summary>
        /// Only the states 1, 2, 3 and 8 are ever raised here; the real control also reports states
        /// such as transitioning and ready between them.
        /// </summary>
        private void RaiseState(int state)
        {
            if (PlayStateChange != null) PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent(state));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Buttons map to 1 for left, 2 for right and 0 for any other, and the shift state
            // carries only Shift; the real control also reports the middle button as 4 and Ctrl
            // and Alt as 2 and 4.
            if (MouseMoveEvent != null)
                MouseMoveEvent(this, new _WMPOCXEvents_MouseMoveEvent((short)(e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0), (short)((ModifierKeys & Keys.Shift) != 0 ? 1 : 0), e.X, e.Y));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) StopPlayer();
            base.Dispose(disposing);
        }

        internal static string Setting(string key, string fallback)
        {
            string v = null;
            try { v = ConfigurationManager.AppSettings[key]; } catch (ConfigurationErrorsException) { }
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        private static double ProbeDuration(string url)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(Setting("MediaProbePath", "ffprobe"), "-v error -show_entries format=duration -of default=nw=1:nk=1 \"" + url + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(30000);
                    double d;
                    return double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
                }
            }
            catch (Win32Exception)
            {
                return 0;
            }
        }

        internal static string FormatTime(double seconds)
        {
            TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, Math.Floor(seconds)));
            return t.TotalHours >= 1 ? string.Format("{0}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds) : string.Format("{0:00}:{1:00}", t.Minutes, t.Seconds);
        }

        private class Media : IWMPMedia
        {
            private readonly double length;

            internal Media(double length)
            {
                this.length = length;
            }

            public double duration { get { return length; } }
            public string durationString { get { return length > 0 ? FormatTime(length) : string.Empty; } }
        }

        private class PlayerControls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer owner;

            internal PlayerControls(AxWindowsMediaPlayer owner)
            {
                this.owner = owner;
            }

            public double currentPosition
            {
                get { return owner.Position; }
                set { owner.Position = value; }
            }

            public string currentPositionString
            {
                get { return owner.media == null ? string.Empty : FormatTime(owner.Position); }
            }

            public void play() { owner.Play(); }
            public void pause() { owner.Pause(); }
            public void stop() { owner.Stop(); }
        }

        private class PlayerSettings : IWMPSettings
        {
            private readonly AxWindowsMediaPlayer owner;
            internal int VolumeValue = 100;
            internal double RateValue = 1.0;

            internal PlayerSettings(AxWindowsMediaPlayer owner)
            {
                this.owner = owner;
            }

            public int volume
            {
                get { return VolumeValue; }
                set { VolumeValue = Math.Max(0, Math.Min(100, value)); owner.Restart(); }
            }

            public double rate
            {
                get { return RateValue; }
                set
                {
                    if (value <= 0) return;
                    owner.startPosition = owner.Position;
                    if (owner.clock.IsRunning) owner.clock.Restart();
                    RateValue = value;
                    owner.Restart();
                }
            }
        }
    }
}
