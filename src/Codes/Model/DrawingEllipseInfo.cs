/*
 * Builds a WPF Path whose EllipseGeometry fills the box between a fixed start point and a moving
 * end point. The constructor sets the stroke, an optional fill in the same color, and the
 * thickness. SetEndPoint may be called again and again; each call recomputes the center and radii
 * from the start point. GetPath attaches the geometry to the Path's Data and returns it, and until
 * SetEndPoint runs the geometry keeps its default center and radii.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QualaNia.Codes.Model
{
    /// <summary>
    /// 绘制椭圆信息
    /// </summary>
    public class DrawingEllipseInfo
    {
        // 用于绘制椭圆的Path
        private Path _ellipsePath;

        // 用于绘制椭圆的Path的椭圆几何图形
        private EllipseGeometry _ellipseGeometry;

        // 椭圆起点坐标
        private Point _startPoint;

        /// <summary>
        /// 创建椭圆实例
        /// </summary>
        /// <param name="color">椭圆颜色</param>
        /// <param name="width">椭圆笔触宽度</param>
        /// <param name="isFill">是否填充</param>
        /// <param name="startPoint">椭圆起点坐标</param>
        public DrawingEllipseInfo(Color color, double width, bool isFill, Point startPoint)
        {
            // 初始化绘制椭圆的Path
            this._ellipsePath = new Path();

            // 设置椭圆的画笔色、笔触颜色及笔触宽度
            this._ellipsePath.Stroke = new SolidColorBrush(color);

            // 如果指示填充椭圆
            if (isFill)
            {
                // The fill uses the stroke color, so a filled ellipse shows no separate outline.
                this._ellipsePath.Fill = new SolidColorBrush(color);
            }

            // 设置椭圆的笔触宽度
            this._ellipsePath.StrokeThickness = width;

            // 初始化绘制椭圆的Path.Data
            this._ellipseGeometry = new EllipseGeometry();

            // 初始化椭圆起点坐标
            this._startPoint = startPoint;
        }

        /// <summary>
        /// 设置椭圆结束点坐标
        /// </summary>
        /// <param name="toPoint">椭圆结束点坐标</param>
        public void SetEndPoint(Point toPoint)
        {
            // 椭圆中心点坐标
            Point center = new Point();

            // 水平方向:结束点在起始点右侧
            if (toPoint.X > this._startPoint.X)
            {
                // The center is the midpoint of the two X values: start 10 and end 50 give center
                // 30 and radius 20.
                center.X = (toPoint.X - this._startPoint.X) / 2 + this._startPoint.X;
                this._ellipseGeometry.RadiusX = (toPoint.X - this._startPoint.X) / 2;
            }
            else
            {
                // This also covers an end point at or left of the start: start 50 and end 10 give
                // center 30 and radius 20, and equal X values give radius 0, so the radius is
                // never negative.
                center.X = (this._startPoint.X - toPoint.X) / 2 + toPoint.X;
                this._ellipseGeometry.RadiusX = (this._startPoint.X - toPoint.X) / 2;
            }

            // 垂直方向:结束点在起始点下方
            if (toPoint.Y > this._startPoint.Y)
            {
                // The vertical axis works the same way: start 20 and end 80 give center 50 and
                // radius 30.
                center.Y = (toPoint.Y - this._startPoint.Y) / 2 + this._startPoint.Y;
                this._ellipseGeometry.RadiusY = (toPoint.Y - this._startPoint.Y) / 2;
            }
            else
            {
                // The end point is at or above the start, so the subtraction is mirrored to keep
                // RadiusY non-negative.
                center.Y = (this._startPoint.Y - toPoint.Y) / 2 + toPoint.Y;
                this._ellipseGeometry.RadiusY = (this._startPoint.Y - toPoint.Y) / 2;
            }

            // Center returns a Point struct, so its X and Y can't be set in place; the local point
            // is filled in and then assigned whole.
            this._ellipseGeometry.Center = center;
        }

        /// <summary>
        /// 返回椭圆路径
        /// </summary>
        public Path GetPath()
        {
            // 将this.EllipseGeometry对象赋值给Path.Data
            this._ellipsePath.Data = this._ellipseGeometry;

            // Each call returns the same Path instance, so repeated calls while dragging update
            // one element.
            return this._ellipsePath;
        }
    }
}
