using Microsoft.Research.Kinect.Nui;
using Sensor.Gesture;
using Sensor.Gesture.GestureHandler;
using Sensor.Gesture.Transform;
using Sensor.MouseAction;

namespace Sensor
{
    /// <summary>
    /// Starts the sensor with the gesture handlers listening: the right hand moves the pointer,
    /// the left hand clicks when held level with or below the wrist and drags when held higher.
    /// Finish stops the sensor.
    /// </summary>
    public class Main
    {
        private const double s_screen_width = 1920;
        private const double s_screen_height = 1080;
        internal const int s_maximum_step = 40;

        private Runtime m_runtime;

        public Main(sensor.IStatus status)
        {
            ITransform transform = new ScreenTransform(s_screen_width, s_screen_height);
            m_runtime = new Runtime();
            new GestureDispatcher(m_runtime,
                new OneHandMovementGesture(status, JointID.HandRight, new MouseMoveAction(transform, s_maximum_step)),
                new OneHandStretchedAndFingersPointingDownGesture(status, new MouseClickAction(MouseButton.Left), JointID.HandLeft),
                new OneHandMovementGesture(status, JointID.HandLeft, new MouseDragAction(transform, MouseButton.Left))).Start();
            // The dispatcher listens before the sensor starts, so no frame is missed.
            m_runtime.Initialize(RuntimeOptions.UseSkeletalTracking);
        }

        public void Finish()
        {
            m_runtime.Uninitialize();
        }
    }
}
