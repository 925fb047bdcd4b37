/*
 * Gesture contract: test a skeleton frame's joints, or act on them, reporting success.
 */
using Microsoft.Research.Kinect.Nui;

namespace Sensor.Gesture.GestureHandler
{
    public interface IGestureHandler
    {
        bool HandleMoveEvent(JointsCollection js);

        bool CanHandleEvent(JointsCollection js);
    }
}
