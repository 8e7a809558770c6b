/*
 * Drawing helpers for Graphics: one builds a closed rounded-rectangle path, and the other fills a
 * small isosceles triangle pointing in one of four directions.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelviFen.UI.Base
{
    public static class ControlHelper
    {
        public static void SetGDIHigh(this Graphics g)
        {
        }

        /// <summary>
        /// Traces the outline clockwise from the top-left corner, using four quarter-circle arcs
        /// joined by straight edges and then CloseFigure. Each arc's bounding box is 2 ×
        /// cornerRadius square, so rect (0,0,100,50) with radius 10 uses a 20×20 box at each
        /// corner.
        /// </summary>
        public static GraphicsPath CreateRoundedRectanglePath(this Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// point is the midpoint of the triangle's base and size is half the base length; the tip
        /// lies 2 × size beyond point in the given direction. Example: point (50,50), size 4,
        /// Rightward gives (50,46), (50,54) and tip (58,50). Any direction other than Leftward,
        /// Rightward or Upward points down.
        /// </summary>
        public static void PaintTriangle(Graphics g, Brush brush, Point point, int size, GraphDirection direction)
        {
            Point[] points = new Point[4];
            switch (direction)
            {
                case GraphDirection.Leftward:
                    points[0] = new Point(point.X, point.Y - size);
                    points[1] = new Point(point.X, point.Y + size);
                    points[2] = new Point(point.X - size * 2, point.Y);
                    break;
                case GraphDirection.Rightward:
                    points[0] = new Point(point.X, point.Y - size);
                    points[1] = new Point(point.X, point.Y + size);
                    points[2] = new Point(point.X + size * 2, point.Y);
                    break;
                case GraphDirection.Upward:
                    points[0] = new Point(point.X - size, point.Y);
                    points[1] = new Point(point.X + size, point.Y);
                    points[2] = new Point(point.X, point.Y - size * 2);
                    break;
                default:
                    points[0] = new Point(point.X - size, point.Y);
                    points[1] = new Point(point.X + size, point.Y);
                    points[2] = new Point(point.X, point.Y + size * 2);
                    break;
            }
            // Repeats the first vertex to close the outline, although FillPolygon closes the shape
            // anyway.
            points[3] = points[0];
            g.FillPolygon(brush, points);
        }
    }
}
