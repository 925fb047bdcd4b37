/*
 * Four independent status text slots; the gesture handlers here write to slots 1 and 2.
 */
namespace sensor
{
    public interface IStatus
    {
        void SetStatus1(string status);
        void SetStatus2(string status);
        void SetStatus3(string status);
        void SetStatus4(string status);
    }
}
