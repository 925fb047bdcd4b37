/*
 * Runs a no-argument action when one hand is fully stretched toward the sensor and its Y is not
 * far below its wrist's, with a cooldown between runs. HandleMoveEvent first calls CanHandleEvent
 * for the pose test, then rate-limits using the wall-clock time kept in m_last_click.
 */
using System;
using Sensor.Gesture.Common;
using System.Windows;
using Microsoft.Research.Kinect.Nui;
using Sensor.MouseAction;
using Sensor.Common;

namespace Sensor.Gesture.GestureHandler
{
    public class OneHandStretchedAndFingersPointingDownGesture : IGestureHandler
    {
        /// <summary>
        /// s_maximum_wrist_to_hand_distance is not read.
        /// </summary>
        private const double s_maximum_wrist_to_hand_distance = 0.05;
        private const int s_minimum_second_between_clicks = 5;

        private sensor.IStatus m_status;
        private INoArgumentAction m_action;
        private JointID m_hand;
        /// <summary>
        /// MinValue makes the first qualifying frame run the action at once, since the elapsed time
        /// far exceeds the cooldown.
        /// </summary>
        private DateTime m_last_click = DateTime.MinValue;

        public OneHandStretchedAndFingersPointingDownGesture(sensor.IStatus status, INoArgumentAction action, JointID hand)
        {
            m_status = status;
            m_action = action;
            m_hand = hand;
        }

        public bool HandleMoveEvent(JointsCollection js)
        {
            // Holding the pose repeats the action at most once per s_minimum_second_between_clicks.
            if (!CanHandleEvent(js))
                return false;

            // Frames inside the cooldown still return true, so they count as handled without
            // running the action; e.g. a frame 3 s after a run is consumed silently.
            if (DateTime.UtcNow - m_last_click < TimeSpan.FromSeconds(s_minimum_second_between_clicks))
                return true;

            // The timestamp is set before Execute, so an action that throws still starts the
            // cooldown.
            m_last_click = DateTime.UtcNow;
            m_action.Execute();

            return true;
        }

        public bool CanHandleEvent(JointsCollection js)
        {
            if (!CommonGestureDecisions.StretchedOutFully(js, m_hand))
            {
                m_status.SetStatus2("OneHandDownGesture. Hand not stretched out far enough.");
                return false;
            }

            // This fails when the hand's Y is more than 0.03 below the wrist's. For example, a
            // hand at 0.40 and a wrist at 0.45 give -0.05 and reject, while a hand at 0.43 gives
            // -0.02 and passes.
            double y_difference = JointLocation(js).Y - WristLocation(js).Y;

            // Unlike the stretch failure, this rejection writes no status.
            if ( y_difference < -0.03 )
                return false;

            m_status.SetStatus1("OneHandDownGesture. Handling.");

            return true;
        }

        private Point JointLocation(JointsCollection js)
        {
            switch (m_hand)
            {
                case JointID.HandLeft:
                    return js.LeftHand();
                case JointID.HandRight:
                    return js.RightHand();
                default:
                    throw new ArgumentException("Unexpected joint : " + m_hand);
            }
        }

        /// <summary>
        /// Like JointLocation, this accepts only the left or right hand and throws otherwise.
        /// </summary>
        private Point WristLocation(JointsCollection js)
        {
            switch (m_hand)
            {
                case JointID.HandLeft:
                    return js.LeftWrist();
                case JointID.HandRight:
                    return js.RightWrist();
                default:
                    throw new ArgumentException("Unexpected joint : " + m_hand);
            }
        }
    }
}
