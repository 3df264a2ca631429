/*
 * Captures the screen before the window is shown, displays the capture as the backdrop and lets
 * the user drag a selection over the mask. The press stores startPoint and captures the mouse on
 * pathMask. While that capture lasts, moves redraw rectHole and the release hands the final rect
 * to myCut. Releases after no drag are dropped.
 */
using System.Windows;
using System.Windows.Input;
using CursorHelpers;
using QualaNia.Codes;
using QualaNia.Codes.Common;
using QualaNia.UserControls;

namespace QualaNia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 显示窗体前截下的屏幕(jpg)，保存时从中裁剪选区
        /// </summary>
        internal byte[] screenBytes;

        /// <summary>
        /// 框选的起点
        /// </summary>
        private Point startPoint;

        public MainWindow()
        {
            InitializeComponent();

            ScreenPicUtil.Init();
            ScreenPicUtil.SaveScreenPic();
            // The same capture is kept as bytes because the save in MyCut crops from screenBytes,
            // so the saved image matches what is shown here.
            this.screenBytes = BitmapConvert.BitmapToByte(ScreenPicUtil.GetScreenBitmap());
            this.imgScreen.Source = BitmapConvert.ByteToBitmapImage(this.screenBytes);
            // rectFull spans the whole configured window area, while rectHole is the selection,
            // set by drags below and by MyCut.SetCutRect.
            this.rectFull.Rect = new Rect(0, 0, Configs.WindowFullWidth, Configs.WindowFullHeight);
            this.Cursor = CursorSafeHandle.CreateCrosshairCursor();
            this.myCut.spColors.Children.Add(new ColorSelect(this));
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (Key.Escape == e.Key)
            {
                // Escape quits at once, and nothing is saved.
                Application.Current.Shutdown();
            }
        }

        private void pathMask_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A new press on the mask starts a new selection.
            this.startPoint = e.GetPosition(this);
            this.myCut.Visibility = Visibility.Collapsed;
            // Clearing the hole dims the whole screen until the first move redraws it.
            this.rectHole.Rect = Rect.Empty;
            // Capture keeps move and release events coming to the mask even off it, and
            // IsMouseCaptured serves as the "selecting" flag.
            this.pathMask.CaptureMouse();
        }

        private void pathMask_MouseMove(object sender, MouseEventArgs e)
        {
            if (true == this.pathMask.IsMouseCaptured)
            {
                // Rect built from two points is normalized, so a drag up-left works: start
                // (100,80) to (40,20) gives Rect(40,20,60,60).
                this.rectHole.Rect = new Rect(this.startPoint, e.GetPosition(this));
            }
        }

        private void pathMask_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release with no press on the mask, such as one over myCut, is ignored.
            if (false == this.pathMask.IsMouseCaptured)
            {
                return;
            }
            this.pathMask.ReleaseMouseCapture();
            Rect rect = new Rect(this.startPoint, e.GetPosition(this));
            // A press with no drag leaves no selection.
            if (rect.Width >= 1 && rect.Height >= 1)
            {
                this.myCut.SetCutRect(rect);
                this.myCut.Visibility = Visibility.Visible;
            }
        }
    }
}
