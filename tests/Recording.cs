using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Research.Kinect.Nui;

namespace Sensor.Tests
{
    /// <summary>
    /// Writes recordings for the Kinect stand-in, keeps the status lines written to it, and reads
    /// the pointer and the left button from the user32 stand-in.
    /// </summary>
    public class Recording : sensor.IStatus
    {
        public struct Cursor
        {
            public int X, Y;
        }

        public List<string> Lines = new List<string>();

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Cursor cursor);

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int key);

        public static void Use(params string[] frames)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, frames);
            Environment.SetEnvironmentVariable("KINECT_FRAMES", path);
        }

        public static JointsCollection Joints(string frame)
        {
            JointsCollection js = null;
            Use(frame);
            Runtime runtime = new Runtime();
            runtime.SkeletonFrameReady += (sender, e) => js = e.SkeletonFrame.Skeletons[0].Joints;
            runtime.Initialize(RuntimeOptions.UseSkeletalTracking);
            return js;
        }

        public static Cursor Pointer()
        {
            Cursor cursor;
            GetCursorPos(out cursor);
            return cursor;
        }

        /// <summary>
        /// 0x8000 while the button is down, plus 1 when it was pressed since the previous call.
        /// </summary>
        public static int LeftButton()
        {
            return GetAsyncKeyState(1) & 0xFFFF;
        }

        public void SetStatus1(string status)
        {
            Lines.Add("1:" + status);
        }

        public void SetStatus2(string status)
        {
            Lines.Add("2:" + status);
        }

        public void SetStatus3(string status)
        {
            Lines.Add("3:" + status);
        }

        public void SetStatus4(string status)
        {
            Lines.Add("4:" + status);
        }
    }
}
