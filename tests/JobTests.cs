using System;
using System.IO;
using System.Linq;
using Xunit;

// A test a job, through the start's scenes and frames; one class, as the engine's state is static.
public class JobTests
{
    // Frames are given as "word" or "word*n" (n frames), separated by commas.
    static string Play(string frames)
    {
        var lines = frames.Split(',').SelectMany(f => f.Split('*') is [var keys, var n] ? Enumerable.Repeat(keys, int.Parse(n)) : new[] { f });
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n').Last(l => l.StartsWith("["));
    }

    [Theory]
    [InlineData("click,,right*2,left", "x=0.04 y=0.00", "flipX=True isMoving=True")] // walk
    [InlineData("click,,space", "vy=0.10")] // jump on the ground
    [InlineData("click,,left*4,up space", "vy=0.00")] // none on the ladder
    [InlineData("click,,left*4,up*11,space", "y=0.22 vy=0.00")] // none in the air
    [InlineData("click,,escape,right", "x=0.00")] // quit ends the run
    [InlineData("click,,left*4,up*2", "y=0.04 vy=0.00 gravity=0", "canClimb=True")] // climb
    [InlineData("click,,up", "gravity=1", "canClimb=False")] // no climbing off the ladder
    [InlineData("click,,left*4,up,", "y=0.02 vy=0.00 gravity=1", "canClimb=False")] // gravity back off it
    [InlineData("click,,space,", "| HEALTH :4 |")] // health
    [InlineData("click,,right*13,", "| SCORE:200 |")] // each chest scores once
    [InlineData("click,,right*5,left*18,", "[level 1] x=0.00", "| SCORE:0 |")] // death
    [InlineData("click,,right*24,", "[level 2] no player | SCORE:200 |")] // portal
    [InlineData("click,", "[level 1]")] // start button
    [InlineData("volume 0.1", "MusicVol -20 dB")] // music volume
    [InlineData("click,,right*24,", "music on")] // music carries over
    public void Job(string frames, params string[] shown)
    {
        var screen = Play(frames);
        foreach (var part in shown)
        {
            Assert.Contains(part, screen);
        }
    }
}
