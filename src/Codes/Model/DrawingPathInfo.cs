/*
 * Collects a freehand stroke as a polyline inside a WPF Path. The constructor sets the stroke and
 * starts a PathFigure at the start point. AddPoint appends one straight LineSegment per point.
 * GetPath connects the segments to the figure, the figure to the geometry, and the geometry to the
 * Path, and it may be called after any number of AddPoint calls.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QualaNia.Codes.Model
{
    /// <summary>
    /// 连续线条绘制信息类型
    /// </summary>
    public class DrawingPathInfo
    {
        // 用于绘制连续线条的Path
        private Path _drawingPath;

        // 用于绘制连续线条的Path绘制多种几何图形的几何图形容器
        private PathGeometry _pathGeometry;

        // PathGeometry内部的Path绘制图形,并可由线组成
        private PathFigure _pathFigure;

        // PathFigure内部的集合对象
        private PathSegmentCollection _pathSegmentCollection;

        /// <summary>
        /// No Fill is set, so only the line is drawn.
        /// </summary>
        public DrawingPathInfo(Color color, double width, Point startPoint)
        {
            // 初始化用于绘制连续线条的Path
            this._drawingPath = new Path();

            // 设置Path的画笔、笔触颜色及笔触宽度
            this._drawingPath.Stroke = new SolidColorBrush(color);
            this._drawingPath.StrokeThickness = width;

            // 初始化用于绘制连续线条的Path绘制对象的几何图形
            this._pathGeometry = new PathGeometry();

            // 初始化PathGeometry中内部要绘制的图形
            this._pathFigure = new PathFigure();

            // 初始化PathFigure中使用的集合
            this._pathSegmentCollection = new PathSegmentCollection();

            // 设置内部图形起点坐标
            this._pathFigure.StartPoint = new Point(startPoint.X, startPoint.Y);
        }

        /// <summary>
        /// 添加一个点到连续线条坐标数组
        /// </summary>
        /// <param name="toPoint">要添加的点</param>
        public void AddPoint(Point toPoint)
        {
            // 向PathSegmentCollection中添加要绘制的图形
            LineSegment lineSegment = new LineSegment();
            // Each point ends a straight segment from the previous point, and a repeated point
            // adds a zero-length segment.
            lineSegment.Point = new Point(toPoint.X, toPoint.Y);

            // 将线段添加到路径线段集合中
            this._pathSegmentCollection.Add(lineSegment);
        }

        /// <summary>
        /// 返回连续线条绘制路径
        /// </summary>
        public Path GetPath()
        {
            // 将准备好的PathFigure添加到_pathGeometry中
            this._pathGeometry.Figures.Clear();
            // The figures are cleared first, so repeated GetPath calls don't add the same figure
            // more than once.
            this._pathGeometry.Figures.Add(this._pathFigure);
            // The same segment collection instance is assigned on every call.
            this._pathFigure.Segments = this._pathSegmentCollection;

            // 把准备好的PathGeometry指向给Path.Data属性
            this._drawingPath.Data = this._pathGeometry;

            // The same Path object is returned on each call.
            return this._drawingPath;
        }
    }
}
