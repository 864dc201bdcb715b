/*
 * Runs the program's picture and video controls without a screen. PrintControllerFile is driven by
 * hand through the PrintController callbacks and must write one JPEG per page. ImageFilter and
 * DrawTool are checked pixel by pixel on small bitmaps. DShow opens, seeks and pauses a clip that
 * ffmpeg makes for the test. Each test that writes files gets its own temporary folder and deletes
 * it as its last step.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using ElmeLix.Apps;
using ElmeLix.Control;
using ElmeLix.Core;
using Xunit;

namespace PipeData.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so tests running in parallel never
        /// share a folder.
        /// </summary>
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ctl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A 3 second 160x120 test video made with ffmpeg.
        /// </summary>
        private static string MakeVideo(string dir)
        {
            string video = Path.Combine(dir, "pipe.mp4");
            // testsrc with duration 3 and rate 10 gives 30 frames of 160x120, the length and size
            // the DShow tests expect. The exit code is not read, and WaitForExit makes the file
            // complete before it is used.
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=duration=3:size=160x120:rate=10 -pix_fmt yuv420p \"" + video + "\"");
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();
            return video;
        }

        [Fact]
        public void PrintControllerFile_WritesOneJpegPerPage()
        {
            string dir = NewTempDir();
            // The screens build the folder as OutputFolder + "\\" + business code.
            string folder = dir + "\\B01";
            PrintDocument doc = new PrintDocument();
            // The 0.5f is the scale that the assertions below rely on: each page comes out at half
            // its size in hundredths of an inch.
            PrintController pc = new PrintControllerFile(null, PrintControllerFormat.Formats[0].Format, 0.5f, 90, folder);

            // The steps PrintDocument.Print takes for two pages (Mono's Print needs an installed printer).
            pc.OnStartPrint(doc, new PrintEventArgs());
            // Each page runs the same callback order as PrintDocument.Print: OnStartPage hands out
            // the Graphics, drawing goes onto it, and OnEndPage writes the file.
            for (int i = 0; i < 2; i++)
            {
                // A page 827 by 1169 hundredths of an inch, halved, is 413.5 by 584.5, which the
                // size check expects as 413 by 584.
                PrintPageEventArgs e = new PrintPageEventArgs(null, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings());
                Graphics g = pc.OnStartPage(doc, e);
                g.FillRectangle(Brushes.Black, 400, 400, 200, 200);
                pc.OnEndPage(doc, e);
            }
            pc.OnEndPrint(doc, new PrintEventArgs());

            // The files are read from the B01 subfolder of dir, so the folder given with a
            // backslash must end up as that subfolder.
            string[] files = Directory.GetFiles(Path.Combine(dir, "B01"));
            // Directory.GetFiles gives no fixed order, so the names are sorted before the exact
            // comparison.
            Array.Sort(files);
            Assert.Equal(new[] { "Page_001.jpg", "Page_002.jpg" }, Array.ConvertAll(files, f => Path.GetFileName(f)));
            using (Bitmap page = new Bitmap(files[1]))
            {
                Assert.Equal(ImageFormat.Jpeg, page.RawFormat);
                Assert.Equal(new Size(413, 584), page.Size);
                // Drawn in hundredths of an inch and scaled by half: the square covers 200..300.
                Assert.True(page.GetPixel(250, 250).R < 40);
                Assert.True(page.GetPixel(150, 150).R > 215);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ImageFilter_ToBrightness_AddsDeltaAndClamps()
        {
            Bitmap bmp = new Bitmap(2, 2);
            bmp.SetPixel(1, 1, Color.FromArgb(255, 100, 150, 200));

            // Each channel goes up by 100: red 100 becomes 200, green 150 becomes 250, and blue
            // 200 would be 300, so it is clamped to 255. Alpha stays at 255.
            ImageFilter.ToBrightness(bmp, 100);

            Assert.Equal(Color.FromArgb(255, 200, 250, 255).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void ImageFilter_ToGray_UsesLuminance()
        {
            Bitmap bmp = new Bitmap(2, 2);
            bmp.SetPixel(0, 0, Color.FromArgb(255, 255, 0, 0));

            // Pure red counts 0.299 in luminance, and 255 × 0.299 = 76.2, which is kept as 76 in
            // all three channels.
            ImageFilter.ToGray(bmp);

            Assert.Equal(Color.FromArgb(255, 76, 76, 76).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void DrawTool_Rect_DrawsOutlineInCurColor()
        {
            Bitmap bmp = new Bitmap(50, 50);
            DrawTool tool = new DrawTool();
            tool.CurMode = DrawTool.Mode.Rect;
            tool.CurColor = Color.Blue;
            // Dragged from bottom-right to top-left, as a user may do.
            tool.StartPoint = new Point(30, 40);
            // After normalizing, the rectangle spans x 10..30 and y 10..40. The checks below hit
            // the left edge (10,25), the bottom edge (20,40), an unfilled inside point (20,25) and
            // a point outside (5,5).
            tool.EndPoint = new Point(10, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                tool.DrawShape(g);
            }
            tool.Dispose();

            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(10, 25).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(20, 40).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 25).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void DShow_OpensVideo_GivesLengthAndFrame()
        {
            string dir = NewTempDir();
            string video = MakeVideo(dir);
            // The constructor arguments are the same in every DShow test here; no window is given.
            DShow ds = new DShow(null, false, 0x8001, null);

            ds.InitMP4(video);
            // 15,000,000 units of 100 ns is 1.5 s, the middle of the 3 s clip.
            ds.SetCurPos(15000000L);
            Bitmap frame = ds.GetBmpFromBuffer();

            // 3 s is 30,000,000 units, and StopTime shows it as hh:mm:ss.
            Assert.Equal(30000000L, ds.GetStopPos());
            Assert.Equal("00:00:03", ds.StopTime);
            Assert.Equal(new Size(160, 120), frame.Size);
            // Moving forward from 1.5 s must stop at the clip's length and not go past it.
            ds.Forward(5);
            Assert.Equal(30000000L, ds.GetCurPos());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DShow_Init_NotAVideo_Throws()
        {
            string dir = NewTempDir();
            string file = Path.Combine(dir, "notes.avi");
            // The .avi name does not matter: the content cannot be decoded, so Init must fail and
            // leave DShow invalid.
            File.WriteAllText(file, "not a video");
            DShow ds = new DShow(null, false, 0x8001, null);

            Assert.ThrowsAny<Exception>(() => ds.Init(file));
            Assert.False(ds.IsValid());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DShow_Pause_TogglesRunningAndPaused()
        {
            string dir = NewTempDir();
            string video = MakeVideo(dir);
            DShow ds = new DShow(null, false, 0x8001, null);
            ds.Init(video);

            // Pause toggles between the two states: after Play it pauses, and a second call runs
            // again.
            ds.Play();
            ds.Pause();
            Assert.Equal(DShow.PlayState.Paused, ds.PlayStateProperty);
            ds.Pause();
            Assert.Equal(DShow.PlayState.Running, ds.PlayStateProperty);
            Directory.Delete(dir, true);
        }
    }
}
