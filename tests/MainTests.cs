/*
 * Runs the whole pipeline from start to end. Each test writes frames with Recording.Use and then
 * builds Main with a Recording as its status sink. Initialize plays every frame inside the
 * constructor, so all gestures have run before Finish is called. The assertions compare the
 * pointer and the left button before and after each run.
 */
using System.Linq;
using Xunit;

namespace Sensor.Tests
{
    /// <summary>
    /// The jobs, through Main as MainWindow joins it.
    /// </summary>
    public class MainTests
    {
        /// <summary>
        /// Every frame puts the shoulder centre at 5 m depth. The stretched-out checks compare
        /// hands against this depth, so a hand at 0.5 m is well in front of it.
        /// </summary>
        private const string s_shoulder = "ShoulderCenter 0 0.4 5 ";

        private static Recording Run(params string[] frames)
        {
            Recording.Use(frames);
            Recording status = new Recording();
            new Main(status).Finish();
            return status;
        }

        [Fact]
        public void RightHandMovesThePointerByTheHandsMovement()
        {
            Recording.Cursor before = Recording.Pointer();
            // Between frames the hand moves 0.02 m across and 0.01 m up. Multiplied by 1080 px per
            // metre, these round to 22 and 11 px. The two steps give 44 px across and, with Y
            // negated, -22.
            Recording status = Run(s_shoulder + "HandRight 0.2 0.1 0.5", s_shoulder + "HandRight 0.22 0.11 0.5", s_shoulder + "HandRight 0.24 0.12 0.5");
            Recording.Cursor after = Recording.Pointer();

            Assert.Equal(44, after.X - before.X);
            Assert.Equal(-22, after.Y - before.Y);
            Assert.Equal("1:MouseMoveGesture. Moving.", status.Lines.Last());
        }

        [Fact]
        public void LeftHandAboveTheWristDragsUntilEasedBack()
        {
            // Reading the button first clears its pressed-since-last-read bit, so the later value
            // reflects only this run.
            Recording.LeftButton();
            Recording.Cursor before = Recording.Pointer();
            // At first the hand is 0.1 m above the wrist, so the drag gesture takes the frame. In
            // the third frame both joints move back past 2.5 m, the hand is no longer stretched
            // out, and the drag ends.
            Recording status = Run(
                s_shoulder + "HandLeft -0.2 0.2 0.5 WristLeft -0.2 0.1 0.6",
                s_shoulder + "HandLeft -0.22 0.19 0.5 WristLeft -0.22 0.09 0.6",
                s_shoulder + "HandLeft -0.22 0.19 2.5 WristLeft -0.22 0.09 2.6");
            Recording.Cursor after = Recording.Pointer();

            Assert.Equal(-22, after.X - before.X);
            Assert.Equal(11, after.Y - before.Y);
            // A value of 1 means the button was pressed during the run and is up now, so the drag
            // pressed it and then released it.
            Assert.Equal(1, Recording.LeftButton());
            Assert.Equal("1:MouseMoveGesture. Hand not stretched out at least partially.", status.Lines.Last());
        }

        [Fact]
        public void LeftHandAtOrBelowTheWristClicks()
        {
            Recording.LeftButton();
            // The hand is 0.1 m below the wrist, so the click gesture takes this single frame.
            Recording status = Run(s_shoulder + "HandLeft -0.2 0 0.5 WristLeft -0.2 0.1 0.6");

            Assert.Equal(1, Recording.LeftButton());
            Assert.Equal("1:OneHandDownGesture. Handling.", status.Lines.Last());
        }

        [Fact]
        public void LostHandEndsItsGesture()
        {
            Recording.LeftButton();
            // The second frame leaves out HandLeft, so its joint reads as (0, 0, 0) and the drag
            // gives up.
            Recording status = Run(s_shoulder + "HandLeft -0.2 0.2 0.5 WristLeft -0.2 0.1 0.6", s_shoulder + "WristLeft -0.2 0.1 0.6");

            Assert.Equal(1, Recording.LeftButton());
            Assert.Equal("1:MouseMoveGesture. New position is zero. Can't handle.", status.Lines.Last());
        }
    }
}
