/*
 * Measures how far a hand joint is pushed toward the sensor by subtracting its depth from the
 * shoulder-center depth; the two stretch tests share this one distance and differ only in their
 * thresholds.
 */
using Microsoft.Research.Kinect.Nui;
using Sensor.Gesture.Common;

namespace Sensor.Common
{
    public static class CommonGestureDecisions
    {
        private const double s_stretched_full = 4000.0;
        private const double s_stretched_partial = 3000.0;

        public static bool StretchedOutFully(JointsCollection js, JointID joint)
        {
            return DistanceFromShoulderCenter(js, joint) >= s_stretched_full;
        }

        public static bool StretchedOutPartially(JointsCollection js, JointID joint)
        {
            return DistanceFromShoulderCenter(js, joint) >= s_stretched_partial;
        }

        /// <summary>
        /// Positive when the joint's depth value is smaller than the shoulder center's; e.g.
        /// shoulder 12000 and hand 8500 give 3500, which passes the partial test (3000) but fails
        /// the full one (4000).
        /// </summary>
        public static double DistanceFromShoulderCenter(JointsCollection js, JointID joint)
        {
            int hand_depth = js[joint].DepthMillimeter();
            int shoulder_depth = js[JointID.ShoulderCenter].DepthMillimeter();

            return shoulder_depth - hand_depth;
        }
    }
}
