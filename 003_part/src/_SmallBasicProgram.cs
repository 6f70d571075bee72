/// <summary>
/// Runs a repeating snowball-dodging round in the Small Basic graphics window. Each pass of _Main
/// resets the shared static fields, loads images, draws the title screen, starts music and waits
/// for a mouse click before playing. mainloop then repeatedly reads the keyboard to move the
/// snowman, moves the falling snowballs and counts hits, while the timer callback time() counts
/// ourclock down and redraws the score boxes. When the clock reaches zero, mainloop returns and
/// _Main starts a fresh round. All methods share state through the static fields, including the
/// loop counter f.
/// </summary>
internal sealed class _SmallBasicProgram {
    /// <summary>
    /// Holds the string "no" until onmousedown sets it to "yes"; mainloop waits on this value
    /// before the countdown starts.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive gamelive;
    /// <summary>
    /// Seconds left in the round, set to 10 and lowered only by time(); mainloop's play loop runs
    /// while it is above 0.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ourclock;
    /// <summary>
    /// Folder prefix joined to every image and sound file name, so it must be set before loadimages
    /// and startmusic run.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive progdir;
    /// <summary>
    /// Left edge of the snowman image, kept between about 20 and 700 by checkkeypress and used as
    /// the centre of the hit window in collisiondetection.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive snowman1x;
    private static Microsoft.SmallBasic.Library.Primitive snowman1y;
    private static Microsoft.SmallBasic.Library.Primitive numsnowballs;
    /// <summary>
    /// Shared loop index for the loops over snowballs in several methods; each loop resets it to 1
    /// before use.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive f;
    /// <summary>
    /// Per-snowball arrays indexed 1 to numsnowballs: horizontal position, vertical position,
    /// horizontal drift per pass and fall per pass.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive snowballx;
    private static Microsoft.SmallBasic.Library.Primitive snowbally;
    private static Microsoft.SmallBasic.Library.Primitive dir;
    private static Microsoft.SmallBasic.Library.Primitive snowballdir;
    private static Microsoft.SmallBasic.Library.Primitive speed;
    private static Microsoft.SmallBasic.Library.Primitive snowballspeed;
    /// <summary>
    /// Number of times a snowball reached the snowman in the current round, shown as "Hits".
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive collisions;
    /// <summary>
    /// Snowball shape names, indexed like snowballx, which Shapes.Move uses to place each snowball.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive snowman1;
    private static Microsoft.SmallBasic.Library.Primitive santa1;
    private static Microsoft.SmallBasic.Library.Primitive image;
    private static Microsoft.SmallBasic.Library.Primitive snowball;
    /// <summary>
    /// Last key the window saw; it stays set after release, so movement continues until another key
    /// is pressed.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive key;
    internal static void _Main() {
        // The outer loop never exits; each finished round clears the window and rebuilds all
        // state. The order matters: setupvariables sets progdir and numsnowballs before loadimages
        // uses them, and loadimages creates santa1 before setupscreen draws it.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        while (true) {
            Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
            setupvariables();
            loadimages();
            setupscreen();
            startmusic();
            startscreen();
            // The click handler is attached only after the start screen is drawn, and each round
            // attaches it again.
            Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += new Microsoft.SmallBasic.Library.SmallBasicCallback(onmousedown);
            mainloop();
        }
    }
    internal static void onmousedown() {
        // Ends the waiting loop at the top of mainloop.
        gamelive = (Microsoft.SmallBasic.Library.Primitive)"yes";
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        // Paints white over the area at 180,370 where startscreen wrote the "press mouse button"
        // prompt, which removes it once play begins.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)180d, (Microsoft.SmallBasic.Library.Primitive)370d, (Microsoft.SmallBasic.Library.Primitive)450d, (Microsoft.SmallBasic.Library.Primitive)200d);
    }
    internal static void mainloop() {
        while (true) {
            // Busy-waits while gamelive is "no". It keeps ourclock at 10, so the timer cannot
            // start counting until the click arrives.
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(gamelive == (Microsoft.SmallBasic.Library.Primitive)"no")) {
                break;
            }
            ourclock = (Microsoft.SmallBasic.Library.Primitive)10d;
        }
        // Play loop: one pass moves the snowman at most 0.5 px and every snowball one step. Speed
        // therefore depends on how fast the loop runs, not on the timer.
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((ourclock > (Microsoft.SmallBasic.Library.Primitive)0d))) {
                break;
            }
            // Subscribes time() to the timer. ourclock falls only inside time(), so this loop ends
            // once time() has brought it to 0.
            Microsoft.SmallBasic.Library.Timer.Tick += new Microsoft.SmallBasic.Library.SmallBasicCallback(time);
            checkkeypress();
            showsnowballs();
            showsnowman();
            // showsnowballs places the shapes at their current positions. collisiondetection then
            // checks hits, wraps and advances each snowball, and moves it again.
            collisiondetection();
        }
    }
    internal static void setupvariables() {
        progdir = (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\lorveza\\Documents\\Small Basic\\Snowman\\";
        // A 1000 ms interval makes each tick of time() one second of the "Time" display.
        Microsoft.SmallBasic.Library.Timer.Interval = (Microsoft.SmallBasic.Library.Primitive)1000d;
        ourclock = (Microsoft.SmallBasic.Library.Primitive)10d;
        snowman1x = (Microsoft.SmallBasic.Library.Primitive)340d;
        snowman1y = (Microsoft.SmallBasic.Library.Primitive)440d;
        // numsnowballs bounds every per-snowball loop. Changing it changes how many shapes
        // loadimages creates and how many array entries are set up.
        numsnowballs = (Microsoft.SmallBasic.Library.Primitive)10d;
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            // GetRandomNumber(760) gives a whole number from 1 to 760, so every snowball starts at
            // the top (y 0) at a random x. SetArrayValue returns the updated array, which is why
            // the result is assigned back.
            snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)760d), snowballx, f);
            snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0d, snowbally, f);
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            dir = Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)20d);
            // Drift is -1 plus a random number from 1 to 20 divided by 2. For example, 1 gives
            // -0.5 (a slight leftward drift), 2 gives 0 and 20 gives 9. Most snowballs therefore
            // drift right.
            snowballdir = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(-(Microsoft.SmallBasic.Library.Primitive)1d + dir / (Microsoft.SmallBasic.Library.Primitive)2d, snowballdir, f);
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            speed = Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)20d);
            // Fall speed is 0.1 plus a random number from 1 to 20 over 100, giving 0.11 to 0.3 px
            // per pass. For example, 5 gives 0.15.
            snowballspeed = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.1 + speed / (Microsoft.SmallBasic.Library.Primitive)100d, snowballspeed, f);
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        // Resetting to "no" here makes each new round wait for a fresh click in mainloop.
        gamelive = (Microsoft.SmallBasic.Library.Primitive)"no";
        collisions = (Microsoft.SmallBasic.Library.Primitive)0d;
    }
    internal static void loadimages() {
        // Loads the snowman and the Santa picture once per round from the folder in progdir.
        snowman1 = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"snowmanleft3.png");
        santa1 = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"santa.jpg");
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            // Loads the snowball picture and creates a separate shape from it for each index, so
            // each snowball can be moved independently.
            image = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"snowball2.jpg");
            snowball = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddImage(image), snowball, f);
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
    }
    internal static void setupscreen() {
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)800d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)600d;
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Arial";
        // Sets bold text for later window text; startscreen and time() then change the font size
        // as they draw.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Microsoft.SmallBasic.Library.Primitive)"True";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48d;
        // Santa is drawn onto the window background at 290,20 rather than as a shape, so
        // GraphicsWindow.Clear in _Main removes it before the next round.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(santa1, (Microsoft.SmallBasic.Library.Primitive)290d, (Microsoft.SmallBasic.Library.Primitive)20d);
    }
    internal static void startmusic() {
        // Plays the music file from progdir once per round.
        Microsoft.SmallBasic.Library.Sound.Play(progdir + (Microsoft.SmallBasic.Library.Primitive)"Jingle Bells 3.mp3");
    }
    internal static void showsnowman() {
        // Draws the snowman at its current position, resized to 110 by 135. It is painted onto the
        // background on every pass rather than moved as a shape.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawResizedImage(snowman1, snowman1x, snowman1y, (Microsoft.SmallBasic.Library.Primitive)110d, (Microsoft.SmallBasic.Library.Primitive)135d);
    }
    internal static void checkkeypress() {
        key = Microsoft.SmallBasic.Library.GraphicsWindow.LastKey;
        // Z moves left only while x is above 20, and M moves right only while x is below 700. With
        // a 0.5 step, x can go just past a bound: 20.4 becomes 19.9 and then stops.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(key == (Microsoft.SmallBasic.Library.Primitive)"Z", (snowman1x > (Microsoft.SmallBasic.Library.Primitive)20d)))) {
            snowman1x -= (Microsoft.SmallBasic.Library.Primitive)0.5;
        }
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(key == (Microsoft.SmallBasic.Library.Primitive)"M", (snowman1x < (Microsoft.SmallBasic.Library.Primitive)700d)))) {
            snowman1x += (Microsoft.SmallBasic.Library.Primitive)0.5;
        }
    }
    internal static void time() {
        // Once ourclock reaches 0, further ticks do nothing, and the last drawn time and hits
        // remain on screen.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((ourclock > (Microsoft.SmallBasic.Library.Primitive)0d))) {
            Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48d;
            ourclock -= (Microsoft.SmallBasic.Library.Primitive)1d;
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
            // White boxes at 50,50 and 585,50 (200 by 100) erase the previous text before the new
            // values are drawn. Without them, each redraw would overlap the last.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)100d);
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)585d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)100d);
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
            // The time value is drawn after the decrement, so the first tick after the click shows
            // 9.
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)"Time: " + ourclock);
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)585d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
        }
    }
    internal static void showsnowballs() {
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            // Places each snowball shape at its stored position. No position changes here;
            // collisiondetection does the moving.
            Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowball, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f));
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
    }
    internal static void collisiondetection() {
        f = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
                break;
            }
            // A hit needs the snowball's x strictly within 20 px of snowman1x (the snowman's left
            // edge) and its y below 470. For example, with the snowman at 340, x 325 and y 471
            // counts, but x 360 does not.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.op_And((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) > snowman1x - (Microsoft.SmallBasic.Library.Primitive)20d), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) < snowman1x + (Microsoft.SmallBasic.Library.Primitive)20d)), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) > (Microsoft.SmallBasic.Library.Primitive)470d)))) {
                collisions += (Microsoft.SmallBasic.Library.Primitive)1d;
                // Sending the ball back up to y 20 stops the same snowball from scoring again on
                // the next pass.
                snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)20d, snowbally, f);
            }
            // Past the right edge (760), the snowball wraps to x 20. Because 20 is not less than
            // 20, the next check falls to the else branch and adds the drift in the same pass.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) > (Microsoft.SmallBasic.Library.Primitive)760d))) {
                snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)20d, snowballx, f);
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) < (Microsoft.SmallBasic.Library.Primitive)20d))) {
                // Left of 20, the snowball wraps to x 760 and skips its drift for this pass.
                snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)760d, snowballx, f);
            }
            else {
                snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballdir, f), snowballx, f);
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) > (Microsoft.SmallBasic.Library.Primitive)550d))) {
                // Below 550, the snowball restarts at y 0 with a new random x from 1 to 780. This
                // wider range can put it just past 760, so it wraps on a later pass.
                snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0d, snowbally, f);
                snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)780d), snowballx, f);
            }
            else {
                // Otherwise the snowball falls by its own speed from snowballspeed.
                snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballspeed, f), snowbally, f);
            }
            // Moves the shape to the position just computed, so the screen matches the updated
            // arrays before the next pass.
            Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowball, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f));
            f += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
    }
    internal static void showcollisions() {
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        // Clears a 200 by 200 area at 530,50 and writes the hit count there. This position differs
        // from the 585,50 box that time() and startscreen use.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)530d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)200d);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)530d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
    }
    internal static void startscreen() {
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Arial";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)64d;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"blue";
        // Draws the title and control hint directly onto the background, so they remain until the
        // window is cleared at the start of the next round.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)130d, (Microsoft.SmallBasic.Library.Primitive)235d, (Microsoft.SmallBasic.Library.Primitive)"Happy Christmas!");
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20d;
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)330d, (Microsoft.SmallBasic.Library.Primitive)310d, (Microsoft.SmallBasic.Library.Primitive)"z=left, m=right");
        // Leaves the font at 48 while the score boxes are drawn, matching the size time() uses for
        // its redraws.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48d;
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)100d);
        // The box starts at 575 while the text below is drawn at 585. Each round starts with a
        // cleared window, so this first paint only sets up the white background.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)575d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)100d);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
        // Shows the starting values (Time 10, Hits 0) until the first timer tick redraws them.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)"Time: " + ourclock);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)585d, (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)200d, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20d;
        // This prompt lies inside the rectangle that onmousedown paints white, so it disappears
        // when play starts.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)180d, (Microsoft.SmallBasic.Library.Primitive)380d, (Microsoft.SmallBasic.Library.Primitive)"*** PRESS LEFT MOUSE BUTTON TO PLAY ***");
    }
}
