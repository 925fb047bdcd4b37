using System;

namespace SensorExample
{
    /// <summary>
    /// Plays MainWindow's part: prints each status line with its number, creates Main and calls
    /// Finish.
    /// </summary>
    public class Program : sensor.IStatus
    {
        public static void Main()
        {
            new Sensor.Main(new Program()).Finish();
        }

        public void SetStatus1(string status)
        {
            Console.WriteLine("status 1: " + status);
        }

        public void SetStatus2(string status)
        {
            Console.WriteLine("status 2: " + status);
        }

        public void SetStatus3(string status)
        {
            Console.WriteLine("status 3: " + status);
        }

        public void SetStatus4(string status)
        {
            Console.WriteLine("status 4: " + status);
        }
    }
}
