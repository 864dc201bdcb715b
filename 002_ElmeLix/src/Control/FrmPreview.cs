/*
 * Shows an image in a picture box and lets the user edit it in place: brightness steps, grayscale,
 * shapes and strokes drawn with the mouse, loading a replacement from a file, exporting it as
 * JPEG, and reverting to the copy taken when ImageSource was set. Drawing state (mode, color,
 * thickness, start and end points, the drawing flag) lives in one DrawTool shared by the mode
 * buttons and the mouse handlers. Each edit swaps in a new Bitmap or paints onto the current one,
 * and sets the flag that the caller reads through Modified after the dialog closes. ImageSource
 * must be set before Return is used, since the revert copy is made there.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using ElmeLix.Apps;
using ElmeLix.Data;

namespace ElmeLix.Control
{
    /// <summary>
    /// 이미지 미리보기 화면의 Form을 구현하는 클래스
    /// </summary>
    public partial class FrmPreview : Form
    {
        private DrawTool m_drawTool = new DrawTool();
        /// <summary>
        /// Copy taken only in the ImageSource setter; loading an external file does not replace it,
        /// so Return goes back to the image passed in.
        /// </summary>
        private Image m_imgOld;
        /// <summary>
        /// Set by loading, brightness, gray and drawing; Return leaves it unchanged.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// When true, a loaded image whose size differs from the box is scaled to the box size.
        /// </summary>
        private bool m_bResizePreviewImg = true;
        /// <summary>
        /// Kept between mouse events only so that the previous Graphics can be disposed before a
        /// new one is made for the next segment.
        /// </summary>
        private Graphics m_graphic;

        /// <summary>
        /// 생성자
        /// </summary>
		public FrmPreview(bool bResizePreviewImg)
		{
			InitializeComponent();
            m_bResizePreviewImg = bResizePreviewImg;
            // The button's background shows the current drawing color.
            this.btnSelColor.BackColor = m_drawTool.CurColor;
		}

        /// <summary>
        /// 외부에서 이미지를 받을수 있도록 하기 위해 공개적으로 선언된 속성입니다.
        /// </summary>
        public Image ImageSource
        {
            get { return this.pbxImage.Image; }
            // The clone gives Return its own copy, which later edits to the displayed image do not
            // touch.
            set { this.pbxImage.Image = value; m_imgOld = (Image)value.Clone(); }
        }

        /// <summary>
        /// 화면에 표시된 이미지 변경 유무를 얻는 공개 속성
        /// </summary>
        public bool Modified
        {
            get { return m_bModified; }
        }

        /// <summary>
        /// 확인 버튼 클릭시 호출됨
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a ShowDialog caller sees OK and can then
            // read ImageSource and Modified.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 취소 버튼 클릭시 호출됨
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 외부 이미지 열기 버튼 클릭시 호출됨
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx ofg = new OpenFileDialogEx();
            ofg.Title = "Open Image File...";
            // Starts in the last folder used; after a successful pick, that folder is written back
            // to the same config key.
            ofg.InitialDirectory = XmlData.Instance.GetConfigString("Document", "ImgPath");
            ofg.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
            if (ofg.ShowDialog() == DialogResult.OK)
            {
                String folder = Utility.GetFolderFromPath(ofg.FileName);
                XmlData.Instance.SaveConfigString("Document", "ImgPath", folder);
                if (this.pbxImage.Image != null)
                {
                    this.pbxImage.Image = null;
                }

                FileStream fs = null;
                try
                {
                    // The whole file is read into a byte buffer and decoded from a MemoryStream,
                    // so the file handle can be closed in finally while the image still has data
                    // behind it.
                    fs = new FileStream(ofg.FileName, FileMode.Open, FileAccess.Read, System.IO.FileShare.Read);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, (int)fs.Length);
                    MemoryStream ms = new MemoryStream(buffer);
                    Image img = Image.FromStream(ms);

                    // The box gets a copy, never the decoded image itself: a GIF decodes to indexed
                    // pixels, which cannot be drawn on. The decoded image is disposed below.
                    if (m_bResizePreviewImg)
                    {
                        // Example: a 1280x720 file with a 640x360 box becomes a 640x360 thumbnail;
                        // an 800x800 file is also stretched to 640x360, because the aspect ratio
                        // is not kept.
                        if (img.Width != this.pbxImage.Width || img.Height != this.pbxImage.Height)
                        {
                            this.pbxImage.Image = img.GetThumbnailImage(this.pbxImage.Width, this.pbxImage.Height, null, IntPtr.Zero);
                        }
                        else
                        {
                            this.pbxImage.Image = new Bitmap(img);
                        }
                    }
                    else
                    {
                        this.pbxImage.Image = new Bitmap(img);
                    }
                    img.Dispose();
                    
                    m_bModified = true;
                }
                catch (Exception ex)
                {
                    // The box was cleared before the read, so after an error it stays empty.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }

                    fs = null;
                }
            }
        }//private void btnLoad_Click(object sender, EventArgs e)

        /// <summary>
        /// 화면을 닫을때 호출되어 메모리 및 기타 자원 해제시킴
        /// </summary>
        private void FrmPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the draw tool and any leftover Graphics, and nulls both fields.
            if (m_drawTool != null)
            {
                m_drawTool.Dispose();
            }
            m_drawTool = null;
            if (m_graphic != null ) 
            {
                m_graphic.Dispose();
            }
            m_graphic = null;        
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfg = new SaveFileDialog();
            sfg.Filter = "JPEG파일(*.jpg)|*.jpg";
            if (sfg.ShowDialog() == DialogResult.OK)
            {
                // Writes whatever the box currently shows, edits included, as JPEG.
                pbxImage.Image.Save(sfg.FileName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Works on a Bitmap copy with a step of +10. The old image is disposed only after the box
        /// holds the new one, so the box never shows a disposed image.
        /// </summary>
        private void btnIncreBright_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = new Bitmap(pbxImage.Image);
            ImageFilter.ToBrightness(bitmap, 10);

            Image oldImage = this.pbxImage.Image;
            this.pbxImage.Image = bitmap;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            m_bModified = true;
        }

        /// <summary>
        /// Same pattern as the brighten handler, with a step of -10.
        /// </summary>
        private void btnDecreBright_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = new Bitmap(pbxImage.Image);
            ImageFilter.ToBrightness(bitmap, -10);

            Image oldImage = pbxImage.Image;
            this.pbxImage.Image = bitmap;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }            
            m_bModified = true;
        }

        /// <summary>
        /// Same copy, filter and swap pattern, using the gray filter.
        /// </summary>
        private void btnToGray_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = new Bitmap(pbxImage.Image);
            ImageFilter.ToGray(bitmap);

            Image oldImage = pbxImage.Image;
            pbxImage.Image = bitmap;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            m_bModified = true;
        }

        private void btnDrawLine_Click(object sender, EventArgs e)
        {
            // The mode buttons only choose a shape; it is drawn on mouse up, or while moving in
            // FreeLine mode.
            m_drawTool.CurMode = DrawTool.Mode.Line;
        }

        private void btnDrawRectangle_Click(object sender, EventArgs e)
        {
            m_drawTool.CurMode = DrawTool.Mode.Rect;
        }

        private void btnDrawCircle_Click(object sender, EventArgs e)
        {
            m_drawTool.CurMode = DrawTool.Mode.Circle;
        }

        private void btnDrawFreeLine_Click(object sender, EventArgs e)
        {
            m_drawTool.CurMode = DrawTool.Mode.FreeLine;
        }

        private void btnDrawText_Click(object sender, EventArgs e)
        {
            m_drawTool.CurMode = DrawTool.Mode.Text;
        }

        private void btnSelColor_Click(object sender, EventArgs e)
        {
            // The dialog runs first, then the button is recolored with whatever color the tool
            // holds afterward.
            m_drawTool.ShowDlgColor();
            this.btnSelColor.BackColor = m_drawTool.CurColor;
        }

        private void btnThickness_Click(object sender, EventArgs e)
        {
            m_drawTool.ShowDlgThickness();
        }

        private void pbxImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a stroke; with any other button Drawing stays false,
                // so MouseUp draws nothing.
                m_drawTool.StartPoint = new Point(e.X, e.Y);
                m_drawTool.Drawing = true;
            }
        }

        private void pbxImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_drawTool.Drawing && m_drawTool.CurMode == DrawTool.Mode.FreeLine)
            {
                // The last position becomes EndPoint and the current one becomes StartPoint, so
                // each move draws one short segment. Example: a press at (10,10) and a move to
                // (12,11) give the pair (12,11) and (10,10).
                m_drawTool.EndPoint = new Point(m_drawTool.StartPoint.X, m_drawTool.StartPoint.Y);
                m_drawTool.StartPoint = new Point(e.X, e.Y);
                if (m_graphic != null)
                {
                    m_graphic.Dispose();
                }
                // Painting goes straight into the displayed image's pixels; Refresh then repaints
                // the box at once.
                m_graphic = Graphics.FromImage(pbxImage.Image);
                m_drawTool.DrawShape(m_graphic);
                pbxImage.Refresh();       
         
                m_bModified = true;
            }
        }

        private void pbxImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_drawTool.Drawing)
            {
                // Draws the chosen shape from the press point to the release point; in FreeLine
                // mode this adds the last segment, from the final move point to the release point.
                m_drawTool.EndPoint = new Point(e.X, e.Y);
                if (m_graphic != null)
                {
                    m_graphic.Dispose();
                }
                m_graphic = Graphics.FromImage(pbxImage.Image);
                m_drawTool.DrawShape(m_graphic);
                pbxImage.Refresh();               
                // Clearing the flag stops MouseMove from drawing until the next left-button press.
                m_drawTool.Drawing = false;

                m_bModified = true;
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (pbxImage.Image != null)
            {
                // The displayed image is disposed and replaced by a fresh clone, so m_imgOld stays
                // intact for repeated reverts.
                pbxImage.Image.Dispose();
            }

            this.pbxImage.Image = (Image)m_imgOld.Clone();
            this.pbxImage.Update();
        }

        private void FrmPreview_Load(object sender, EventArgs e)
        {
            // Sets the box back to 640x360, the same size the resize path in btnLoad_Click scales
            // loaded images to.
            this.pbxImage.Width = 640;
            this.pbxImage.Height = 360;
        }
    }
}
