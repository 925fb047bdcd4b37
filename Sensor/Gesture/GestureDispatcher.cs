using System.Linq;
using Microsoft.Research.Kinect.Nui;
using Sensor.Gesture.GestureHandler;

namespace Sensor.Gesture
{
    /// <summary>
    /// Hands each frame's first tracked skeleton to the active handler; with none active, the
    /// first handler in order that can handle it becomes active.
    /// </summary>
    public class GestureDispatcher : IGestureDispatcher
    {
        private Runtime m_runtime;
        private IGestureHandler[] m_handlers;
        private IGestureHandler m_active_handler;

        public GestureDispatcher(Runtime runtime, params IGestureHandler[] handlers)
        {
            m_runtime = runtime;
            m_handlers = handlers;
        }

        public void Start()
        {
            m_runtime.SkeletonFrameReady += SkeletonFrameReady;
        }

        private void SkeletonFrameReady(object sender, SkeletonFrameReadyEventArgs e)
        {
            SkeletonData skeleton = e.SkeletonFrame.Skeletons.FirstOrDefault(s => s.TrackingState == SkeletonTrackingState.Tracked);
            if (skeleton == null)
                return;

            if (m_active_handler == null)
                m_active_handler = m_handlers.FirstOrDefault(handler => handler.CanHandleEvent(skeleton.Joints));

            if (m_active_handler != null && !m_active_handler.HandleMoveEvent(skeleton.Joints))
                m_active_handler = null;
        }
    }
}
