using Example;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Xunit;

namespace Tests
{
    // Scene 178 as the example loads it: the start panel 35 leads to the intro panel 33, whose
    // index 1 opens the menu 37; the menu's indexes 1-4 open the task panels 39, 50, 52 and 54.
    public class SceneLogicTests
    {
        /// <summary>
        /// The indicator's colour at the start, and again after the air conditioner stops.
        /// </summary>
        private static readonly Color Red = new Color(0.96f, 0f, 0f, 1f);

        private readonly WrappersCollection _scene;

        public SceneLogicTests()
        {
            World.Clear();
            _scene = Host.LoadScene178();
        }

        [Fact]
        public void StartUpResetsTheScene()
        {
            // Only the start panel 35 is open at the start; every other panel is closed.
            foreach (var id in new[] { 33, 37, 39, 41, 43, 45, 50, 52, 54 }) Assert.False(Panel(id).IsOpen);
            Assert.True(Panel(35).IsOpen);
            Assert.False(((PlayableObject)_scene.Get(55)).IsPlaying);
            Assert.False(((PlayableObject)_scene.Get(98)).IsPlaying);
            Assert.True(Indicator.IsOn());
            Assert.Equal(Red, Indicator.Color);
        }

        [Fact]
        public void StartPanelLeadsToTheIntroPanelAndLocksThePlayer()
        {
            // Clicking the menu before it has been opened leaves it closed.
            Press((37, 1));
            Assert.False(Panel(37).IsOpen);

            Press((35, 0));
            Assert.True(Panel(33).IsOpen);
            Assert.False(Panel(35).IsOpen);
            // Once the start panel closes, it also shows no buttons.
            Assert.Empty(Panel(35).Buttons);
            AssertPlayer(Player.AllowedStates.Prohibited);
        }

        [Fact]
        public void IntroPanelsIndexOneOpensTheMenu()
        {
            // Index 0 of the intro panel keeps it open and does not reach the menu; only index 1
            // does.
            Press((35, 0), (33, 0));
            Assert.True(Panel(33).IsOpen);
            Assert.False(Panel(37).IsOpen);

            Press((33, 1));
            Assert.True(Panel(37).IsOpen);
            Assert.False(Panel(33).IsOpen);
        }

        [Theory]
        [InlineData(1, 39)]
        [InlineData(2, 50)]
        [InlineData(3, 52)]
        [InlineData(4, 54)]
        public void MenuIndexOpensItsTaskPanel(int index, int taskPanel)
        {
            Press((35, 0), (33, 1), (37, index));
            Assert.True(Panel(taskPanel).IsOpen);
            Assert.False(Panel(37).IsOpen);
            AssertPlayer(Player.AllowedStates.Prohibited);
        }

        [Fact]
        public void AllThreeSwitchesOnCountTheLightTask()
        {
            // Task panel 39's indexes 1, 2 and 3 lead to panels 41, 43 and 45, whose index 1 turns
            // on one switch each. The first switch, 46, brings back the start panel and frees the
            // player.
            Press((35, 0), (33, 1), (37, 1), (39, 1), (41, 1));
            Assert.True(((Switch)_scene.Get(46)).IsOn());
            Assert.True(Panel(35).IsOpen);
            AssertPlayer(Player.AllowedStates.Allowed);
            Press((35, 0), (33, 1), (37, 1), (39, 2), (43, 1));
            // One second of world time passes before each read of the count. After two switches
            // the count is still 0.
            World.Run(1f);
            Assert.Equal("Выполнено 0 из 4", Label);

            Press((35, 0), (33, 1), (37, 1), (39, 3), (45, 1));
            World.Run(1f);
            Assert.Equal("Выполнено 1 из 4", Label);
            // Panel 103 has six buttons, and the count text is the sixth.
            Assert.Equal(6, Panel(103).Buttons.Count);
        }

        [Fact]
        public void AirConditionerPlaysTurnsGreenAndCountsOnce()
        {
            var sound = (PlayableObject)_scene.Get(55);
            Press((35, 0), (33, 1), (37, 2), (50, 1));
            Assert.True(sound.IsPlaying);
            Assert.Equal(new Color(0.34f, 0.96f, 0f, 1f), Indicator.Color);
            World.Run(1f);
            Assert.Equal("Выполнено 1 из 4", Label);

            // Index 2 stops sound 55 and turns the indicator back to red. Starting it again leaves
            // the count at 1, so the task counts once.
            Press((35, 0), (33, 1), (37, 2), (50, 2));
            Assert.False(sound.IsPlaying);
            Assert.Equal(Red, Indicator.Color);
            Press((35, 0), (33, 1), (37, 2), (50, 1));
            World.Run(1f);
            Assert.Equal("Выполнено 1 из 4", Label);
        }

