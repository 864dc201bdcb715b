// Stand-in for DirectShow's decoders (source filters, splitters and codecs): the decoding is
// handed to Debian's ffprobe (the length of a file) and ffmpeg (the frame at a position).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace XDShow
{
    /// <summary>
    /// Runs ffmpeg and ffprobe from the PATH.
    /// </summary>
    public static class FFmpeg
    {
        /// <summary>
        /// True when both ffmpeg and ffprobe can be started.
        /// </summary>
        public static bool IsInstalled()
        {
            return Run("ffmpeg", "-version", null) && Run("ffprobe", "-version", null);
        }

        /// <summary>
        /// Length of the media file in 100 ns units. Throws when ffprobe cannot read the file.
        /// </summary>
        public static long GetDuration(string path)
        {
            MemoryStream output = new MemoryStream();
            string args = "-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 " + Quote(path);
            double seconds;
            if (!Run("ffprobe", args, output)
                || !double.TryParse(System.Text.Encoding.ASCII.GetString(output.ToArray()).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                throw new InvalidDataException("Cannot render the file: " + path);
            }
            return (long)(seconds * 10000000.0);
        }

        /// <summary>
        /// The video frame shown at the position (100 ns units), or null when there is none there.
        /// </summary>
        public static Bitmap GetFrame(string path, long position)
        {
            MemoryStream output = new MemoryStream();
            string seconds = (position / 10000000.0).ToString("0.000", CultureInfo.InvariantCulture);
            string args = "-v error -ss " + seconds + " -i " + Quote(path) + " -frames:v 1 -f image2pipe -vcodec bmp -";
            if (!Run("ffmpeg", args, output) || output.Length == 0)
            {
                return null;
            }
            output.Position = 0;
            using (Image img = Image.FromStream(output))
            {
                return new Bitmap(img);
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Runs the program and copies its standard output into output (if given). False when
        /// it cannot be started or exits with an error.
        /// </summary>
        private static bool Run(string program, string args, Stream output)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            try
            {
                using (Process proc = Process.Start(psi))
                {
                    proc.ErrorDataReceived += delegate { };
                    proc.BeginErrorReadLine();
                    if (output != null)
                    {
                        proc.StandardOutput.BaseStream.CopyTo(output);
                    }
                    else
                    {
                        proc.StandardOutput.ReadToEnd();
                    }
                    proc.WaitForExit();
                    return proc.ExitCode == 0;
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
    }
}
