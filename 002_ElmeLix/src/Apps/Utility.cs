/*
 * Static helpers for a WinForms program: a message-pumping delay, lookup and closing of MDI child
 * forms, string splitting of file names and paths, loose character checks, formatted timestamps,
 * short text for list and reply display, inch/millimetre conversion, and a rounded-rectangle
 * outline for printing. The methods share no state, so they can be called in any order. The only
 * direct link between them is that GetTimeFromCapFile reuses GetPureNameFromFileName, and it
 * expects the six-digit HHmmss form that GetTimeNowString produces.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using XDShow;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;


namespace ElmeLix.Apps
{
    public class Utility
    {
        private Utility() { }

        /// <summary>
        /// 지연시간 경과후 완료
        /// </summary>
        /// <param name="MS"></param>
        public static DateTime Delay(int MS)
        { 
            // Busy-waits until the clock passes Now + MS, calling DoEvents on each pass so the UI
            // stays responsive. Other event handlers can therefore run inside this call.
            // Delay(500) spins for about half a second and returns the time at which it stopped;
            // zero or a negative MS still makes at least one pass.
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);
 
            while (AfterWards >= ThisMoment) 
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }
            return DateTime.Now; 
        }

        //----------------------------------------
        // MDI에 해당 Child Form이 있는지
        //----------------------------------------
        public static bool HasMdiChild(Form parent, string strCtrlName)
        {
            // Only the first child whose Name matches is brought to the front. The return value
            // tells the caller whether a new form has to be opened.
            for (int i = 0; i < parent.MdiChildren.Length; i++)
            {
                if (parent.MdiChildren[i].Name == strCtrlName)
                {
                    parent.MdiChildren[i].BringToFront();
                    return true;
                }
            }
            return false;
        }

        //----------------------------------------
        // MDI에서 해당 Child Form찾기
        //----------------------------------------
        public static Form FindMdiChild(Form parent, string strCtrlName)
        {
            for (int i = 0; i < parent.MdiChildren.Length; i++)
            {
                if (parent.MdiChildren[i].Name == strCtrlName)
                {
                    return parent.MdiChildren[i];
                }
            }
            return null;
        }

        //----------------------------------------
        // MDI의 Child Form 모두 닫기
        //----------------------------------------
        public static void CloseAllMdiChild(Form parent)
        {
            try
            {
                // The array is captured once before the loop, so closing a child inside the loop
                // does not change the set being walked.
                Form[] children = parent.MdiChildren;
                int length = children.Length;

                for (int i = 0; i < length; i++)
                {
                    // Any child named "FrmGroup" stays open. An exception from any Close shows its
                    // message and stops the remaining closes.
                    if (children[i].Name.Equals("FrmGroup"))
                        continue;

                    children[i].Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //----------------------------------------
        // Application Type 찾기
        //----------------------------------------
        public static bool IsFormExist(Type type)
        {
            foreach (Form form in Application.OpenForms)
            {
                // The type must match exactly, so a form of a derived type does not count.
                if (form.GetType() == type)
                    return true;
            }
            return false;
        }
        //----------------------------------------
        // 해당 디렉토리 있는지 없는 확인
        //----------------------------------------
        public static void CreateDirIfNotExist(string dirPath)
        {
            try
            {
                // DirectoryInfo.Create also builds missing parent folders, so a nested path works
                // in one call. Failures are rethrown unchanged to the caller.
                DirectoryInfo di = new DirectoryInfo(dirPath);
                if (!di.Exists)
                    di.Create();
            }
            catch (Exception)
            {
                throw;
            }
        }

        //----------------------------------------
        // 파일에서 확장자 구하기
        //----------------------------------------
        public static string GetFileExtFromFileName(string strFileName)
        {
            // The extension is the text after the last dot, so "a.tar.gz" gives "gz". With no dot,
            // the index is -1 and the whole name is returned.
            int nIdx = strFileName.LastIndexOf(".");
            return strFileName.Substring(nIdx + 1);
        }

        //----------------------------------------
        // 파일에서 순수이름 구하기
        //----------------------------------------
        public static string GetPureNameFromFileName(string strFileName)
        {
            // Only the last extension is removed, so "a.tar.gz" gives "a.tar". The name must
            // contain a dot, or Substring throws.
            int nIdx = strFileName.LastIndexOf(".");
            return strFileName.Substring(0, nIdx);
        }

        //----------------------------------------
        // 경로에서 폴더경로 구하기
        //----------------------------------------
        public static string GetFolderFromPath(string strPath)
        {
            // Requires a directory separator in the path. The result has no trailing separator,
            // so "C:\a\b.txt" gives "C:\a".
            int nIdx = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            return strPath.Substring(0, nIdx);
        }

        //----------------------------------------
        // 경로에서 파일이름 구하기
        //----------------------------------------
        public static string GetFileNameFromPath(string strPath)
        {
            // With no separator, the index is -1 and the whole string comes back as the file name.
            int nIdx = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            return strPath.Substring(nIdx + 1);
        }

        //----------------------------------------
        // 캡쳐한 파일에서 시간 구하기
        //----------------------------------------
        public static string GetTimeFromCapFile(string strPath)
        {
            // The time is read from the text after the last underscore once the extension is
            // removed. For example, "cam_153012.jpg" yields "153012", which becomes "15:30:12".
            // Any tail that is not exactly six characters gives null.
            string str = GetPureNameFromFileName(strPath);
            int nIdx = str.LastIndexOf("_");
            str = str.Substring(nIdx + 1);

            if (str.Length != 6)
            {
                return null;
            }

            StringBuilder time = new StringBuilder();
            time.Append(str.Substring(0, 2));
            time.Append(":");
            time.Append(str.Substring(2, 2));
            time.Append(":");
            time.Append(str.Substring(4, 2));
            return time.ToString();
        }

        //----------------------------------------
        // 영어인가
        //----------------------------------------
        public static bool IsEnglish(string strText)
        {
            // Each of these three checks succeeds if any single character matches, not the whole
            // string. "a!" counts as English, "x1" counts as numeric, and an empty string fails
            // all three.
            Regex rx = new Regex("[a-zA-Z]");
            return rx.IsMatch(strText);
        }

        //----------------------------------------
        // 숫자인가
        //----------------------------------------
        public static bool IsNumeric(string strText)
        {
            Regex rx = new Regex("[0-9]");
            return rx.IsMatch(strText);
        }

        //----------------------------------------
        // 숫자포함 영어인가
        //----------------------------------------
        public static bool IsEngNum(string strText)
        {
            Regex rx = new Regex("[a-zA-Z0-9]");
            return rx.IsMatch(strText);
        }

        /// <summary>
        /// 웹페이지 호출
        /// </summary>
        /// <param name="strURL"></param>
        public static void NavigateURL(string strURL)
        {
            // Starts the named executable with the URL as its only argument. The process is not
            // waited on.
            ProcessStartInfo psi = new ProcessStartInfo("IExplore.exe");
            psi.WindowStyle = ProcessWindowStyle.Normal;
            psi.Arguments = strURL;
            Process.Start(psi);
        }

        /// <summary>
        /// 현재 년월일시분 구하기
        /// </summary>
        public static string GetDateTimeNowString()
        {
            // The result is a ten-digit stamp on the 24-hour clock with a two-digit year.
            return string.Format("{0:yyMMddHHmm}", DateTime.Now);
        }

        /// <summary>
        /// 현재 년도(LongYear)-월-일 구하기
        /// </summary>
        public static string GetDateNowStringLY()
        {
            return string.Format("{0:yyyyMMdd}", DateTime.Now);
        }


        /// <summary>
        /// 현재 년도(ShortYear)-월-일 구하기
        /// </summary>
        public static string GetDateNowStringSY()
        {
            return string.Format("{0:yyMMdd}", DateTime.Now);
        }

        /// <summary>
        /// 현재 시간 구하기
        /// </summary>
        public static string GetTimeNowString()
        {
            // The six-digit HHmmss form is the length GetTimeFromCapFile accepts when it reads a
            // time back from a capture file name.
            return string.Format("{0:HHmmss}", DateTime.Now);
        }

        // 날짜형식
        public static string DateFormat(object d)
        {
            // "hh" is the 12-hour clock and no AM/PM marker is added. An object that is not
            // formattable is printed through ToString.
            return string.Format("{0:MM-dd hh:mm}", d);
        }

        // 문자열자르기
        public static string TrimLeft(object o, int cnt)
        {
            // The argument must be a string, or the cast throws. The first cnt characters are kept
            // and "..." is added, so "abcdef" with 3 gives "abc...". Strings of length cnt or less
            // come back unchanged.
            string str = (string)o;

            if (str.Length > cnt)
                str = str.Substring(0, cnt) + "...";

            return str;
        }

        // 답변글 스페이스 만들기
        public static string ReplySpace(int step)
        {
            string str = string.Empty;

            // Runs step + 1 times, adding two &nbsp; each pass. Step 0 gives two spaces with no
            // icon, and step 2 gives six spaces followed by the reply icon.
            for (int i = 0; i <= step; i++)
                str += "&nbsp;&nbsp;";

            if (step != 0)
                str += "<img src='images/re.gif'>";

            return str;
        }
    }

    public class UnitConverter
    {
        //인치->밀리미터 변환
        public static double InchToMillimeter(double fInch)
        {
            // There are exactly 25.4 mm in an inch, so 2 inches gives 50.8 mm and 25.4 mm gives 1
            // inch.
            return fInch*25.4;
        }

        //밀리미터->인치 변환
        public static double MillimeterToInch(double fMillimeter)
        {
            return fMillimeter / 25.4;
        }
    }

    public class SDrawing
    {
        /// <summary>
        /// 둥근사각형 그리기
        /// </summary>
        /// <param name="p">펜</param>
        /// <param name="X">X위치</param>
        /// <param name="Y">Y위치</param>
        /// <param name="width">가로</param>
        /// <param name="height">세로</param>
        /// <param name="radius">둥근모서리</param>
        public static void DrawRoundRect(PrintPageEventArgs e,Pen p, float X, float Y, float width, float height, float radius)
        {
            // The outline is built clockwise as top edge, top-right arc, right edge, bottom-right
            // arc, bottom edge, bottom-left arc, left edge, then top-left arc. Each arc sweeps 90
            // degrees inside a 2*radius square. CloseFigure joins the last arc back to the start
            // point, and the path is disposed after drawing.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            e.Graphics.DrawPath(p, gp);

            gp.Dispose();
        }
    }


}
