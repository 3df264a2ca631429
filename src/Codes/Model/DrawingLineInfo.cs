using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QualaNia.Codes.Model
{
    /// <summary>
    /// 绘制线条信息
    /// </summary>
    public class DrawingLineInfo
    {
        // 绘制线条的Path
        private Path _linePath;

        // 绘制线条的线几何图形
        private LineGeometry _lineGeometry;

        /// <summary>
        /// 创建线段实例对象构造函数
        /// </summary>
        /// <param name="color">线条颜色</param>
        /// <param name="width">线条宽度</param>
        /// <param name="startPoint">线条起点</param>
        public DrawingLineInfo(Color color, double width, Point startPoint)
        {
            // 初始化线条的Path
            this._linePath = new Path();

            // 设置Path的画笔颜色及笔触颜色
            this._linePath.Stroke = new SolidColorBrush(color);

            // 设置Path的笔触宽度
            this._linePath.StrokeThickness = width;

            // 初始化绘制线条的线几何体
            this._lineGeometry = new LineGeometry();

            // 设置线段几何体起点
            this._lineGeometry.StartPoint = new Point(startPoint.X, startPoint.Y);
        }

        /// <summary>
        /// 设置线条结束点坐标
        /// </summary>
        /// <param name="toPoint">线条结束点</param>
        public void SetEndPoint(Point toPoint)
        {
            // 设置线段几何体结尾点
            this._lineGeometry.EndPoint = new Point(toPoint.X, toPoint.Y);
        }

        /// <summary>
        /// 返回线段
        /// </summary>
        public Path GetPath()
        {
            // 将this.LineGeometry对象赋值给Path.Data
            this._linePath.Data = this._lineGeometry;

            // The geometry is attached by reference, so SetEndPoint calls made after this keep
            // moving the drawn line. The same Path instance is returned on every call.
            return this._linePath;
        }
    }
}
