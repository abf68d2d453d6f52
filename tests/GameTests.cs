/*
 * Sends console output to a buffer, loads the level, calls IncreaseScore once, feeds keys to
 * Game.Frame and matches the printed lines against regular expressions. Game keeps its state in
 * static fields, so each test's constructor reloads the scene first.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    /// <summary>
    /// This matches a line where mecha1 is back at (0, 3), the score reads 0 and the robot is at x
    /// -6. Each test appends the rest of the robot's y.
    /// </summary>
    const string ResetRun = "\\| Mecha \\(0.0, 3.0\\).*Score: 0 \\| Robot \\(-6.0, 0.";
    StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Game.LoadScene("Level One");
        Game.robot.scoreScript.IncreaseScore();
    }

    string Play(string keys)
    {
        // Each character plays one frame. The result is all the output written since the
        // constructor ran.
        Array.ForEach(keys.ToCharArray(), Game.Frame);
        return output.ToString();
    }

    [Fact]
    public void MenuStartsTheLevel()
    {
        Game.LoadScene("Menu");
        Play("m .");
        Game.LoadScene("Menu");
        Assert.Matches("^Menu\nMenu\nLevel One .*\nMenu\nLevel One ", Play("p."));
    }

    [Fact]
    public void FlapPushesUp()
    {
        Assert.Matches("bouncing\n.*\n.*bouncing\n.*\n.*Robot \\(-6.0, 2.6\\)\n$", Play(" mx"));
    }

    [Fact]
    public void LeavingTheScreenResetsTheRun()
    {
        Game.robot.transform.position.y = 5;
        Assert.Matches(ResetRun + "3\\)\nMenu\n$", Play("xx"));
    }

    [Fact]
    public void HittingAMechaResetsTheRun()
    {
        // Placing mecha1 on the robot makes Frame's check of less than 1 on both axes hit on the
        // first frame.
        Game.robot.mecha1.transform.position = Game.robot.transform.position;
        Assert.Matches("collision\n.*" + ResetRun + "0\\)\nLevel One", Play("xx"));
    }

    [Fact]
    public void AMechaScoresOncePerPass()
    {
        foreach (float x in new[] { -7.9f, -10.9f, -7.9f })
        {
            Game.robot.mecha1.transform.position.x = x;
            Play("xx");
        }
        Assert.Matches("Mecha \\(-8.5, .*Score : 3 [^\n]*\n$", output.ToString());
    }

    [Fact]
    public void TheBackgroundJumpsBack()
    {
        // Index 4 is the ParallaxEffects, as set by the order in Game.LoadScene.
        Game.behaviours[4].transform.position.x = -18.98f;
        Assert.Contains("ParallaxEffects (18.9, 0.0)", Play("x"));
    }
}
