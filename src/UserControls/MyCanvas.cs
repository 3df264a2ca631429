/*
 * Draws shapes on the selection with the current pen. A press picks a shape class by DrawingType,
 * adds its Path to Children and stores in drawTo a callback that updates that shape. Each move
 * calls the callback, and the release clears it, so drawTo is non-null only during a drag. Color
 * and width changes apply only to shapes started afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QualaNia.Codes.AsApplication;
using QualaNia.Codes.Model;

namespace QualaNia.UserControls
{
    /// <summary>
    /// 选区上的画布：按绘图类型，用当前的笔画图形
    /// </summary>
    public class MyCanvas : Canvas
    {
        /// <summary>
        /// 笔的颜色
        /// </summary>
        private Color penColor = MyColors.PenRed;

        /// <summary>
        /// 笔的宽度
        /// </summary>
        private double penWidth = 2;

        /// <summary>
        /// 拖动时把正在画的图形画到某点，null 表示没有在画
        /// </summary>
        private Action<Point> drawTo;

        /// <summary>
        /// 绘图类型
        /// </summary>
        public EmDrawingType DrawingType { get; set; }

        public void SetPenWidth(float width)
        {
            // The float is widened to double and used from the next press on.
            this.penWidth = width;
        }

        public void SetColor(Color color)
        {
            this.penColor = color;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Point point = e.GetPosition(this);
            switch (this.DrawingType)
            {
                case EmDrawingType.Drawing:
                    DrawingPathInfo pathInfo = new DrawingPathInfo(this.penColor, this.penWidth, point);
                    this.Children.Add(pathInfo.GetPath());
                    // For freehand drawing, each call appends a point instead of moving an end.
                    this.drawTo = pathInfo.AddPoint;
                    break;
                case EmDrawingType.Line:
                    DrawingLineInfo lineInfo = new DrawingLineInfo(this.penColor, this.penWidth, point);
                    this.Children.Add(lineInfo.GetPath());
                    this.drawTo = lineInfo.SetEndPoint;
                    break;
                case EmDrawingType.JuXing:
                    DrawingRectangleInfo rectangleInfo = new DrawingRectangleInfo(this.penColor, this.penWidth, false, point);
                    this.Children.Add(rectangleInfo.GetPath());
                    // A new end shows only after GetPath.
                    this.drawTo = toPoint => { rectangleInfo.SetEndPoint(toPoint); rectangleInfo.GetPath(); };
                    break;
                case EmDrawingType.YuanXing:
                    DrawingEllipseInfo ellipseInfo = new DrawingEllipseInfo(this.penColor, this.penWidth, false, point);
                    this.Children.Add(ellipseInfo.GetPath());
                    this.drawTo = ellipseInfo.SetEndPoint;
                    break;
                case EmDrawingType.JianTou:
                    DrawingDirectionInfo directionInfo = new DrawingDirectionInfo(this.penColor, this.penWidth, point);
                    // The arrow's end is set to its start before its path is first built.
                    directionInfo.SetEndPoint(point);
                    this.Children.Add(directionInfo.GetPath());
                    // A new end shows only after GetPath.
                    this.drawTo = toPoint => { directionInfo.SetEndPoint(toPoint); directionInfo.GetPath(); };
                    break;
                default:
                    // No tool, or the Move tool: nothing is drawn.
                    return;
            }
            // Called once with the press point so the shape is in place even if the mouse never
            // moves.
            this.drawTo(point);
            // Capture keeps moves flowing to this canvas when the pointer leaves it, and makes
            // sure the release arrives here.
            this.CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves without a drawing press do nothing, and that includes the Move tool, because
            // the default case returns before drawTo is set.
            if (null != this.drawTo)
            {
                this.drawTo(e.GetPosition(this));
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // Only the callback is dropped; the finished shape stays in Children, and the next
            // press starts a new one.
            this.drawTo = null;
            this.ReleaseMouseCapture();
        }
    }
}
