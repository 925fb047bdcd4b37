/*
 * Gesture dispatcher contract with one member, Start, to begin dispatching.
 */
namespace Sensor.Gesture
{
    public interface IGestureDispatcher
    {
        void Start();
    }
}
