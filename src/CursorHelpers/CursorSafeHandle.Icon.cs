using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace CursorHelpers
{
    partial class CursorSafeHandle
    {
        /// <summary>
        /// Owns the icon made from the bitmap; ReleaseHandle destroys it.
        /// </summary>
        public CursorSafeHandle(Bitmap bitmap)
            : base(ToIntPtr(-1), true)
        {
            this.handle = GetBitmapIconHandle(bitmap);
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}
