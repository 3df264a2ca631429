using System.Windows.Media;

namespace QualaNia.Codes.AsApplication
{
    /// <summary>
    /// 颜色
    /// </summary>
    public class MyColors
    {
        /// <summary>
        /// 笔(黑板，白色)
        /// </summary>
        public static Color PenBlackboard =Colors.White ;

        /// <summary>
        /// 笔(黑色)
        /// </summary>
        public static Color PenBlack =Colors.Black ;

        /// <summary>
        /// 笔(红色)
        /// </summary>
        public static Color PenRed =Colors.Red ;
        /// <summary>
        /// 笔(橙色)
        /// </summary>
        public static Color PenOrange =Colors.Orange ;

        /// <summary>
        /// 笔(黄色)
        /// </summary>
        public static Color PenYellow = Colors.Yellow;

        /// <summary>
        /// 笔(绿色)
        /// </summary>
        public static Color PenGreen = Colors.Green;

        /// <summary>
        /// 笔(蓝色)
        /// </summary>
        public static Color PenBlue = Colors.Blue;
        /// <summary>
        /// 笔(白色)
        /// </summary>
        public static Color PenWhite = Colors.White;
        /// <summary>
        /// 笔(紫色)
        /// </summary>
        public static Color PenViolet = Colors.Violet;


    }
 }
