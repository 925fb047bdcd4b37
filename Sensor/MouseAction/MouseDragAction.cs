/*
 * Wraps a move action so that the pointer moves with a button held. The first MoveBy after
 * construction or after Finish starts the drag, later calls only move, and Finish ends the drag,
 * finishes the wrapped move and rearms the start. m_first_time is the only state linking these
 * calls.
 */
using System;
using System.Windows;
using Sensor.Gesture.Transform;

namespace Sensor.MouseAction
{
    public class MouseDragAction : IMouseMoveAction
    {
        private MouseMoveAction m_mouse_movement_action;
        private MouseButton m_button;
        private bool m_first_time;

        public MouseDragAction(ITransform transform, MouseButton button)
        {
            // Creates its own move action, with the pointer's largest step.
            m_mouse_movement_action = new MouseMoveAction(transform, Main.s_maximum_step);
            m_button = button;
            m_first_time = true;
        }

        public void MoveBy(Point new_position)
        {
            if (m_first_time)
            {
                StartDrag();
                m_first_time = false;
            }

            m_mouse_movement_action.MoveBy(new_position);
        }

        public void Finish()
        {
            // EndDrag runs unconditionally, so Finish called twice, or before any MoveBy, still
            // sends an end-drag event; the gesture handlers call Finish on every rejected frame.
            EndDrag();
            m_mouse_movement_action.Finish();
            m_first_time = true;
        }

        private void StartDrag()
        {
            switch (m_button)
            {
                case MouseButton.Left:
                    EventGeneration.MouseEvent.EventStartLeftDrag();
                    break;
                case MouseButton.Right:
                    EventGeneration.MouseEvent.EventStartRightDrag();
                    break;
                default:
                    // MouseButton has only Left and Right, so this branch is reached only by a
                    // cast value.
                    throw new ArgumentException("Unexpected case : " + m_button);
            }
        }

        private void EndDrag()
        {
            switch (m_button)
            {
                case MouseButton.Left:
                    EventGeneration.MouseEvent.EventEndLeftDrag();
                    break;
                case MouseButton.Right:
                    EventGeneration.MouseEvent.EventEndRightDrag();
                    break;
                default:
                    throw new ArgumentException("Unexpected case : " + m_button);
            }
        }
    }
}
