// Stand-in for a DirectShow filter graph (IGraphBuilder, IMediaControl, IMediaSeeking and the
// video renderer) with its sample grabber. The renderer draws nothing: it keeps the play state
// and a position that advances with the clock at the playback rate while running. Frames and
// the length come from ffmpeg (see FFmpeg.cs).
using System;
using System.Drawing;

namespace XDShow
{
    public enum FilterState
    {
        Stopped,
        Paused,
        Running
    }

    public class FilterGraph
    {
        private string m_sFile;
        private long m_lDuration;
        private FilterState m_state = FilterState.Stopped;
        private double m_dRate = 1.0;
        /// <summary>
        /// Position (100 ns units) at m_lClockStart, the last time state, position or rate changed.
        /// </summary>
        private long m_lBasePos;
        private long m_lClockStart;

        /// <summary>
        /// Opens the file. Throws when the decoder cannot read it.
        /// </summary>
        public void RenderFile(string path)
        {
            m_lDuration = FFmpeg.GetDuration(path);
            m_sFile = path;
            m_state = FilterState.Stopped;
            SetBase(0);
        }

        public FilterState State
        {
            get { return m_state; }
        }

        /// <summary>
        /// Length in 100 ns units.
        /// </summary>
        public long Duration
        {
            get { return m_lDuration; }
        }

        /// <summary>
        /// Position in 100 ns units, from 0 to Duration.
        /// </summary>
        public long CurrentPosition
        {
            get
            {
                long pos = m_lBasePos;
                if (m_state == FilterState.Running)
                {
                    pos += (long)((DateTime.UtcNow.Ticks - m_lClockStart) * m_dRate);
                }
                return Math.Max(0, Math.Min(pos, m_lDuration));
            }
            set { SetBase(value); }
        }

        public double Rate
        {
            get { return m_dRate; }
            set
            {
                SetBase(CurrentPosition);
                m_dRate = value;
            }
        }

        /// <summary>
        /// True when running has reached the end (DirectShow's EC_COMPLETE).
        /// </summary>
        public bool IsComplete
        {
            get { return CurrentPosition >= m_lDuration; }
        }

        public void Run()
        {
            SetBase(CurrentPosition);
            m_state = FilterState.Running;
        }

        public void Pause()
        {
            SetBase(CurrentPosition);
            m_state = FilterState.Paused;
        }

        public void Stop()
        {
            SetBase(CurrentPosition);
            m_state = FilterState.Stopped;
        }

        /// <summary>
        /// The frame at the current position, or null when there is none.
        /// </summary>
        public Bitmap GrabFrame()
        {
            return FFmpeg.GetFrame(m_sFile, CurrentPosition);
        }

        private void SetBase(long pos)
        {
            m_lBasePos = Math.Max(0, Math.Min(pos, m_lDuration));
            m_lClockStart = DateTime.UtcNow.Ticks;
        }
    }
}
