using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 인쇄 대신 각 페이지를 이미지 파일로 폴더에 저장하는 PrintController.
    /// 파일 이름은 Page_001.jpg, Page_002.jpg ... 이다.
    /// </summary>
    public class PrintControllerFile : PrintController
    {
        private Form m_form;
        private ImageFormat m_imageFormat;
        private float m_fScale;
        private long m_nJpegQuality;
        private string m_sFolder;

        private int m_nPage;
        private Bitmap m_bmpPage;
        private Graphics m_gPage;

        /// <param name="form">the screen that exports</param>
        /// <param name="imageFormat">format of the page files</param>
        /// <param name="scale">1.0 draws a page at 100 pixels per inch</param>
        /// <param name="jpegQuality">JPEG quality, 0 to 100</param>
        /// <param name="folder">folder the page files go to; made when missing</param>
        public PrintControllerFile(Form form, ImageFormat imageFormat, float scale, long jpegQuality, string folder)
        {
            m_form = form;
            m_imageFormat = imageFormat;
            m_fScale = scale;
            m_nJpegQuality = jpegQuality;
            m_sFolder = folder;
        }

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            m_nPage = 0;
            Directory.CreateDirectory(m_sFolder);
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            // The page is drawn in hundredths of an inch, as on a printer, onto a white bitmap of
            // the page size times the scale. Mono gives the paper's upright size as PageBounds
            // even for a landscape page, so the sides are turned here.
            Rectangle page = e.PageBounds;
            if (e.PageSettings.Landscape && page.Width < page.Height)
                page = new Rectangle(0, 0, page.Height, page.Width);
            int width = Math.Max(1, (int)(page.Width * m_fScale));
            int height = Math.Max(1, (int)(page.Height * m_fScale));
            m_bmpPage = new Bitmap(width, height);
            m_bmpPage.SetResolution(100f, 100f);
            m_gPage = Graphics.FromImage(m_bmpPage);
            m_gPage.Clear(Color.White);
            m_gPage.ScaleTransform(m_fScale, m_fScale);
            return m_gPage;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            m_nPage++;
            m_gPage.Dispose();
            m_gPage = null;

            ImageCodecInfo codec = GetEncoder(m_imageFormat);
            string ext = codec.FilenameExtension.Split(';')[0].TrimStart('*', '.').ToLower();
            string path = Path.Combine(m_sFolder, string.Format("Page_{0:000}.{1}", m_nPage, ext));

            EncoderParameters encParams = new EncoderParameters(1);
            encParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, m_nJpegQuality);
            // Written through a FileStream, which also takes the folder as the callers build it.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                m_bmpPage.Save(fs, codec, encParams);
            }
            encParams.Dispose();

            m_bmpPage.Dispose();
            m_bmpPage = null;
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            throw new ArgumentException("no encoder for " + format.ToString());
        }
    }
}
