/*
 * Runs xUnit tests against four built Small Basic programs, 001_part to 004_part, reaching their
 * subroutines and variables through Part. A test typically runs setup routines by name and sets
 * some static fields. It then feeds a key or click through GraphicsWindow's internal Press and
 * Click in place of the window, runs the routine under test and reads the fields back. Routines
 * that loop, such as mainloop, run on a thread of their own and are ended by changing the clock
 * field, while Join timeouts show whether the loop still runs. One test starts 001_part.exe under
 * mono and sends it real input with xdotool.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

public class Snowman001
{
    /// <summary>
    /// xUnit makes a new instance for each test, but the program's static fields carry over from
    /// earlier tests, which is why most tests first run setupvariables.
    /// </summary>
    private readonly Part part = new Part("001_part");

    [Fact]
    public void SetupPutsFifteenBallsAtTheTop()
    {
        part.Run("setupvariables");
        Assert.Equal(15, part.Number("numsnowballs"));
        // Every one of the 15 balls starts at y 0 with an x somewhere from 1 to 760.
        for (int f = 1; f <= 15; f++)
        {
            Assert.Equal(0, part.Element("snowbally", f));
            Assert.InRange(part.Element("snowballx", f), 1, 760);
        }
    }

    [Theory]
    [InlineData(Keys.Z, 360, 359)]
    [InlineData(Keys.Z, 20, 20)]
    [InlineData(Keys.X, 360, 361)]
    [InlineData(Keys.X, 700, 700)]
    public void ZAndXMoveTheSnowmanOnePixelWithin20To700(Keys key, double from, double to)
    {
        part.Run("setupvariables");
        // Set after setupvariables, which would otherwise overwrite the starting x.
        part["snowman1x"] = from;
        // Press stores the key's name, for example "Z", in LastKey just as the window's OnKeyDown
        // would, so no window or real key is needed.
        GraphicsWindow.Press(key);
        part.Run("checkkeypress");
        Assert.Equal(to, part.Number("snowman1x"));
    }

    [Fact]
    public void ABallOnTheSnowmanCountsAHitAndGoesBackUp()
    {
        part.Run("setupvariables");
        part.SetElement("snowballx", 1, 360);
        part.SetElement("snowbally", 1, 540);
        // Ball 1 sits at (360, 540) against the snowman wherever setupvariables left snowman1x;
        // one hit is counted and the ball returns to y 20.
        part.Run("collisiondetection");
        Assert.Equal(1, part.Number("collisions"));
        Assert.Equal(20, part.Element("snowbally", 1));
    }

    [Fact]
    public void ATickLowersTheClockFrom31AndStopsAtZero()
    {
        // setupscreen runs before time; the clock is compared as text, and a number 30 prints as
        // "30" in the invariant culture.
        part.Run("setupvariables", "setupscreen", "time");
        Assert.Equal("30", part["clock"].ToString());
        // From 0 a further tick must not take the clock below zero.
        part["clock"] = 0;
        part.Run("time");
        Assert.Equal(0, part.Number("clock"));
    }

    [Fact]
    public void MEndsTheProgram()
    {
        // Launches the executable through mono from the test output folder; UseShellExecute false
        // starts mono directly rather than through a shell.
        var start = new ProcessStartInfo("mono", "001_part.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false };
        using (Process game = Process.Start(start))
        {
            // M goes to the window under the pointer, the newest, once it shows.
            bool ended = false;
            // At most 20 tries of 500 ms each, so the test gives up after about 10 seconds.
            for (int press = 0; press < 20 && !ended; press++)
            {
                Xdotool("mousemove 400 300 click 1 key m");
                // WaitForExit returns true as soon as the game has ended, which stops the loop.
                ended = game.WaitForExit(500);
            }
            if (!ended)
            {
                // A game that did not end is killed so it doesn't outlive the test, and the
                // assertion below then fails.
                game.Kill();
            }
            Assert.True(ended);
            // Both EndProgram and closing the window exit with code 0 in the stubs.
            Assert.Equal(0, game.ExitCode);
        }
    }

    private static void Xdotool(string arguments)
    {
        // Waiting for xdotool to finish keeps each round of input complete before the game is
        // given its 500 ms.
        using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
        {
            xdotool.WaitForExit();
        }
    }
}

public class Snowman002
{
    private readonly Part part = new Part("002_part");

    [Fact]
    public void TheWallIs151To250PixelsTall()
    {
        // The wall height is random, so setupscreen is repeated 100 times to catch any value
        // outside 151 to 250.
        for (int wall = 0; wall < 100; wall++)
        {
            part.Run("setupscreen");
            Assert.InRange(part.Number("wallheight"), 151, 250);
        }
    }

    [Theory]
    [InlineData(Keys.Z, "snowman1x", 150, 149)]
    [InlineData(Keys.Z, "snowman1x", 10, 10)]
    [InlineData(Keys.X, "snowman1x", 150, 151)]
    [InlineData(Keys.X, "snowman1x", 280, 280)]
    [InlineData(Keys.O, "snowman2x", 550, 549)]
    [InlineData(Keys.O, "snowman2x", 420, 420)]
    [InlineData(Keys.P, "snowman2x", 550, 551)]
    [InlineData(Keys.P, "snowman2x", 700, 700)]
    public void EachPlayerMovesWithinItsOwnBounds(Keys key, string player, double from, double to)
    {
        // Player 1 moves with Z and X between 10 and 280, and player 2 with O and P between 420
        // and 700; one step of each key changes x by 1.
        part.Run("setupvariables");
        part[player] = from;
        GraphicsWindow.Press(key);
        part.Run("checkkeypress");
        Assert.Equal(to, part.Number(player));
    }
}

public class Snowman003
{
    private readonly Part part = new Part("003_part");

    [Fact]
    public void ALeftClickStartsARoundThatLastsWhileTheClockIsAboveZero()
    {
        part.Run("setupvariables", "loadimages", "setupscreen", "startscreen");
        // MouseDown's add replaces any earlier handler, so a handler attached by an earlier test
        // cannot fire here.
        GraphicsWindow.MouseDown += part.Handler("onmousedown");
        // mainloop blocks, so it runs on its own thread; Join with a timeout returns false while
        // the loop still runs.
        var round = new Thread(() => part.Run("mainloop"));
        round.Start();
        // Click only calls the handler for the left button, so the game must stay not live.
        GraphicsWindow.Click(MouseButtons.Right);
        Assert.False(round.Join(500));
        Assert.Equal("no", part["gamelive"].ToString());
        // Click calls onmousedown on this thread before returning, so gamelive can be read at
        // once.
        GraphicsWindow.Click(MouseButtons.Left);
        Assert.Equal("yes", part["gamelive"].ToString());
        Assert.False(round.Join(500));
        // Written from this thread while mainloop reads it on its own; the loop must then finish
        // within 3 seconds.
        part["ourclock"] = 1;
        Assert.True(round.Join(3000));
    }

    [Fact]
    public void TheNextRoundStartsWithAFullClockNoHitsAndFreshBalls()
    {
        part.Run("setupvariables", "loadimages", "setupscreen");
        part["ourclock"] = 0;
        part["collisions"] = 5;
        part.SetElement("snowbally", 1, 300);
        // Wipes shapes and drawings as between rounds before setup runs again over the stale
        // clock, hits and ball 1.
        GraphicsWindow.Clear();
        part.Run("setupvariables", "loadimages", "setupscreen", "showsnowballs");
        Assert.Equal(10, part.Number("ourclock"));
        Assert.Equal(0, part.Number("collisions"));
        for (int f = 1; f <= 10; f++)
        {
            Assert.Equal(0, part.Element("snowbally", f));
        }
    }
}

public class Snowman004
{
    private readonly Part part = new Part("004_part");

    [Fact]
    public void OnlySLeavesTheWaitAndSetsTheClockTo30()
    {
        part.Run("setupvariables", "loadimages", "setupscreen");
        part["ourclock"] = 5;
        // LastKey keeps the last key pressed, even from an earlier test, so Z is pressed first to
        // be sure the loop does not start on an old S.
        GraphicsWindow.Press(Keys.Z);
        var round = new Thread(() => part.Run("mainloop"));
        round.Start();
        Assert.False(round.Join(500));
        Assert.Equal("no", part["gamelive"].ToString());
        GraphicsWindow.Press(Keys.S);
        // Gives the loop time to see S; 29 is allowed in case the clock has already counted down
        // once.
        Thread.Sleep(200);
        Assert.InRange(part.Number("ourclock"), 29, 30);
        part["ourclock"] = 0;
        Assert.True(round.Join(3000));
    }

    [Fact]
    public void TimeCountsOnlyWhileTheGameIsLive()
    {
        part.Run("setupvariables", "loadimages", "setupscreen", "time");
        Assert.Equal(30, part.Number("ourclock"));
        // The first call to time left the clock at 30 while the game was not live; once gamelive
        // is "yes", time takes it to 29.
        part["gamelive"] = "yes";
        part.Run("time");
        Assert.Equal(29, part.Number("ourclock"));
    }

    [Fact]
    public void EndgameClearsTheWindowAndTheNextRoundStartsFresh()
    {
        part.Run("setupvariables", "loadimages", "setupscreen");
        part["gamelive"] = "yes";
        part["ourclock"] = 0;
        part["collisions"] = 3;
        part.Run("endgame");
        Assert.Equal("no", part["gamelive"].ToString());
        // The shapes went with the window's Clear.
        Assert.Throws<TargetInvocationException>(() => part.Run("showsnowballs"));
        // A full setup again restores the shapes, the clock and the hit count.
        part.Run("setupvariables", "loadimages", "setupscreen", "showsnowballs");
        Assert.Equal(30, part.Number("ourclock"));
        Assert.Equal(0, part.Number("collisions"));
    }
}
