using System;
using System.Drawing.Imaging;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 이미지 출력(PrintControllerFile)에 쓸 수 있는 이미지 형식
    /// </summary>
    public class PrintControllerFormat
    {
        private string m_sName;
        private ImageFormat m_format;

        /// <summary>
        /// 출력 형식 목록 (화면의 형식 선택 콤보에 이름이 나열됨)
        /// </summary>
        public static PrintControllerFormat[] Formats = new PrintControllerFormat[]
        {
            new PrintControllerFormat("JPEG", ImageFormat.Jpeg)
        };

        public PrintControllerFormat(string name, ImageFormat format)
        {
            m_sName = name;
            m_format = format;
        }

        public string Name
        {
            get { return m_sName; }
        }

        public ImageFormat Format
        {
            get { return m_format; }
        }
    }
}
