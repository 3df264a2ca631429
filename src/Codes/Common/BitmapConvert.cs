/*
 * Moves images between GDI+ Bitmaps, byte arrays and WPF BitmapSource objects, and crops a Bitmap
 * pixel by pixel. Bytes become a BitmapSource by way of ByteToBitmap and a GDI bitmap handle, and
 * each step frees its intermediate object once the next one holds a copy. BitmapToByte disposes
 * the Bitmap it is given, so callers must not use that Bitmap afterward.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.IO;

using Image = System.Drawing.Image;
using System.Drawing;
using System.Drawing.Imaging;


namespace QualaNia.Codes.Common
{
    public class BitmapConvert
    {

        [DllImport("gdi32")]
        internal static extern int DeleteObject(IntPtr o);


        /// <summary> 
        /// Bitmap转byte[] 
        /// </summary> 
        /// <param name="map"></param> 
        /// <returns></returns> 
        public static byte[] BitmapToByte(Bitmap map)
        {

            if (map != null)
            {

                MemoryStream stream = new MemoryStream();
                // Output is JPEG whatever format the bitmap came from, so the bytes are lossy.
                map.Save(stream, ImageFormat.Jpeg);
                byte[] bytes = stream.GetBuffer();
                stream.Close();

                map.Dispose();
                return bytes;
            }
            else
            {
                return null;
            }

        }

        /// <summary> 
        /// byte[]转Bitmap 
        /// </summary> 
        /// <param name="bytes"></param> 
        /// <returns></returns> 
        public static Bitmap ByteToBitmap(byte[] bytes)
        {
            MemoryStream stream = new MemoryStream(bytes);
            // GDI+ reads the stream for as long as the image lives, so a copy that needs no stream
            // is returned.
            Image image = Image.FromStream(stream);
            Bitmap bitmap = new Bitmap(image);
            image.Dispose();
            stream.Close();
            return bitmap;
        }

        /// <summary> 
        /// byte[]换成BitmapImage 
        /// </summary> 
        /// <param name="bytes"></param> 
        /// <returns></returns> 
        public static BitmapSource ByteToBitmapImage(byte[] bytes)
        {
            Bitmap bitmap = BitmapConvert.ByteToBitmap(bytes);
            IntPtr hbitmap = bitmap.GetHbitmap();
            BitmapSource wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            // GetHbitmap created a GDI object that the garbage collector does not track; it is
            // released here, after WPF has copied the pixels into its own source.
            DeleteObject(hbitmap);
            bitmap.Dispose();
            return wpfBitmap;
        }


        /// <summary>
        /// 根据传入的区域复制位图(这有这么扯啊,看MS确切文档,把区域的右边界和下边界都偏移一个坐标)
        /// </summary>
        /// <param name="sourceBitmap">原始图像</param>
        /// <param name="startX">X坐标起始位置</param>
        /// <param name="startY">Y坐标起始位置</param>
        /// <param name="endX">X坐标结束位置</param>
        /// <param name="endY">Y坐标结束位置</param>
        /// <returns>新位图</returns>
        public static Bitmap CopyBitmap(Bitmap sourceBitmap, int startX, int startY, int endX, int endY)
        {
            // The end coordinates are exclusive: startX 10 and endX 30 give a 20-pixel-wide bitmap
            // covering source columns 10 to 29.
            Bitmap bitmap = new Bitmap(endX - startX, endY - startY);
            for (int iTop = startY; iTop < endY; iTop++)
            {
                for (int iLeft = startX; iLeft < endX; iLeft++)
                {
                    // Each pixel is shifted back by the start offset, so source pixel (startX,
                    // startY) lands at (0, 0) in the new bitmap.
                    bitmap.SetPixel(iLeft - startX, iTop - startY, sourceBitmap.GetPixel(iLeft, iTop));
                }
            }
            return bitmap;
        }






    }
}
