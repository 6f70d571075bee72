/*
 * Runs the same ball rules against 001, 003 and 004, each through the routine that moves or tests
 * its balls. Setup prepares the variables, and the images where a program has them.
 */
using Xunit;

/// <summary>The ball rules of 001, 003 and 004, each program's own code.</summary>
public class Rules
{
    [Theory]
    [InlineData("001_part", "showsnowballs")]
    [InlineData("003_part", "collisiondetection")]
    [InlineData("004_part", "collisiondetection")]
    public void BallsWrapSidewaysAndFallBackToTheTop(string name, string move)
    {
        Part part = Setup(name);
        part.SetElement("snowballdir", 1, 0);
        part.SetElement("snowbally", 1, 100);
        // x 761 is one past the right edge and should wrap to 20; x 19 is one short of the left
        // edge and should wrap to 760.
        part.SetElement("snowballx", 1, 761);
        part.Run(move);
        Assert.Equal(20, part.Element("snowballx", 1));
        part.SetElement("snowballx", 1, 19);
        part.Run(move);
        Assert.Equal(760, part.Element("snowballx", 1));
        // y 551 is past the bottom at 550, so the ball restarts at y 0 with a random x from 1 to
        // 780.
        part.SetElement("snowbally", 1, 551);
        part.Run(move);
        Assert.Equal(0, part.Element("snowbally", 1));
        Assert.InRange(part.Element("snowballx", 1), 1, 780);
    }

    [Theory]
    [InlineData("001_part", 30, 530)]
    [InlineData("003_part", 20, 470)]
    [InlineData("004_part", 20, 470)]
    public void TheSnowmanCatchesOnlyBallsWithinItsReachAndBelowItsTop(string name, double reach, double top)
    {
        Part part = Setup(name);
        part["snowman1x"] = 360;
        // With reach 30 and top 530: (330, 531) and (390, 531) sit exactly at the reach and miss,
        // and (360, 530) is not below the top and misses. (331, 531) and (389, 531) are hits,
        // giving 2.
        double[,] balls = { { 360 - reach, top + 1 }, { 360 + reach, top + 1 }, { 360, top }, { 361 - reach, top + 1 }, { 359 + reach, top + 1 } };
        for (int f = 1; f <= 5; f++)
        {
            part.SetElement("snowballx", f, balls[f - 1, 0]);
            part.SetElement("snowbally", f, balls[f - 1, 1]);
        }
        part.Run("collisiondetection");
        Assert.Equal(2, part.Number("collisions"));
    }

    private static Part Setup(string name)
    {
        var part = new Part(name);
        part.Run("setupvariables");
        // 001 has no loadimages routine, while 003 and 004 need their images loaded before their
        // routines run.
        if (name != "001_part")
        {
            part.Run("loadimages");
        }
        return part;
    }
}
