namespace QualaNia.Codes.AsApplication
{
    /// <summary>
    /// 图片(Images 下的 Resource，相对 URI)
    /// </summary>
    public class MyImg
    {
        /// <summary>
        /// 笔宽(小)
        /// </summary>
        public static string PenS = "/Images/PenS.png";

        /// <summary>
        /// 笔宽(中)
        /// </summary>
        public static string PenM = "/Images/PenM.png";

        /// <summary>
        /// 笔宽(大)
        /// </summary>
        public static string PenL = "/Images/PenL.png";

        /// <summary>
        /// 笔宽(特大)
        /// </summary>
        public static string PenXL = "/Images/PenXL.png";

        /// <summary>
        /// 笔(红色)
        /// </summary>
        public static string PenRed = "/Images/PenRed.png";

        /// <summary>
        /// 笔(红色，按下)
        /// </summary>
        public static string PenRedClick = "/Images/PenRedClick.png";

        /// <summary>
        /// 笔(白色)
        /// </summary>
        public static string PenWhite = "/Images/PenWhite.png";

        /// <summary>
        /// 笔(白色，按下)
        /// </summary>
        public static string PenWhiteClick = "/Images/PenWhiteClick.png";

        /// <summary>
        /// 笔(黑色)
        /// </summary>
        public static string PenBlack = "/Images/PenBlack.png";

        /// <summary>
        /// 笔(黑色，按下)
        /// </summary>
        public static string PenBlackClick = "/Images/PenBlackClick.png";

        /// <summary>
        /// 笔(绿色)
        /// </summary>
        public static string PenGreen = "/Images/PenGreen.png";

        /// <summary>
        /// 笔(绿色，按下)
        /// </summary>
        public static string PenGreenClick = "/Images/PenGreenClick.png";

        /// <summary>
        /// 笔(蓝色)
        /// </summary>
        public static string PenBlue = "/Images/PenBlue.png";

        /// <summary>
        /// 笔(蓝色，按下)
        /// </summary>
        public static string PenBlueClick = "/Images/PenBlueClick.png";

        /// <summary>
        /// 笔(橙色)
        /// </summary>
        public static string PenOrange = "/Images/PenOrange.png";

        /// <summary>
        /// 笔(橙色，按下)
        /// </summary>
        public static string PenOrangeClick = "/Images/PenOrangeClick.png";

        /// <summary>
        /// 笔(黄色)
        /// </summary>
        public static string PenYellow = "/Images/PenYellow.png";

        /// <summary>
        /// 笔(黄色，按下)
        /// </summary>
        public static string PenYellowClick = "/Images/PenYellowClick.png";

        /// <summary>
        /// 笔(紫色)
        /// </summary>
        public static string PenViolet = "/Images/PenViolet.png";

        /// <summary>
        /// 笔(紫色，按下)
        /// </summary>
        public static string PenVioletClick = "/Images/PenVioletClick.png";

        /// <summary>
        /// 工具栏：移动
        /// </summary>
        public static string Move = "/Images/Move.png";

        /// <summary>
        /// 工具栏：移动(选中)
        /// </summary>
        public static string MoveClick = "/Images/MoveClick.png";

        /// <summary>
        /// 工具栏：画笔
        /// </summary>
        public static string Drawing = "/Images/Drawing.png";

        /// <summary>
        /// 工具栏：画笔(选中)
        /// </summary>
        public static string DrawingClick = "/Images/DrawingClick.png";

        /// <summary>
        /// 工具栏：直线
        /// </summary>
        public static string Line = "/Images/Line.png";

        /// <summary>
        /// 工具栏：直线(选中)
        /// </summary>
        public static string LineClick = "/Images/LineClick.png";

        /// <summary>
        /// 工具栏：矩形
        /// </summary>
        public static string JuXing = "/Images/JuXing.png";

        /// <summary>
        /// 工具栏：矩形(选中)
        /// </summary>
        public static string JuXingClick = "/Images/JuXingClick.png";

        /// <summary>
        /// 工具栏：椭圆
        /// </summary>
        public static string YuanXing = "/Images/YuanXing.png";

        /// <summary>
        /// 工具栏：椭圆(选中)
        /// </summary>
        public static string YuanXingClick = "/Images/YuanXingClick.png";

        /// <summary>
        /// 工具栏：箭头
        /// </summary>
        public static string JianTou = "/Images/JianTou.png";

        /// <summary>
        /// 工具栏：箭头(选中)
        /// </summary>
        public static string JianTouClick = "/Images/JianTouClick.png";

        /// <summary>
        /// 工具栏：完成，保存截图
        /// </summary>
        public static string OK = "/Images/OK.png";
    }
}
