/*
 * Builds a WPF Path whose RectangleGeometry covers the box between a fixed start point and a
 * moving end point. SetEndPoint only updates the stored _rect. The geometry changes only when
 * GetPath copies _rect into it, so GetPath must follow SetEndPoint. Before any SetEndPoint call,
 * _rect is the default Rect at 0,0 with zero size.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QualaNia.Codes.Model
{
    /// <summary>
    /// 绘制画矩形信息
    /// </summary>
    public class DrawingRectangleInfo
    {
        // 用于绘制矩形的Path
        private Path _rectanglePath;

        // 用于绘制矩形的Path的矩形几何图形
        private RectangleGeometry _rectangleGeometry;

        // 存储一个矩形区域
        private Rect _rect;

        // 矩形起点坐标
        private Point _startPoint;

        /// <summary>
        /// 创建矩形实例
        /// </summary>
        /// <param name="color">矩形颜色</param>
        /// <param name="width">矩形笔触宽度</param>
        /// <param name="isFill">是否填充</param>
        /// <param name="startPoint">矩形起点坐标</param>
        public DrawingRectangleInfo(Color color, double width, bool isFill, Point startPoint)
        {
            // 初始化绘制矩形的Path
            this._rectanglePath = new Path();

            // 设置矩形的画笔色、笔触颜色及笔触宽度
            this._rectanglePath.Stroke = new SolidColorBrush(color);

            // 如果指示填充矩形
            if (isFill)
            {
                // The fill uses the stroke color, so a filled rectangle shows no separate outline.
                this._rectanglePath.Fill = new SolidColorBrush(color);
            }

            // 设置矩形的笔触宽度
            this._rectanglePath.StrokeThickness = width;

            // 初始化绘制矩形的Path.Data
            this._rectangleGeometry = new RectangleGeometry();

            // 设置矩形起点坐标
            this._startPoint = startPoint;
        }

        /// <summary>
        /// 设置矩形结束点坐标
        /// </summary>
        /// <param name="toPoint">矩形结束点坐标</param>
        public void SetEndPoint(Point toPoint)
        {
            // 水平方向:终点在起点右侧
            if (toPoint.X > this._startPoint.X)
            {
                // The end point is to the right, so the rectangle starts at the start X: start 10
                // and end 50 give X 10 and Width 40.
                this._rect.X = this._startPoint.X;
                this._rect.Width = toPoint.X - this._startPoint.X;
            }
            else
            {
                // The end point is at or left of the start, so the left edge is the end X: start
                // 50 and end 10 give X 10 and Width 40. This keeps Width non-negative, which Rect
                // requires.
                this._rect.X = toPoint.X;
                this._rect.Width = this._startPoint.X - toPoint.X;
            }

            // 垂直方向:终点在起点下方
            if (toPoint.Y > this._startPoint.Y)
            {
                // The end point is lower, so the top edge is the start Y.
                this._rect.Y = this._startPoint.Y;
                this._rect.Height = toPoint.Y - this._startPoint.Y;
            }
            else
            {
                // The end point is at or above the start, so the top edge is the end Y and Height
                // stays non-negative.
                this._rect.Y = toPoint.Y;
                this._rect.Height = this._startPoint.Y - toPoint.Y;
            }
        }

        /// <summary>
        /// 返回矩形路径
        /// </summary>
        public Path GetPath()
        {
            // 将矩形区域设置到RectangleGeometry中
            this._rectangleGeometry.Rect = this._rect;

            // 将this.RectangleGeometry对象赋值给Path.Data
            this._rectanglePath.Data = this._rectangleGeometry;

            // Rect is a struct, so the geometry holds a copy, and a later SetEndPoint needs
            // another GetPath call to show.
            return this._rectanglePath;
        }
    }
}
