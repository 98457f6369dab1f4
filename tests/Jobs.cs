using System.IO;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

public class Jobs
{
    StringWriter output = new();

    // the example as a user runs it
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
        var lines = Run("\nJump\n\nJump" + new string('\n', 50)).Where(line => line.Contains("binky"));
        Assert.Equal(new[] { "1 binky lands", "2 binky plays boink", "2 binky leaves the floor", "51 binky lands" }, lines);
        Run("\nJump\n");
        Assert.Equal(5, Engine.scene[0].GetComponent<Animator>().floats["speed"], 3);
    }

    [Fact]
    public void TiltedPastTheThresholdJumpsStraightUp()
    {
        foreach (var (angle, alongUp) in new[] { (1.5f, false), (1f, true) })
        {
            Scene.Build();
            Engine.scene[0].transform.rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitZ, angle);
            Engine.Frame();
            Engine.Frame("Jump");
            Assert.Equal(alongUp, Engine.scene[0].GetComponent<Rigidbody>().velocity.X != 0);
        }
    }

    [Fact]
    public void HoldingJumpFiveSecondsTogglesTheCamera()
    {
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
        Assert.Equal("2 game quits", Run("\nEscape\nFire1\n")[^2]);
    }
}
