/*
 * Turns one hand's position into mouse-move calls while that hand stays pushed toward the sensor.
 * CanHandleEvent requires a full stretch, but HandleMoveEvent only requires a partial one, so a
 * hand that passed the first test can drift back somewhat and still move. Every failed check calls
 * Finish on the move action and writes the reason to the status sink, while a passing frame hands
 * the hand's point to MoveBy.
 */
using System;
using Sensor.Gesture.Common;
using System.Windows;
using Microsoft.Research.Kinect.Nui;
using Sensor.MouseAction;
using Sensor.Common;

namespace Sensor.Gesture.GestureHandler
{
    public class OneHandMovementGesture : IGestureHandler
    {
        private sensor.IStatus m_status;
        private IMouseMoveAction m_mouse_move_action;
        private JointID m_hand;

        public OneHandMovementGesture(sensor.IStatus status, JointID joint, IMouseMoveAction movement_action)
        {
            m_status = status;
            m_mouse_move_action = movement_action;
            m_hand = joint;
        }

        public bool HandleMoveEvent(JointsCollection js)
        {
            if (!KeepHandlingEvent(js))
            {
                return false;
            }

            // The hand's absolute location is passed, not a delta; turning it into pointer
            // movement is up to the move action.
            m_mouse_move_action.MoveBy(JointLocation(js));

            m_status.SetStatus1("MouseMoveGesture. Moving.");

            return true;
        }

        private bool KeepHandlingEvent(JointsCollection js)
        {
            Point new_position = JointLocation(js);
            // A point with both coordinates zero is taken as no tracked hand position.
            if (new_position.Magnitude() == 0)
            {
                m_status.SetStatus1("MouseMoveGesture. New position is zero. Can't handle.");
                m_mouse_move_action.Finish();
                return false;
            }

            if (!CommonGestureDecisions.StretchedOutPartially(js, m_hand))
            {
                m_status.SetStatus1("MouseMoveGesture. Hand not stretched out at least partially.");
                m_mouse_move_action.Finish();
                return false;
            }

            return true;
        }

        public bool CanHandleEvent(JointsCollection js)
        {
            Point new_position = JointLocation(js);
            if (new_position.Magnitude() == 0)
            {
                m_status.SetStatus1("MouseMoveGesture. New position is zero. Can't handle.");
                m_mouse_move_action.Finish();
                return false;
            }

            if (!CommonGestureDecisions.StretchedOutFully(js, m_hand))
            {
                m_status.SetStatus2("MouseMoveGesture. Hand not stretched out far enough.");
                m_mouse_move_action.Finish();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the left and right hand joints work; any other joint passes the constructor but
        /// throws on the first frame.
        /// </summary>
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
    }
}
