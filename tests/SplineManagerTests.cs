/*
 * Checks the spline manager wrapper on the example path: a position and rotation given as a
 * percent of the path's length, the camera's smoothed rotation, and the logged error for a text
 * argument. It also counts the coloured GL lines the renderer draws in one frame. Each test clears
 * the world, sets play mode and spawns a fresh manager. Parallel runs are disabled because the
 * tests share static state.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Varwin;
using Varwin.Types.SplineManager_6d11c21a166e4adc94eb6cc21fe6c52c;
using Xunit;

// The stand-in engine is one world, as the engine is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The example's path: (0,0,0) yaw 90 speed 1, (10,0,0) yaw 45 speed 2, (10,0,20) yaw 0 speed 1,
    // (0,0,20) yaw 270 speed 0.5; 40 units long, so its first corner is at 25 percent.
    public class SplineManagerTests
    {
        private readonly SplineManagerWrapper _spline;

        public SplineManagerTests()
        {
            World.Clear();
            ProjectData.IsDesktopEditor = false;
            _spline = Host.SpawnSplineManager();
        }

        [Fact]
        public void PositionLiesThatShareOfTheRouteAlong()
        {
            // 50 percent is 20 units: 10 to (10,0,0), then 10 of the 20-unit second segment. 150
            // percent stays at the end. The int, double and float arguments all work.
            AssertNear(new Vector3(0f, 0f, 0f), _spline.GetPositionOnPath(0));
            AssertNear(new Vector3(10f, 0f, 10f), _spline.GetPositionOnPath(50.0));
            AssertNear(new Vector3(0f, 0f, 20f), _spline.GetPositionOnPath(100f));
            AssertNear(new Vector3(0f, 0f, 20f), _spline.GetPositionOnPath(150));
        }

        [Fact]
        public void RotationIsSlerpedBetweenTheSegmentsPoints()
        {
            // 12.5 percent is 5 units, halfway along the first segment, so yaw 90 and 45 give
            // 67.5.
            AssertNear(new Vector3(0f, 67.5f, 0f), _spline.GetRotationOnPath(12.5));
        }

        [Fact]
        public void CameraRotationIsSmoothedWhereThePathTurns()
        {
            // At 25 percent the position is the first corner, with yaw 45. 20 percent is 0.8 of
            // the first segment, 90 to 45, giving 54; 30 percent is 0.1 of the second, 45 to 0,
            // giving 40.5.
            AssertNear(new Vector3(0f, 45f, 0f), _spline.GetRotationOnPath(25));
            // Halfway between 54 (20 percent) and 40.5 (30 percent).
            AssertNear(new Vector3(0f, 47.25f, 0f), _spline.GetRotationOnPathForCamera(25));
        }

        [Fact]
        public void TextArgumentLogsTheErrorAndGivesZero()
        {
            var log = new StringWriter();
            var console = Console.Out;
            // Console.Out is restored in finally so that later tests write to the real console
            // again.
            Console.SetOut(log);
            try
            {
                // A string is not a number to ValidateAndConvert, so the call gives zero and the
                // error names the method.
                AssertNear(Vector3.zero, _spline.GetPositionOnPath("abc"));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("GetPositionOnPath", log.ToString());
        }

        [Fact]
        public void RendererDrawsThreeLinesASegmentColouredByItsSpeed()
        {
            World.RunFrame();
            // Three segments with three lines each make 9 lines, with no closing segment unless
            // the path loops.
            Assert.Equal(9, GL.Lines.Count);
            // Cyan times the mean of 1 and 2, then of 1 and 0.5, with alpha kept.
            Assert.All(GL.Lines.Take(3), line => Assert.Equal(new Color(0f, 1.5f, 1.5f, 1f), line.Color));
            Assert.All(GL.Lines.Skip(6), line => Assert.Equal(new Color(0f, 0.75f, 0.75f, 1f), line.Color));
        }

        [Fact]
        public void ClosingSegmentOnlyWithLoopAndThreePoints()
        {
            _spline.PathRenderer.Loop = true;
            World.RunFrame();
            // The loop adds a fourth, closing segment: 12 lines.
            Assert.Equal(12, GL.Lines.Count);

            // With two points left there is one segment and no closing one, so a closing segment
            // needs three points.
            _spline.PathContainer.Path.RemoveRange(2, 2);
            World.RunFrame();
            Assert.Equal(3, GL.Lines.Count);
        }

        [Fact]
        public void PlayModeDrawsOnlyWhenVisible()
        {
            // In play mode a hidden path draws nothing, but in the editor it draws anyway.
            _spline.PathRenderer.VisibleInPlayMode = false;
            World.RunFrame();
            Assert.Empty(GL.Lines);

            ProjectData.IsDesktopEditor = true;
            World.RunFrame();
            Assert.Equal(9, GL.Lines.Count);
        }

        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            // Each axis is allowed an error of 0.01.
            Assert.True(Math.Abs(expected.x - actual.x) < 0.01f && Math.Abs(expected.y - actual.y) < 0.01f
                && Math.Abs(expected.z - actual.z) < 0.01f, $"expected {expected}, got {actual}");
        }
    }
}
