/*
 * Extension methods that turn joints into plain values for the gesture code: depth as whole
 * millimetres, and hand or wrist positions as 2-D points. Each position helper looks the joint up
 * in the collection by its id and hands it to Location.
 */
using System.Windows;
using Microsoft.Research.Kinect.Nui;

namespace Sensor.Gesture.Common
{
    /// <summary>
    /// Reads joints as points whose Y grows downward, as on the screen; an untracked joint gives
    /// (0, 0).
    /// </summary>
    public static class JointUtil
    {
        /// <summary>
        /// The cast truncates toward zero, so a Z of 0.5005 m gives 500 rather than 501.
        /// </summary>
        public static int DepthMillimeter(this Joint joint)
        {
            return (int)(joint.Position.Z * 1000);
        }

        public static Point LeftHand(this JointsCollection js)
        {
            return Location(js[JointID.HandLeft]);
        }

        public static Point RightHand(this JointsCollection js)
        {
            return Location(js[JointID.HandRight]);
        }

        public static Point LeftWrist(this JointsCollection js)
        {
            return Location(js[JointID.WristLeft]);
        }

        public static Point RightWrist(this JointsCollection js)
        {
            return Location(js[JointID.WristRight]);
        }

        private static Point Location(Joint joint)
        {
            // Keeps X and flips the sign of Y, so a hand 0.1 m above the axis gives Y = -0.1.
            return new Point(joint.Position.X, -joint.Position.Y);
        }
    }
}
