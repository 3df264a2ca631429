/*
 * Captures the screen into JPEG files kept in a temporary folder under the application base
 * directory. Init wipes and recreates that folder. GetScreenBitmap copies a screen rectangle,
 * sized from Configs, into a new 32-bit ARGB bitmap. SaveScreenPic converts that bitmap through a
 * GDI bitmap handle into a WPF BitmapSource and encodes it as a timestamp-named JPEG. Init and
 * SaveScreenPic swallow every exception and report only success or failure as a bool.
 * SaveScreenPic creates the folder itself when it is absent, so it does not depend on Init having
 * run.
 */
using System;
using System.IO;
using System.Windows;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using Microsoft.Win32;

namespace QualaNia.Codes.Common
{
    public class ScreenPicUtil
    {
        static string PicDir = AppDomain.CurrentDomain.BaseDirectory + Configs.TempFileDir;

        public static bool Init()
        {
            bool result = false;
            try
            {
                if (Directory.Exists(PicDir))
                {
                    // The recursive delete discards every screenshot saved earlier, so each call
                    // to Init clears all previous captures.
                    Directory.Delete(PicDir, true);
                }
                Directory.CreateDirectory(PicDir);
                result = true;
            }
            catch (Exception)
            {

            }
            return result;
        }

        public static Bitmap GetScreenBitmap()
        {
            //创建一个<屏幕画笔>区域
            System.Drawing.Rectangle resolution = new System.Drawing.Rectangle(0, 0, (int)Configs.WindowFullWidth, (int)Configs.WindowFullHeight);
            //创建一个相同大小的BitMap，（<画布>嘛）
            Bitmap screenBitmap = new Bitmap(resolution.Width, resolution.Height,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //创建一个<画笔>，并让<画笔>在【画布】上画图
            //注意：被截取的不是程序窗口，而是整个屏幕
            Graphics graphics = Graphics.FromImage(screenBitmap);
            try
            {
                // Copying starts at the screen origin (0,0), so the capture covers only the
                // top-left area of the size given by Configs.
                graphics.CopyFromScreen(resolution.X, resolution.Y, 0, 0, resolution.Size, CopyPixelOperation.SourceCopy);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            // The caller owns the returned bitmap and must dispose it, as SaveScreenPic does.
            return screenBitmap;
        }

        public static bool SaveScreenPic()
        {
            bool result = false;
            // The timestamp has one-second resolution, so two captures within the same second get
            // the same name, and File.Create overwrites the earlier file.
            string filename = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_") + ".jpg";
            try
            {
                System.Drawing.Bitmap bmp = ScreenPicUtil.GetScreenBitmap();
                IntPtr hbitmap = bmp.GetHbitmap();
                System.Windows.Media.Imaging.BitmapSource bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                // WPF keeps its own copy, so the GDI bitmap and the screen bitmap are released here.
                BitmapConvert.DeleteObject(hbitmap);
                bmp.Dispose();
                bs.Freeze();
                System.Windows.Media.Imaging.JpegBitmapEncoder jpegBitmapEncoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
                jpegBitmapEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bs));
                if (!Directory.Exists(PicDir))
                {
                    Directory.CreateDirectory(PicDir);
                }
                using (System.IO.Stream outStream = System.IO.File.Create(PicDir + filename))
                {
                    // Quality 100 is the encoder's highest setting, which favours fidelity over
                    // file size.
                    jpegBitmapEncoder.QualityLevel = 100;
                    jpegBitmapEncoder.Save(outStream);
                }
                result = true;
            }
            catch (Exception)
            {

            }
            return result;
        }
    }
}