        [Fact]
        public void RobotTaskCountsAndTheRobotEndsAtWaypoint97()
        {
            Press((35, 0), (33, 1), (37, 3), (52, 1));
            // The robot task counts within a single frame. The robot 60 then needs up to 40
            // seconds to reach waypoint 97's position.
            World.RunFrame();
            Assert.Equal("Выполнено 1 из 4", Label);

            World.Run(40f);
            var robot = ((Wrapper)_scene.Get(60)).GetBehaviour<MotionBehaviour>().transform.position;
            Assert.Equal(((Wrapper)_scene.Get(97)).GetBehaviour<Transform>().position, robot);
        }

        [Fact]
        public void Panel54PlaysAfterThirtySecondsAndIndexTwoStops()
        {
            var animation = (PlayableObject)_scene.Get(98);
            Press((35, 0), (33, 1), (37, 4), (54, 1));
            // 29.9 seconds is just short of the 30-second delay, and the extra 0.2 seconds passes
            // it.
            World.Run(29.9f);
            Assert.False(animation.IsPlaying);
            World.Run(0.2f);
            Assert.True(animation.IsPlaying);

            Press((35, 0), (33, 1), (37, 4), (54, 2));
            Assert.False(animation.IsPlaying);
        }

        [Fact]
        public void OneTaskCounts15SecondsAfterTheStart()
        {
            // With no clicks at all, one task counts between 14.9 and 15.1 seconds.
            World.Run(14.9f);
            Assert.Equal("Выполнено 0 из 4", Label);
            World.Run(0.2f);
            Assert.Equal("Выполнено 1 из 4", Label);
        }

        [Fact]
        public void FourCountsLoadTheNextScene15SecondsLater()
        {
            // The switch, air conditioner and robot tasks count three, and the automatic count at
            // 15 seconds makes four. The next scene is loaded 15 seconds after that, near 30
            // seconds. At 29.6 seconds nothing has loaded yet, and by 31.6 seconds the scene id is
            // set.
            Press((35, 0), (33, 1), (37, 1), (39, 1), (41, 1));
            Press((35, 0), (33, 1), (37, 1), (39, 2), (43, 1));
            Press((35, 0), (33, 1), (37, 1), (39, 3), (45, 1));
            Press((35, 0), (33, 1), (37, 2), (50, 1));
            Press((35, 0), (33, 1), (37, 3), (52, 1));
            World.Run(15.1f);
            Assert.Equal("Выполнено 4 из 4", Label);

            World.Run(14.5f);
            Assert.Null(Scene.LoadedSceneId);
            World.Run(2f);
            Assert.Equal("d57c7585-55c4-4f2f-ada9-1f15260f16b8", Scene.LoadedSceneId);

            // Leaving the scene ends its logic: the robot, still on its way, moves no further.
            var robot = ((Wrapper)_scene.Get(60)).GetBehaviour<MotionBehaviour>().transform;
            // Scene.Load calls StopAllCoroutines on the running logic, so five more seconds leave
            // the robot where it was.
            var stopped = robot.position;
            World.Run(5f);
            Assert.Equal(stopped, robot.position);
        }

        /// <summary>
        /// Casts the dynamic result of Get. An unknown id throws KeyNotFoundException.
        /// </summary>
        private Panel Panel(int id) => (Panel)_scene.Get(id);

        private Switch Indicator => (Switch)_scene.Get(59);

        private string Label => Panel(103).Buttons[5];

        /// <summary>
        /// Clicks each (panel, index) pair in the order given.
        /// </summary>
        private void Press(params (int panel, int index)[] presses)
        {
            foreach (var (panel, index) in presses) Panel(panel).Click(index);
        }

        private void AssertPlayer(Player.AllowedStates state)
        {
            // Checks both WASD movement and mouse look against the same state.
            var player = (Player)_scene.Get(2);
            Assert.Equal(state, player.IsWasdMovementAllowed);
            Assert.Equal(state, player.IsMouseLookEnabled);
        }
    }
}
