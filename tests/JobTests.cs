/*
 * Runs the example program in-process with scripted commands on standard input and checks the
 * lines it prints. Each command prints one state line, so an index into the result counts
 * commands, shifted by any lines the scripts log. Parallel runs are turned off because
 * Console.SetIn and SetOut change process-wide streams.
 */
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    static string[] Play(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Console.SetOut(output);
        // The entry point takes the args array, passed here as null.
        Assembly.Load("example").EntryPoint.Invoke(null, new object[] { null });
        return output.ToString().Trim().Split('\n');
    }

    [Fact]
    public void LaneUiStart() => Assert.Equal(
        "lanes (1, 0, 0) (0, 1, 0) (0, 0, 1) arrow 44.95 (1, 0, 0) keys A 1.2 W 1 D 1 S 1 Space 1", Play("load Evnovan", "wait 0.125")[1]);

    [Theory]
    [InlineData("W", "44.95 (0, 1, 0)", "0 (0, 1, 0)")]
    [InlineData("D", "0 (0, 0, 1)", "-89.9 (0, 0, 1)")]
    [InlineData("S", "44.95 (1, 1, 1)", "0 (1, 1, 1)")]
    public void Arrow(string key, string halfway, string end)
    {
        // lines[2] answers the heckle command; lines[3] and lines[4] are the states after each
        // 0.125 s wait.
        var lines = Play("load Evnovan", "wait 0.25", "heckle " + key, "wait 0.125", "wait 0.125");
        Assert.Contains("arrow " + halfway, lines[3]);
        Assert.Contains("arrow " + end, lines[4]);
    }

    [Fact]
    public void KeyPulseAndUnknownKey()
    {
        var lines = Play("load Evnovan", "wait 0.25", "pulse Space", "wait 0.125", "wait 0.125", "pulse X");
        Assert.EndsWith("Space 1.2", lines[3]);
        Assert.EndsWith("Space 1", lines[4]);
        // The unknown key ends in a NullReferenceException, which Program prints as its own line
        // before the state line.
        Assert.StartsWith("NullReferenceException", lines[5]);
    }

    [Fact]
    public void FallAndSteer() =>
        Assert.StartsWith("player (-7.87, -1, 0) velocity (-8, -1)", Play("load Obdenex", "axis -1", "wait 1")[2]);

    [Theory]
    [InlineData("rock", true, "(8, -1) camera (0, -1, -10) game over shown")]
    [InlineData("wall", false, "(-8, -1) camera (0, -1, -10) game over hidden")]
    public void GameOverUnlessWall(string tag, bool over, string end)
    {
        var lines = Play("load Obdenex", "axis 1", "wait 0.5", "hit " + tag, "axis -1", "wait 0.5");
        // Contains matches a whole line, the one logged on game over.
        Assert.Equal(over, lines.Contains("Gameover"));
        Assert.EndsWith(end, lines[^1]);
    }

    [Fact]
    public void Camera() => Assert.EndsWith("(0, -0.5, -10) game over hidden", Play("load Obdenex", "wait 0.5")[1]);

    [Fact]
    public void Retry() =>
        Assert.Equal("player (0, 0, 0) velocity (0, -1) camera (0, 0, 0) game over hidden", Play("load Obdenex", "wait 0.5", "hit rock", "retry")[^1]);

    [Fact]
    public void HitLog() => Assert.Contains("Hit", Play("load Obdenex", "bump"));
}
