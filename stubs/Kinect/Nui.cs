// Stand-in for the Kinect SDK (Microsoft.Research.Kinect.Nui), a device's SDK that no registry
// serves. It plays a recording in place of the camera: the text file named by KINECT_FRAMES holds
// one frame a line, each listing joints as "name x y z" in metres. A joint not listed is
// untracked (0, 0, 0); a line with no joints is a frame where nobody is tracked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Research.Kinect.Nui
{
    public enum RuntimeOptions
    {
        UseSkeletalTracking
    }

    public enum SkeletonTrackingState
    {
        NotTracked, Tracked
    }

    public enum JointID
    {
        ShoulderCenter, WristLeft, HandLeft, WristRight, HandRight
    }

    public struct Vector
    {
        public float X, Y, Z;
    }

    public struct Joint
    {
        public Vector Position;
    }

    public class JointsCollection
    {
        private Dictionary<JointID, Joint> m_joints = new Dictionary<JointID, Joint>();

        public Joint this[JointID joint_id]
        {
            get
            {
                Joint joint;
                m_joints.TryGetValue(joint_id, out joint);
                return joint;
            }
            internal set { m_joints[joint_id] = value; }
        }
    }

    public class SkeletonData
    {
        public SkeletonTrackingState TrackingState;
        public JointsCollection Joints = new JointsCollection();
    }

    public class SkeletonFrame
    {
        public SkeletonData[] Skeletons;
    }

    public class SkeletonFrameReadyEventArgs : EventArgs
    {
        public SkeletonFrame SkeletonFrame;
    }

    public class Runtime
    {
        public event EventHandler<SkeletonFrameReadyEventArgs> SkeletonFrameReady;

        /// <summary>
        /// Plays the whole recording at once, so every frame reaches the handlers subscribed now.
        /// </summary>
        public void Initialize(RuntimeOptions options)
        {
            foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("KINECT_FRAMES")))
            {
                SkeletonData skeleton = new SkeletonData();
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i + 3 < words.Length; i += 4)
                {
                    Vector position = new Vector { X = Number(words[i + 1]), Y = Number(words[i + 2]), Z = Number(words[i + 3]) };
                    skeleton.Joints[(JointID)Enum.Parse(typeof(JointID), words[i])] = new Joint { Position = position };
                }
                skeleton.TrackingState = words.Length > 0 ? SkeletonTrackingState.Tracked : SkeletonTrackingState.NotTracked;
                SkeletonFrameReady?.Invoke(this, new SkeletonFrameReadyEventArgs { SkeletonFrame = new SkeletonFrame { Skeletons = new[] { skeleton } } });
            }
        }

        public void Uninitialize()
        {
        }

        private static float Number(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }
    }
}
