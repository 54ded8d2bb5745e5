// Stand-in for the Windows Media Player type library (WMPLib): the play states and the control
// and settings objects the player page calls. The position runs on a clock while playing.
using System;
using System.Diagnostics;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsReady = 10
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }

    public interface IWMPControls
    {
        void play();
        void pause();
        void stop();
        double currentPosition { get; set; }
        string currentPositionString { get; }
    }

    internal class PlayerSettings : IWMPSettings
    {
        public int volume { get; set; } = 50;
    }

    /// <summary>Play/pause/seek on a clock; the media itself is not decoded.</summary>
    internal class PlayerControls : IWMPControls
    {
        private readonly Stopwatch clock = new Stopwatch();
        private double start;

        public WMPPlayState State { get; private set; } = WMPPlayState.wmppsUndefined;

        public void Load()
        {
            clock.Reset();
            start = 0;
            State = WMPPlayState.wmppsReady;
        }

        public void play()
        {
            clock.Start();
            State = WMPPlayState.wmppsPlaying;
        }

        public void pause()
        {
            clock.Stop();
            State = WMPPlayState.wmppsPaused;
        }

        public void stop()
        {
            clock.Reset();
            start = 0;
            State = WMPPlayState.wmppsStopped;
        }

        public double currentPosition
        {
            get { return start + clock.Elapsed.TotalSeconds; }
            set
            {
                start = value < 0 ? 0 : value;
                if (clock.IsRunning) clock.Restart(); else clock.Reset();
            }
        }

        /// <summary>"mm:ss" below an hour, else "hh:mm:ss", as the player shows it.</summary>
        public string currentPositionString
        {
            get
            {
                TimeSpan t = TimeSpan.FromSeconds(Math.Floor(currentPosition));
                return t.TotalHours >= 1
                    ? string.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds)
                    : string.Format("{0:00}:{1:00}", t.Minutes, t.Seconds);
            }
        }
    }
}
