using System;
using System.Drawing;
using System.Windows.Forms;
using ElmeLix.Apps;
using XDShow;

namespace ElmeLix.Core
{
    /// <summary>
    /// 동영상 재생 및 화면 캡쳐 (FrmDefect). 위치는 100ns 단위이다.
    /// </summary>
    public class DShow
    {
        public enum PlayState
        {
            Init,
            Stopped,
            Paused,
            Running
        }

        #region Fields
        private Form m_parent;
        private int m_nNotifyMsg;
        private System.Windows.Forms.Control m_owner;
        private FilterGraph m_graph = null;
        private PlayState m_playState = PlayState.Init;
        private double m_dRate = 1.0;
        private int m_nBrightDeg = 0;
        private bool m_bACActive;
        private string m_sSavePath = "";
        private string m_sFilePureName = "";
        #endregion

        /// <param name="parent">form that receives the graph notify message</param>
        /// <param name="bACActive">auto capture on at start</param>
        /// <param name="nNotifyMsg">message id of the graph notify message</param>
        /// <param name="owner">control the video is shown in</param>
        public DShow(Form parent, bool bACActive, int nNotifyMsg, System.Windows.Forms.Control owner)
        {
            m_parent = parent;
            m_bACActive = bACActive;
            m_nNotifyMsg = nNotifyMsg;
            m_owner = owner;
        }

        /// <summary>
        /// 동영상 재생 필터(디코더)가 설치되어 있는지
        /// </summary>
        public static bool CheckDShowFilter()
        {
            return FFmpeg.IsInstalled();
        }

        #region Properties
        public PlayState PlayStateProperty
        {
            get { return m_playState; }
        }

        /// <summary>
        /// 자동 캡쳐 사용 여부
        /// </summary>
        public bool ACActive
        {
            get { return m_bACActive; }
            set { m_bACActive = value; }
        }

        /// <summary>
        /// 캡쳐 이미지의 밝기 (0이 원본, + 밝게, - 어둡게)
        /// </summary>
        public int BrightDeg
        {
            get { return m_nBrightDeg; }
            set { m_nBrightDeg = value; }
        }

        /// <summary>
        /// 재생 속도 (1.0이 보통)
        /// </summary>
        public double Rate
        {
            get { return m_dRate; }
        }

        public string SavePath
        {
            get { return m_sSavePath; }
            set { m_sSavePath = value; }
        }

        public string FilePureName
        {
            get { return m_sFilePureName; }
            set { m_sFilePureName = value; }
        }

        /// <summary>
        /// 동영상 길이 "HH:MM:SS"
        /// </summary>
        public string StopTime
        {
            get
            {
                long sec = GetStopPos() / 10000000L;
                return string.Format("{0:00}:{1:00}:{2:00}", sec / 3600L, (sec % 3600L) / 60L, sec % 60L);
            }
        }
        #endregion

        #region Graph
        /// <summary>
        /// 동영상 파일로 재생 그래프를 만든다. 읽을 수 없는 파일이면 예외.
        /// </summary>
        public void Init(string sFilePath)
        {
            Final();
            FilterGraph graph = new FilterGraph();
            graph.RenderFile(sFilePath);
            graph.Rate = m_dRate;
            m_graph = graph;
            m_playState = PlayState.Stopped;
        }

        /// <summary>
        /// MP4 파일용 그래프. The decoder reads every format, so this is the same as Init.
        /// </summary>
        public void InitMP4(string sFilePath)
        {
            Init(sFilePath);
        }

        /// <summary>
        /// 그래프 해제
        /// </summary>
        public void Final()
        {
            if (m_graph != null)
            {
                m_graph.Stop();
            }
            m_graph = null;
            m_playState = PlayState.Init;
        }

        public bool IsValid()
        {
            return m_graph != null;
        }

        /// <summary>
        /// Handles the graph's events: at the end of the file playback stops at the start.
        /// </summary>
        public void OnGraphNotify()
        {
            if (m_graph != null && m_playState == PlayState.Running && m_graph.IsComplete)
            {
                Stop();
            }
        }
        #endregion

        #region Play control
        public void Play()
        {
            if (m_graph == null)
                return;
            m_graph.Run();
            m_playState = PlayState.Running;
        }

        /// <summary>
        /// 재생중이면 일시정지, 정지/일시정지 상태면 재생
        /// </summary>
        public void Pause()
        {
            if (m_graph == null)
                return;
            if (m_playState == PlayState.Running)
            {
                m_graph.Pause();
                m_playState = PlayState.Paused;
            }
            else
            {
                Play();
            }
        }

        /// <summary>
        /// 정지하고 처음으로 되돌린다.
        /// </summary>
        public void Stop()
        {
            if (m_graph == null)
                return;
            m_graph.Stop();
            m_graph.CurrentPosition = 0;
            m_playState = PlayState.Stopped;
        }
        #endregion

        #region Position
        public long GetCurPos()
        {
            if (m_graph == null)
                return 0;
            return m_graph.CurrentPosition;
        }

        public void SetCurPos(long pos)
        {
            if (m_graph == null)
                return;
            m_graph.CurrentPosition = pos;
        }

        public long GetStopPos()
        {
            if (m_graph == null)
                return 0;
            return m_graph.Duration;
        }

        /// <summary>
        /// nSec 초 앞으로
        /// </summary>
        public void Forward(long nSec)
        {
            SetCurPos(GetCurPos() + nSec * 10000000L);
        }

        /// <summary>
        /// nSec 초 뒤로
        /// </summary>
        public void Reward(long nSec)
        {
            SetCurPos(GetCurPos() - nSec * 10000000L);
        }
        #endregion

        #region Rate
        public void SetRate(double dRate)
        {
            m_dRate = dRate;
            if (m_graph != null)
            {
                m_graph.Rate = dRate;
            }
        }

        /// <summary>
        /// 재생 속도를 dDelta만큼 바꾼다. 0 이하로는 내려가지 않는다.
        /// </summary>
        public void ModifyRate(double dDelta)
        {
            if (m_dRate + dDelta > 0)
            {
                SetRate(m_dRate + dDelta);
            }
        }
        #endregion

        /// <summary>
        /// 현재 위치의 화면을 BrightDeg만큼 밝기를 조절해 돌려준다. 그래프가 없거나 화면이 없으면 null.
        /// </summary>
        public Bitmap GetBmpFromBuffer()
        {
            if (m_graph == null)
                return null;
            Bitmap bmp = m_graph.GrabFrame();
            if (bmp != null && m_nBrightDeg != 0)
            {
                ImageFilter.ToBrightness(bmp, m_nBrightDeg);
            }
            return bmp;
        }
    }
}
