/*
 * Drives Scene through whole frames and checks what the scripts do to the sliders, labels, aim
 * line, launch and camera. Each test builds a fresh Scene, whose constructor clears the static
 * Input set. Run then advances frames and can press Space first. Parallel runs are disabled
 * because Input.held and the scripts' static slider values are shared by every test in the
 * assembly.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    /// <summary>
    /// Space is never removed once it is added, so later calls keep it held even with space false.
    /// The same scene is returned so calls can nest.
    /// </summary>
    static Scene Run(Scene scene, int frames, bool space = false)
    {
        if (space)
        {
            Input.held.Add(KeyCode.Space);
        }
        for (int i = 0; i < frames; i++)
        {
            scene.Frame();
        }
        return scene;
    }

    [Fact]
    public void SlidersSetTheRangesAndPinTheTarget()
    {
        var scene = Run(new Scene(0, 0, 0), 2);
        // A slider at 0 gives the low ends shown here. A slider at 1 adds 200, 100 and 100, so 0.5
        // gives the 115, 65 and 60 used below.
        Assert.Equal((15f, 15f, 10f), (DistanceSlider.value, HeightSlider.value, SpeedSlider.value));
        Assert.Equal(new Vector3(15, 15, 0), scene.monkey.transform.position);
        scene.distance.value = scene.height.value = scene.speed.value = 1;
        Run(scene, 2);
        Assert.Equal((215f, 115f, 110f), (DistanceSlider.value, HeightSlider.value, SpeedSlider.value));
        Assert.Equal(new Vector3(215, 115, 0), scene.monkey.transform.position);
    }

    [Fact]
    public void LabelsShowSetValuesThenLiveValues()
    {
        var scene = Run(new Scene(0.5f, 0.5f, 0.5f), 2);
        Assert.Equal(new[] { "거리 : 115", "높이 : 65", "속도 : 60" }, new[] { scene.distanceText.text, scene.heightText.text, scene.speedText.text });
        Run(scene, 20, true);
        var ball = scene.ball.transform.position;
        var monkey = scene.monkey.transform.position;
        var speed = scene.ball.velocity.magnitude;
        scene.Frame();
        // The next Frame builds the labels in Update, before its physics step. That is why
        // positions and speed are read just before calling it.
        Assert.Equal($"거리 : {Math.Round(115 - ball.x, 2)}", scene.distanceText.text);
        Assert.Equal($"높이 : {Math.Round(monkey.y, 1)}", scene.heightText.text);
        Assert.Equal($"속도 : {Math.Round(speed, 1)}", scene.speedText.text);
    }

    [Fact]
    public void AimLineRunsFromBallToTargetAndFreezesAtLaunch()
    {
        var scene = Run(new Scene(0.5f, 0.5f, 0.5f), 2);
        // Before launch the line runs from the origin, where the ball sits, to the target.
        var line = (new Vector3(), scene.monkey.transform.position);
        Assert.Equal(line, (scene.lazer.GetPosition(0), scene.lazer.GetPosition(1)));
        Run(scene, 20, true);
        Assert.NotEqual(line, (scene.ball.transform.position, scene.monkey.transform.position));
        // The ball and target have moved, yet the line still holds its pre-launch ends.
        Assert.Equal(line, (scene.lazer.GetPosition(0), scene.lazer.GetPosition(1)));
    }

    [Fact]
    public void SpaceFiresTheBallOnceAndReleasesTheTarget()
    {
        var scene = Run(Run(new Scene(0.5f, 0.5f, 0.5f), 2), 1, true);
        // The aim points at (115, 65). The firing frame already subtracted one gravity step, 9.81
        // × 0.02 = 0.1962, from vy.
        double angle = Math.Atan(65.0 / 115), fall = 9.81 * Scene.step;
        Assert.Equal(60 * Math.Cos(angle), scene.ball.velocity.x, 4);
        Assert.Equal(60 * Math.Sin(angle) - fall, scene.ball.velocity.y, 4);
        Assert.Equal(-fall, scene.monkey.velocity.y, 4);
        scene.distance.value = 0;
        // Ten more frames leave vx unchanged and take 11 steps from vy in all. The target's x
        // stays 115 although the distance slider is now 0.
        Run(scene, 10);
        Assert.Equal(60 * Math.Cos(angle), scene.ball.velocity.x, 4);
        Assert.Equal(60 * Math.Sin(angle) - 11 * fall, scene.ball.velocity.y, 3);
        Assert.Equal(115f, scene.monkey.transform.position.x);
    }

    [Fact]
    public void BallHeadsStraightAtTheFallingTarget()
    {
        var scene = Run(new Scene(0.5f, 0.5f, 0.5f), 2);
        Input.held.Add(KeyCode.Space);
        // Both bodies fall under the same gravity, so the bearing from ball to target keeps the
        // first angle. The loop stops once the target is within 5 units horizontally.
        for (var gap = scene.monkey.transform.position; gap.x > 5; gap = scene.monkey.transform.position - scene.ball.transform.position)
        {
            Assert.Equal(Math.Atan2(65, 115), Math.Atan2(gap.y, gap.x), 0.001);
            scene.Frame();
        }
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    public void CameraFramesBallAndTarget(float d, float h)
    {
        var scene = Run(new Scene(d, h, 0.5f), 2);
        var target = scene.monkey.transform.position;
        // The camera sits midway between the origin and the target, at z -3. Its size is half
        // their distance but never below 20.
        Assert.Equal(new Vector3(target.x / 2, target.y / 2, -3), scene.cam.transform.position);
        Assert.Equal(Math.Max(target.magnitude / 2, 20), scene.cam.orthographicSize);
    }
}
