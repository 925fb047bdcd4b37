/*
 * Mouse output contracts: move by a point and finish, a parameterless action, a two-hand move with
 * reset, plus button and key enums.
 */
using System.Windows;

namespace Sensor.MouseAction
{
    public interface IMouseMoveAction
    {
        void MoveBy(Point p);
        void Finish();
    }

    public interface INoArgumentAction
    {
        void Execute();
    }

    public interface ISmoothedTwoPointMouseMovementAction
    {
        void MoveTo(Point left_hand, Point right_hand);
        void Reset();
    }

    public enum MouseButton
    {
        Left, Right,
    }

    public enum Key
    {
        Shift
    }
}
