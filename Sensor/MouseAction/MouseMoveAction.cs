using System;
using System.Windows;
using Sensor.Gesture.Common;
using Sensor.Gesture.Transform;

namespace Sensor.MouseAction
{
    /// <summary>
    /// Moves the pointer by the hand's movement since the previous position, in screen pixels; a
    /// step longer than the maximum is skipped as a jump.
    /// </summary>
    public class MouseMoveAction : IMouseMoveAction
    {
        private ITransform m_transform;
        private int m_maximum_step;
        private Point m_previous_position;

        public MouseMoveAction(ITransform transform, int maximum_step)
        {
            m_transform = transform;
            m_maximum_step = maximum_step;
        }

        public void MoveBy(Point new_position)
        {
            Point delta = PointUtil.SmoothMovementDelta(m_previous_position, new_position);
            m_previous_position = new_position;

            Point step = new Point(Math.Round(m_transform.XDistanceToScreenDistance(delta.X)), Math.Round(m_transform.YDistanceToScreenDistance(delta.Y)));
            if (step.Magnitude() > m_maximum_step)
                return;

            EventGeneration.MouseEvent.EventMoveBy((int)step.X, (int)step.Y);
        }

        /// <summary>
        /// Forgets the previous position, so the next MoveBy has no prior sample.
        /// </summary>
        public void Finish()
        {
            m_previous_position = new Point();
        }
    }
}
