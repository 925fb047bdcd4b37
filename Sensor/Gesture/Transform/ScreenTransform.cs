using System.Windows;
using Sensor.Gesture.Common;

namespace Sensor.Gesture.Transform
{
    /// <summary>
    /// Maps metres onto screen pixels: the sensor's axis lands on the screen's centre and one
    /// metre spans the screen's height, the same scale on both axes.
    /// </summary>
    public class ScreenTransform : ITransform
    {
        private Point m_screen_center;
        private double m_pixels_per_metre;

        public ScreenTransform(double screen_width, double screen_height)
        {
            m_screen_center = new Point(screen_width / 2, screen_height / 2);
            m_pixels_per_metre = screen_height;
        }

        public Point ParameterSpaceToScreenSpace(Point point)
        {
            return m_screen_center.Add(new Point(XDistanceToScreenDistance(point.X), YDistanceToScreenDistance(point.Y)));
        }

        public double XDistanceToScreenDistance(double d)
        {
            return d * m_pixels_per_metre;
        }

        public double YDistanceToScreenDistance(double d)
        {
            return d * m_pixels_per_metre;
        }
    }
}
