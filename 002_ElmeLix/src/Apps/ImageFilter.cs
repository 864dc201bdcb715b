using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 비트맵의 픽셀을 직접 바꾸는 이미지 필터 모음
    /// </summary>
    public class ImageFilter
    {
        private ImageFilter() { }

        /// <summary>
        /// 밝기 조절: 각 픽셀의 R, G, B에 delta를 더한다 (0~255로 자름).
        /// </summary>
        public static void ToBrightness(Bitmap bitmap, int delta)
        {
            byte[] pixels = ReadPixels(bitmap);
            for (int i = 0; i < pixels.Length; i += 4)
            {
                // Bytes are B, G, R, A. Alpha is left as it is.
                pixels[i] = Clamp(pixels[i] + delta);
                pixels[i + 1] = Clamp(pixels[i + 1] + delta);
                pixels[i + 2] = Clamp(pixels[i + 2] + delta);
            }
            WritePixels(bitmap, pixels);
        }

        /// <summary>
        /// 흑백 변환: 각 픽셀을 휘도(0.299R + 0.587G + 0.114B)의 회색으로 바꾼다.
        /// </summary>
        public static void ToGray(Bitmap bitmap)
        {
            byte[] pixels = ReadPixels(bitmap);
            for (int i = 0; i < pixels.Length; i += 4)
            {
                byte gray = Clamp((int)(0.114 * pixels[i] + 0.587 * pixels[i + 1] + 0.299 * pixels[i + 2] + 0.5));
                pixels[i] = gray;
                pixels[i + 1] = gray;
                pixels[i + 2] = gray;
            }
            WritePixels(bitmap, pixels);
        }

        private static byte Clamp(int value)
        {
            if (value < 0)
                return 0;
            if (value > 255)
                return 255;
            return (byte)value;
        }

        /// <summary>
        /// Copies the pixels out as 32-bit BGRA, whatever the bitmap's own format.
        /// </summary>
        private static byte[] ReadPixels(Bitmap bitmap)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bitmap.UnlockBits(data);
            return pixels;
        }

        private static void WritePixels(Bitmap bitmap, byte[] pixels)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bitmap.UnlockBits(data);
        }
    }
}
