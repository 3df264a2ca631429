/*
 * Manages the selection over the screen: its rect, edge resizing, moving with the Move tool, the
 * toolbar and the save. cutRect, in window coordinates, holds the position, and SetCutRect keeps
 * the control, gridCut and the mask hole in step with it. A press stores either changeSizeType or
 * moveOffset and captures the mouse. OnMouseMove reads whichever is set, and the release clears
 * both. The save crops the window's screenBytes, renders myCanvas over the crop, writes a jpg and
 * exits.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QualaNia.Codes;
using QualaNia.Codes.AsApplication;
using QualaNia.Codes.Common;
using QualaNia.Codes.Model;

namespace QualaNia.UserControls
{
    /// <summary>
    /// MyCut.xaml 的交互逻辑：选区、它的四条边、工具栏和笔
    /// </summary>
    public partial class MyCut : UserControl
    {
        /// <summary>
        /// 选区在窗体上的位置和大小
        /// </summary>
        private Rect cutRect;

        /// <summary>
        /// 正在拖动的边，null 表示没有
        /// </summary>
        private ChangeSizeType? changeSizeType;

        /// <summary>
        /// 移动时按下点相对选区左上角的偏移，null 表示没有移动
        /// </summary>
        private Vector? moveOffset;

        public MyCut()
        {
            InitializeComponent();

            // Each tool gets a normal and a checked image, and OK uses the same image for both.
            this.ibtnMove.SetSource(MyImg.Move, MyImg.MoveClick);
            this.ibtnDrawing.SetSource(MyImg.Drawing, MyImg.DrawingClick);
            this.ibtnLine.SetSource(MyImg.Line, MyImg.LineClick);
            this.ibtnJuXing.SetSource(MyImg.JuXing, MyImg.JuXingClick);
            this.ibtnYuanXing.SetSource(MyImg.YuanXing, MyImg.YuanXingClick);
            this.ibtnJianTou.SetSource(MyImg.JianTou, MyImg.JianTouClick);
            this.ibtnOK.SetSource(MyImg.OK, MyImg.OK);
        }

        /// <summary>
        /// 把选区放到 rect：myCut、myCanvas 和遮罩的洞都跟着它
        /// </summary>
        public void SetCutRect(Rect rect)
        {
            this.cutRect = rect;
            // Canvas.Left and Canvas.Top position the control only while it sits in a Canvas.
            Canvas.SetLeft(this, rect.X);
            Canvas.SetTop(this, rect.Y);
            this.gridCut.Width = rect.Width;
            this.gridCut.Height = rect.Height;
            ((MainWindow)Window.GetWindow(this)).rectHole.Rect = rect;
        }

        private void Edge_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each edge element's Tag holds its ChangeSizeType. Capturing on the whole control
            // routes the drag to OnMouseMove here.
            this.changeSizeType = (ChangeSizeType)((FrameworkElement)sender).Tag;
            this.CaptureMouse();
        }

        private void myCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (EmDrawingType.Move == this.myCanvas.DrawingType)
            {
                // The offset is in window coordinates: a press at (150,120) with cutRect at
                // (100,100) gives (50,20), so the grip point stays under the pointer.
                this.moveOffset = e.GetPosition(Window.GetWindow(this)) - this.cutRect.TopLeft;
                this.CaptureMouse();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Window coordinates match cutRect, whatever this control's own position is.
            Point point = e.GetPosition(Window.GetWindow(this));
            if (null != this.changeSizeType)
            {
                double left = this.cutRect.Left;
                double top = this.cutRect.Top;
                double right = this.cutRect.Right;
                double bottom = this.cutRect.Bottom;
                // Only the dragged edge moves, and it stops one pixel short of the opposite edge.
                switch (this.changeSizeType.Value)
                {
                    case ChangeSizeType.left:
                        left = Math.Min(point.X, right - 1);
                        break;
                    case ChangeSizeType.right:
                        right = Math.Max(point.X, left + 1);
                        break;
                    case ChangeSizeType.top:
                        top = Math.Min(point.Y, bottom - 1);
                        break;
                    case ChangeSizeType.bottom:
                        bottom = Math.Max(point.Y, top + 1);
                        break;
                }
                // For example, with the right edge at 300, dragging the left edge to 350 gives
                // left = min(350, 299) = 299, which leaves a width of 1.
                this.SetCutRect(new Rect(left, top, right - left, bottom - top));
            }
            else if (null != this.moveOffset)
            {
                // The size is kept, and the selection stays on the screen that is cropped on save.
                Point topLeft = point - this.moveOffset.Value;
                // For example, with a full width of 1920 and a selection 400 wide, a topLeft.X of
                // 1700 clamps to 1520, and -30 clamps to 0.
                topLeft.X = Math.Max(0, Math.Min(topLeft.X, Configs.WindowFullWidth - this.cutRect.Width));
                topLeft.Y = Math.Max(0, Math.Min(topLeft.Y, Configs.WindowFullHeight - this.cutRect.Height));
                this.SetCutRect(new Rect(topLeft, this.cutRect.Size));
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // Both are cleared, so later moves without a press neither resize nor move.
            this.changeSizeType = null;
            this.moveOffset = null;
            this.ReleaseMouseCapture();
        }

        private void ibtnTool_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MyImgButton picked = (MyImgButton)sender;
            // Only the picked button ends up checked. Every child of spTools is cast to
            // MyImgButton, so any other child type throws here.
            foreach (MyImgButton button in this.spTools.Children)
            {
                button.SetChecked(button == picked);
            }
            // Each tool button's Tag holds its EmDrawingType.
            this.myCanvas.DrawingType = (EmDrawingType)picked.Tag;
            // The pen is picked for the drawing tools only.
            this.spColors.Visibility = EmDrawingType.Move == this.myCanvas.DrawingType ? Visibility.Hidden : Visibility.Visible;
        }

        /// <summary>
        /// 保存：裁下选区的屏幕，画上选区里的图形，存成 jpg 到 --path 目录，然后退出
        /// </summary>
        private void ibtnOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The casts truncate: Left 10.6 and Right 110.4 become 10 and 110, which gives a
            // 100-pixel width.
            int left = (int)this.cutRect.Left;
            int top = (int)this.cutRect.Top;
            int right = (int)this.cutRect.Right;
            int bottom = (int)this.cutRect.Bottom;
            byte[] screenBytes = ((MainWindow)Window.GetWindow(this)).screenBytes;
            // Bytes become a Bitmap, which is cropped and turned back into bytes, then into a
            // BitmapSource that WPF can draw.
            BitmapSource cut = BitmapConvert.ByteToBitmapImage(BitmapConvert.BitmapToByte(
                BitmapConvert.CopyBitmap(BitmapConvert.ByteToBitmap(screenBytes), left, top, right, bottom)));

            // The crop below, the shapes of myCanvas over it.
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawImage(cut, new Rect(0, 0, right - left, bottom - top));
            }
            // At 96 dpi, one WPF unit is one pixel, so the bitmap is exactly the truncated size.
            RenderTargetBitmap result = new RenderTargetBitmap(right - left, bottom - top, 96, 96, PixelFormats.Pbgra32);
            result.Render(visual);
            // The canvas is rendered after the crop so its shapes lie over the screenshot, and
            // anything beyond the bitmap's size is cut off.
            result.Render(this.myCanvas);

            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.QualityLevel = 100;
            encoder.Frames.Add(BitmapFrame.Create(result));
            // The name is local time to the second, and File.Create replaces a file that has the
            // same name.
            string filename = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_") + ".jpg";
            using (Stream outStream = File.Create(Path.Combine(Configs.SaveCutImgPath, filename)))
            {
                encoder.Save(outStream);
            }
            // The process ends after the save, so one run saves at most one image.
            Application.Current.Shutdown();
        }
    }
}
