/*
 * Turns a button choice into an immediate click by sending that button's down event and then its
 * up event through MouseEvent.
 */
using System;

namespace Sensor.MouseAction
{
    /// <summary>
    /// Clicks a button: its down and up at once.
    /// </summary>
    public class MouseClickAction : INoArgumentAction
    {
        private MouseButton m_button;

        public MouseClickAction(MouseButton button)
        {
            m_button = button;
        }

        public void Execute()
        {
            switch (m_button)
            {
                case MouseButton.Left:
                    EventGeneration.MouseEvent.EventStartLeftDrag();
                    EventGeneration.MouseEvent.EventEndLeftDrag();
                    break;
                case MouseButton.Right:
                    EventGeneration.MouseEvent.EventStartRightDrag();
                    EventGeneration.MouseEvent.EventEndRightDrag();
                    break;
                // Only Left and Right are handled. The constructor stores the button without
                // checking it, so any other value fails here when Execute runs, not when the
                // action is built.
                default:
                    throw new ArgumentException("Unexpected case : " + m_button);
            }
        }
    }
}
