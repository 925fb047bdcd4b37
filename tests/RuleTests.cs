/*
 * Tests the rules the end-to-end jobs rest on, one piece at a time: the click fires once per held
 * pose, the stretched-out checks measure depth against the shoulder centre, point arithmetic, the
 * move action's pixel steps and jump skipping, the drag action's press and release, and the
 * dispatcher's choice of handler. ScriptedHandler and CountedAction take the place of real
 * handlers and actions, so a test can log or count calls.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Research.Kinect.Nui;
using Sensor.Common;
using Sensor.Gesture;
using Sensor.Gesture.Common;
using Sensor.Gesture.GestureHandler;
using Sensor.Gesture.Transform;
using Sensor.MouseAction;
using Xunit;

namespace Sensor.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Compared against LeftButton results, which also add 1 when the button was pressed since
        /// the previous read.
        /// </summary>
        private const int s_held = 0x8000;

        /// <summary>
        /// Accepts any frame it is asked about and answers HandleMoveEvent from a fixed queue,
        /// logging both kinds of call. One call more than the queued results throws, because
        /// Dequeue on an empty Queue throws InvalidOperationException.
        /// </summary>
        private class ScriptedHandler : IGestureHandler
        {
            private string m_name;
            private List<string> m_log;
            private Queue<bool> m_results;

            public ScriptedHandler(string name, List<string> log, params bool[] results)
            {
                m_name = name;
                m_log = log;
                m_results = new Queue<bool>(results);
            }

            public bool CanHandleEvent(JointsCollection js)
            {
                m_log.Add(m_name + " can");
                return true;
            }

            public bool HandleMoveEvent(JointsCollection js)
            {
                m_log.Add(m_name + " handle");
                return m_results.Dequeue();
            }
        }

        private class CountedAction : INoArgumentAction
        {
            public int Count;

            public void Execute()
            {
                Count++;
            }
        }

        [Fact]
        public void ClickGestureFiresOnceWhileThePoseIsHeld()
        {
            CountedAction action = new CountedAction();
            OneHandStretchedAndFingersPointingDownGesture gesture = new OneHandStretchedAndFingersPointingDownGesture(new Recording(), action, JointID.HandLeft);
            // The hand is 0.1 m below the wrist, which is the pose that clicks.
            JointsCollection js = Recording.Joints("ShoulderCenter 0 0.4 5 HandLeft -0.2 0 0.5 WristLeft -0.2 0.1 0.6");

            Assert.True(gesture.HandleMoveEvent(js));
            Assert.True(gesture.HandleMoveEvent(js));
            // Both calls return true but the action runs only once, so holding the pose keeps the
            // gesture active without clicking again.
            Assert.Equal(1, action.Count);
        }

        [Fact]
        public void StretchedOutMeasuresTheHandInFrontOfTheShoulderCenter()
        {
            // The shoulder centre is at 5 m. The left hand at 2 m is 3 m in front of it: partly
            // stretched out, not fully. The right hand at 1 m, 4 m in front, counts as fully
            // stretched out. The wrist at 2.5 m does not count as even partly stretched out.
            JointsCollection js = Recording.Joints("ShoulderCenter 0 0.4 5 HandLeft 0 0 2 HandRight 0 0 1 WristLeft 0 0 2.5");

            Assert.True(CommonGestureDecisions.StretchedOutPartially(js, JointID.HandLeft));
            Assert.False(CommonGestureDecisions.StretchedOutFully(js, JointID.HandLeft));
            Assert.True(CommonGestureDecisions.StretchedOutFully(js, JointID.HandRight));
            Assert.False(CommonGestureDecisions.StretchedOutPartially(js, JointID.WristLeft));
        }

        [Fact]
        public void MagnitudeIsManhattanAndTheFirstDeltaIsTheWholePoint()
        {
            Assert.Equal(7, new Point(3, -4).Magnitude());
            Assert.Equal(new Point(1, 2), PointUtil.SmoothMovementDelta(new Point(), new Point(1, 2)));
            Assert.Equal(new Point(3, -2), PointUtil.SmoothMovementDelta(new Point(1, 2), new Point(4, 0)));
        }

        [Fact]
        public void MouseMoveActionMovesByTheDeltaInPixelsAndSkipsJumps()
        {
            MouseMoveAction action = new MouseMoveAction(new ScreenTransform(1920, 1080), 40);
            Recording.Cursor before = Recording.Pointer();

            // Trace at 1080 px per metre. From zero, the first delta of 0.2 m is 216 px, so it is
            // skipped. Next comes (0.02, -0.01), giving 22 and -11, magnitude 33, so the pointer
            // moves. Then 0.08 m is 86 px and is skipped, though the previous position still
            // updates. Then 0.01 m gives 11 px and moves.
            action.MoveBy(new Point(0.2, 0));
            action.MoveBy(new Point(0.22, -0.01));
            action.MoveBy(new Point(0.3, -0.01));
            action.MoveBy(new Point(0.31, -0.01));
            action.Finish();
            // Finish reset the previous position to zero, so this delta is 346 + 11 px and is
            // skipped. The totals are 22 + 11 across and -11 down.
            action.MoveBy(new Point(0.32, -0.01));

            Recording.Cursor after = Recording.Pointer();
            Assert.Equal(22 + 11, after.X - before.X);
            Assert.Equal(-11, after.Y - before.Y);
        }

        [Fact]
        public void MouseDragActionPressesOnceAndReleasesOnFinish()
        {
            MouseDragAction action = new MouseDragAction(new ScreenTransform(1920, 1080), MouseButton.Left);
            // Clears the pressed-since-last-read bit before the first move.
            Recording.LeftButton();

            action.MoveBy(new Point(0.2, 0));
            // The first MoveBy presses the button, so it reads as held and freshly pressed.
            Assert.Equal(s_held | 1, Recording.LeftButton());
            action.MoveBy(new Point(0.22, 0));
            // A second MoveBy keeps the button held without pressing it again.
            Assert.Equal(s_held, Recording.LeftButton());
            action.Finish();
            Assert.Equal(0, Recording.LeftButton());
            action.MoveBy(new Point(0.2, 0));
            // After Finish, the next MoveBy presses afresh. The last Finish leaves the button up
            // for later tests.
            Assert.Equal(s_held | 1, Recording.LeftButton());
            action.Finish();
        }

        [Fact]
        public void DispatcherKeepsTheFirstAcceptingHandlerUntilItEnds()
        {
            List<string> log = new List<string>();
            // The empty first line is a frame with nobody tracked, so the dispatcher returns
            // before asking any handler.
            Recording.Use("", "HandRight 0 0 1", "HandRight 0 0 1", "HandRight 0 0 1");
            Runtime runtime = new Runtime();
            new GestureDispatcher(runtime, new ScriptedHandler("first", log, true, false, true), new ScriptedHandler("second", log)).Start();
            runtime.Initialize(RuntimeOptions.UseSkeletalTracking);

            // First takes the first tracked frame and stays active while it returns true. It is
            // dropped on false, and on the last frame it is asked again ahead of second, because
            // handlers are tried in order. Second is never asked.
            Assert.Equal(new[] { "first can", "first handle", "first handle", "first can", "first handle" }, log);
        }
    }
}
