/*
 * Wraps user32's mouse_event in static calls that each send exactly one event with one flag:
 * either a relative move that carries dx and dy, or a left or right button going down or up. The
 * button calls pass zero offsets, so a press or release lands wherever the pointer already is.
 */
using System;
using System.Runtime.InteropServices;

namespace EventGeneration
{
    /// <summary>
    /// Sends pointer moves and button presses through user32's mouse_event.
    /// </summary>
    public static class MouseEvent
    {
        /// <summary>
        /// Every flag is a single bit, and each method passes exactly one of them, so no call both
        /// moves and presses.
        /// </summary>
        private const int s_move = 0x0001;
        private const int s_left_down = 0x0002;
        private const int s_left_up = 0x0004;
        private const int s_right_down = 0x0008;
        private const int s_right_up = 0x0010;

        [DllImport("user32.dll")]
        private static extern void mouse_event(int flags, int dx, int dy, int data, IntPtr extra_info);

        /// <summary>
        /// Moves the pointer relative to where it is, in pixels.
        /// </summary>
        public static void EventMoveBy(int dx, int dy)
        {
            mouse_event(s_move, dx, dy, 0, IntPtr.Zero);
        }

        /// <summary>
        /// Only presses the button, which then stays down until EventEndLeftDrag sends the matching
        /// release.
        /// </summary>
        public static void EventStartLeftDrag()
        {
            mouse_event(s_left_down, 0, 0, 0, IntPtr.Zero);
        }

        public static void EventEndLeftDrag()
        {
            mouse_event(s_left_up, 0, 0, 0, IntPtr.Zero);
        }

        public static void EventStartRightDrag()
        {
            mouse_event(s_right_down, 0, 0, 0, IntPtr.Zero);
        }

        public static void EventEndRightDrag()
        {
            mouse_event(s_right_up, 0, 0, 0, IntPtr.Zero);
        }
    }
}
