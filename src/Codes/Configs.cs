using System;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows;

namespace QualaNia.Codes
{
    /// <summary>
    /// Screen sizes are read once, when the class is first used, from the primary screen in
    /// device-independent units, so later display changes or other monitors are not reflected.
    /// </summary>
    public class Configs
    {
        /// <summary>
        /// 截图保存路径
        /// </summary>
        public static String SaveCutImgPath ="";
        /// <summary>
        /// 临时文件目录(程序目录下，以分隔符结尾)
        /// </summary>
        public static readonly String TempFileDir = "TempFile\\";
        #region 窗体：全屏尺寸、背景
        /// <summary>
        /// 窗体 - 全屏属性 - 宽度
        /// </summary>
        public static readonly double WindowFullWidth = SystemParameters.PrimaryScreenWidth;
        /// <summary>
        /// 窗体 - 全屏属性 - 高度
        /// </summary>
        public static readonly double WindowFullHeight = SystemParameters.PrimaryScreenHeight;

        /// <summary>
        /// 窗体 - 背景颜色画刷
        /// </summary>
        public static readonly Brush MaskWindowBackground = new SolidColorBrush(Color.FromArgb(180, 0, 0, 0));
        /// <summary>
        /// 窗体 - 背景颜色画刷
        /// </summary>
        public static readonly Brush MaskWindowBackgroundTest = new SolidColorBrush(Color.FromArgb(120, 0, 41, 66));


        #endregion
    }
}
