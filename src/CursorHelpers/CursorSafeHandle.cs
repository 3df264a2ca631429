/*
 * Builds WPF cursors from GDI+ bitmaps by wrapping a bitmap-derived handle in a SafeHandle and
 * passing it to CursorInteropHelper.Create. CreateCrosshairCursor draws a crosshair onto a 25x25
 * bitmap. It then passes the bitmap through ConvertBitmapToCursor to CreateCursor, which
 * constructs the handle and the interop cursor. The remaining static members are one-line wrappers
 * over System.Drawing and interop calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Interop;
using System.Windows.Input;

namespace CursorHelpers
{
    partial class CursorSafeHandle : SafeHandle
    {
        /// <summary>
        /// A handle equal to -1 counts as invalid, which is also the value ReleaseHandle leaves
        /// behind, so a released handle reads as invalid.
        /// </summary>
        public override bool IsInvalid => HandleEquals(handle, ToIntPtr(-1));

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Cursor CreateCursor(Bitmap bitmap)
        {
            var safeHandle = new CursorSafeHandle(bitmap);
            return CreateInteropCursor(safeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ReleaseHandle()
        {
            // DestroyIcon's result is reported back to the SafeHandle machinery, but the handle is
            // reset to -1 even when destruction fails.
            bool released = DestroyIcon(handle);
            handle = ToIntPtr(-1);
            return released;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Cursor CreateCrosshairCursor()
        {
            // Pixel 12 is the middle of the 0-24 range, so every stroke below is laid out around
            // (12,12).
            Bitmap bitmap = new Bitmap(25, 25);
            Graphics graphics = CreateGraphicsFromImage(bitmap);
            SetSmoothingMode(graphics, SmoothingMode.Default);
            SetInterpolationMode(graphics, InterpolationMode.High);
            // With a 2-pixel pen each stroke is about two pixels thick.
            Pen pen = new Pen(GetBlackBrush(), 2f);

            // The arms stop short of the centre: vertical ones cover y 0-8 and 17-25, horizontal
            // ones x 0-8 and 16-24. This leaves an open gap around (12,12), which the one-pixel
            // segment below marks with a centre dot.
            DrawLineSegment(graphics, pen, new Point(12, 0), new Point(12, 8));
            DrawLineSegment(graphics, pen, new Point(12, 17), new Point(12, 25));
            DrawLineSegment(graphics, pen, new Point(0, 12), new Point(8, 12));
            DrawLineSegment(graphics, pen, new Point(16, 12), new Point(24, 12));
            DrawLineSegment(graphics, pen, new Point(12, 12), new Point(12, 13));

            // Drawing is flushed and the Graphics released before conversion, so the bitmap holds
            // the finished crosshair when it is turned into a cursor.
            FlushGraphics(graphics);
            DisposeGraphics(graphics);
            DisposePen(pen);
            Cursor cursor = ConvertBitmapToCursor(bitmap);
            // The bitmap is disposed only after ConvertBitmapToCursor has returned a cursor built
            // from it.
            DisposeImage(bitmap);
            return cursor;
        }

        internal static IntPtr ToIntPtr(int value)
            => new IntPtr(value);

        internal static bool HandleEquals(IntPtr left, IntPtr right)
            => left == right;

        internal static Cursor CreateInteropCursor(SafeHandle safeHandle)
            => CursorInteropHelper.Create(safeHandle);

        internal static IntPtr GetBitmapIconHandle(Bitmap bitmap)
            => bitmap.GetHicon();

        internal static Graphics CreateGraphicsFromImage(Image image)
            => Graphics.FromImage(image);

        internal static void SetSmoothingMode(Graphics graphics, SmoothingMode mode)
            => graphics.SmoothingMode = mode;

        internal static void SetInterpolationMode(Graphics graphics, InterpolationMode mode)
            => graphics.InterpolationMode = mode;

        internal static Brush GetBlackBrush()
            => Brushes.Black;

        internal static void DrawLineSegment(Graphics graphics, Pen pen, Point start, Point end)
            => graphics.DrawLine(pen, start, end);

        internal static void FlushGraphics(Graphics graphics)
            => graphics.Flush();

        internal static void DisposeGraphics(Graphics graphics)
            => graphics.Dispose();

        internal static void DisposePen(Pen pen)
            => pen.Dispose();

        internal static Cursor ConvertBitmapToCursor(Bitmap bitmap)
            => CreateCursor(bitmap);

        internal static void DisposeImage(Image image)
            => image.Dispose();
    }
}
