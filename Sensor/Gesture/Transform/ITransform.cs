/*
 * Maps points, and separate X and Y distances, from parameter space to screen space.
 */
using System.Windows;

namespace Sensor.Gesture.Transform
{
    public interface ITransform
    {
        Point ParameterSpaceToScreenSpace(Point point);
        double XDistanceToScreenDistance(double d);
        double YDistanceToScreenDistance(double d);
    }
}
