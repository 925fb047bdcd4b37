/*
 * Point arithmetic extensions for gesture code: Euclidean distance, componentwise add and
 * subtract, and a frame-to-frame movement delta.
 */
using System;
using System.Windows;

namespace Sensor.Gesture.Common
{
    public static class PointUtil
    {
        /// <summary>
        /// An alpha of 1 leaves the delta unscaled.
        /// </summary>
        private const double s_point_smoothing_alpha = 1;

        public static double Distance(this Point point_1, Point point_2)
        {
            return Math.Sqrt(Square(point_1.X - point_2.X) + Square(point_1.Y - point_2.Y));
        }

        public static Point Subtract(this Point point_1, Point point_2)
        {
            return new Point(point_1.X - point_2.X, point_1.Y - point_2.Y);
        }

        public static Point Add(this Point point_1, Point point_2)
        {
            return new Point(point_1.X + point_2.X, point_1.Y + point_2.Y);
        }

        public static double Square(double d)
        {
            return Math.Pow(d, 2);
        }

        /// <summary>
        /// This is the sum of absolute coordinates, not the Euclidean length; it is zero only when
        /// both coordinates are zero, and the gesture handlers treat zero as no usable position.
        /// </summary>
        public static double Magnitude(this Point p)
        {
            return Math.Abs(p.X) + Math.Abs(p.Y);
        }

        public static Point SmoothMovementDelta(Point previous, Point current)
        {
            // A zero previous point means there is no earlier sample, so the current point is
            // returned whole; otherwise (3,4) to (5,1) gives (2,-3).
            if (previous.Magnitude() == 0)
                return current;

            return new Point(s_point_smoothing_alpha * (current.X - previous.X), s_point_smoothing_alpha * (current.Y - previous.Y));
        }
    }
}
