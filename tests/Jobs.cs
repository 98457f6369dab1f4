/*
 * Tests feed lines to Scene.Main through a redirected console, one per frame, and check printed
 * lines, which begin with the frame number; two tests drive Scene.Build and Engine.Frame directly.
 */
using System.IO;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

public class Jobs
{
    StringWriter output = new();

    string[] Run(string input)
    {
        System.Console.SetOut(output);
        System.Console.SetIn(new StringReader(input));
        Scene.Main();
        return output.ToString().Split('\n');
    }

    [Fact]
    public void JumpsFromTheFloorOnly()
    {
        Time.deltaTime = 0.01f;
        // With deltaTime half of fixedDeltaTime, a physics step comes every second frame; the
        // second Jump comes while binky is airborne, between leaving at frame 3 and landing at
        // 101, and the test expects nothing from it.
        var lines = Run("\nJump\n\nJump" + new string('\n', 100)).Where(line => line.Contains("binky"));
        Time.deltaTime = 0.02f;
        Assert.Equal(new[] { "1 binky lands", "3 binky plays boink", "3 binky leaves the floor", "101 binky lands" }, lines);
    }

    [Fact]
    public void TiltedPastTheThresholdJumpsStraightUp()
    {
        foreach (var (angle, alongUp) in new[] { (1.5f, false), (1f, true) })
        {
            Scene.Build();
            Engine.scene[0].transform.rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitZ, angle);
            Engine.Frame("Jump");
            Engine.Frame();
            Assert.Equal(alongUp, Engine.scene[0].GetComponent<Rigidbody>().velocity.X != 0);
        }
    }

    [Fact]
    public void HoldingJumpFiveSecondsTogglesTheCamera()
    {
        // The first hold lasts 240 frames, 4.8 seconds at 0.02, and the empty line releases it
        // before five.
        var jump = string.Concat(Enumerable.Repeat("Jump\n", 240));
        var lines = Run(jump + "\n" + jump + jump + jump).Where(line => line.Contains("camera"));
        Assert.Equal(new[] { "492 camera switches off", "743 camera switches on" }, lines);
    }

    [Fact]
    public void TwentyVasesSoundOnceEach()
    {
        Assert.Equal(20, Run(new string('\n', 300)).Count(line => line.Contains("vase plays cl")));
    }

    [Fact]
    public void Fire1SetsTheTrigger()
    {
        Assert.Contains("1 binky triggers wave", Run("Fire1\n"));
    }

    [Fact]
    public void EscapeQuits()
    {
        // Output ends with a newline, so [^2] is the last printed line; the loop stops on frame 2,
        // so Fire1 never runs.
        Assert.Equal("2 game quits", Run("\nEscape\nFire1\n")[^2]);
    }
}
