/*
 * Builds a filled arrow shape that runs from a fixed start point to a movable tip, as a WPF Path
 * whose stroke and fill share one color. The constructor fixes the start point and the line
 * thickness. SetEndPoint records the tip and sizes the head from the thickness. GetPath rebuilds
 * the geometry into the same Path object on each call. SetEndPoint must run before GetPath;
 * otherwise the tip is the default point (0,0) and both head sizes are zero.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QualaNia.Codes.Model
{
    public class DrawingDirectionInfo
    {
        private double HeadLength;
        private double HeadWidth;
        private Path HeadPath;
        private Point startPoint;
        private Point endPoint;

        public DrawingDirectionInfo(Color color, double width, Point startPoint)
        {
            //根据起点和终点值创建Path画刷
            HeadPath = new Path();
            HeadPath.Stroke = new SolidColorBrush(color);
            HeadPath.StrokeThickness = width;
            HeadPath.Fill = new SolidColorBrush(color);
            //起点终点赋值
            this.startPoint = startPoint;
        }

        /// <summary>
        /// 设置终点的值
        /// </summary>
        /// <param name="toPoint"></param>
        public void SetEndPoint(Point toPoint)
        {
            this.endPoint = toPoint;
            //矢量约束
            double lineLength = Math.Sqrt(((startPoint.X - endPoint.X) * (startPoint.X - endPoint.X)) + ((startPoint.Y - endPoint.Y) * (startPoint.Y - endPoint.Y)));
            HeadLength = 15 * HeadPath.StrokeThickness > lineLength ? lineLength : 15 * HeadPath.StrokeThickness;
            HeadWidth = 5 * HeadPath.StrokeThickness > lineLength ? lineLength : 5 * HeadPath.StrokeThickness;
        }

        public Path GetPath()
        {
            StreamGeometry sg = new StreamGeometry();
            sg.FillRule = FillRule.EvenOdd;
            using (StreamGeometryContext stream_geo = sg.Open())
            {
                CreateDirection(stream_geo);
            }
            sg.Freeze();
            // The same Path instance is returned on each call with its Data replaced, so a caller
            // holding it sees the latest geometry.
            HeadPath.Data = sg;
            return HeadPath;
        }

        private void CreateDirection(StreamGeometryContext ctx)
        {
            double startX = startPoint.X;
            double startY = startPoint.Y;
            double targetX = endPoint.X;
            double targetY = endPoint.Y;

            // The angle points from the tip back toward the start, so stepping along (cos, sin)
            // moves back down the shaft.
            double angle = Math.Atan2(startY - targetY, startX - targetX);
            double sin = Math.Sin(angle);
            double cos = Math.Cos(angle);

            //箭头
            Point point3 = new Point(targetX + (HeadLength * cos - HeadWidth * sin), targetY + (HeadLength * sin + HeadWidth * cos));
            // point3 and point4 are the two barbs, set HeadLength back from the tip and HeadWidth
            // to either side. For example, start (0,0), tip (100,0) and thickness 2 give (70,-10)
            // and (70,10).
            Point point4 = new Point(targetX + (HeadLength * cos + HeadWidth * sin), targetY - (HeadWidth * cos - HeadLength * sin));
            // point2 and point1 lie three quarters and one quarter of the way from point4 to
            // point3 along the head's base, (70,-5) and (70,5) in that example, so the shaft is
            // half the head's width where it meets the head.
            Point point2 = new Point((point3.X - point4.X) / 4 * 3 + point4.X, (point3.Y - point4.Y) / 4 * 3 + point4.Y);
            Point point1 = new Point((point3.X - point4.X) / 4 + point4.X, (point3.Y - point4.Y) / 4 + point4.Y);

            // The open but filled figure goes from the start to the tip, out to one barb, and back
            // to the start along one shaft edge. It then runs down the other edge to the other
            // barb and back to the tip, outlining a shaft that tapers to the start point.
            ctx.BeginFigure(startPoint, true, false);
            ctx.LineTo(endPoint, true, true);
            ctx.LineTo(point3, true, true);
            ctx.LineTo(point2, true, true);
            ctx.LineTo(startPoint, true, true);
            ctx.LineTo(point1, true, true);
            ctx.LineTo(point4, true, true);
            ctx.LineTo(endPoint, true, true);
        }
    }
}
