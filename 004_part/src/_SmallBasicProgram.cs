/// <summary>
/// Runs a small snowball game in an endless cycle. Each cycle resets the state, loads the images,
/// draws the title screen, starts the music, plays one round and then shows GAME OVER and clears
/// the window. All state sits in static Primitive fields that every method shares, and the snowball
/// data are Small Basic arrays keyed 1 to numsnowballs. Several methods walk those arrays using the
/// shared counter f. A round waits for the S key, then repeats four steps: move the snowballs, draw
/// the snowman, read the Z/M keys and test for hits. Meanwhile the Timer callback time counts
/// ourclock down once a second and repaints the Time and Hits boxes, and the round ends when
/// ourclock reaches 0.
/// </summary>
internal sealed class _SmallBasicProgram {
  /// <summary>
  /// Holds the text "no" before a round starts, and "Yes" or "yes" once it is under way; time only
  /// counts down while it equals "yes".
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive gamelive;
  private static Microsoft.SmallBasic.Library.Primitive key;
  /// <summary>
  /// Seconds left in the round, reset to 30 by setupvariables and by the S press, and lowered by 1
  /// on each time tick; the game loop runs while it is above 0.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive ourclock;
  /// <summary>
  /// Shared loop counter used by setupvariables, loadimages, showsnowballs, collisiondetection and
  /// endgame, each of which resets it to 1 before use.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive f;
  /// <summary>
  /// Incremented only inside the endgame delay loop.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive z;
  private static Microsoft.SmallBasic.Library.Primitive progdir;
  /// <summary>
  /// Left edge of the snowman in pixels; checkkeypress keeps it between about 20 and 700, and
  /// collisiondetection measures hits against it.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive snowman1x;
  private static Microsoft.SmallBasic.Library.Primitive snowman1y;
  /// <summary>
  /// Count of snowballs, which is the upper index for every snowball array.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive numsnowballs;
  /// <summary>
  /// Per-snowball horizontal positions, keyed 1 to numsnowballs and changed each frame by the
  /// matching snowballdir entry.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive snowballx;
  private static Microsoft.SmallBasic.Library.Primitive snowbally;
  private static Microsoft.SmallBasic.Library.Primitive dir;
  /// <summary>
  /// Per-snowball sideways step per frame, from -0.4 to 0.5.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive snowballdir;
  private static Microsoft.SmallBasic.Library.Primitive speed;
  /// <summary>
  /// Per-snowball downward step per frame, from 0.26 to 0.5.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive snowballspeed;
  /// <summary>
  /// Hit count shown in the Hits box, reset to 0 by setupvariables.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive collisions;
  private static Microsoft.SmallBasic.Library.Primitive snowman1;
  private static Microsoft.SmallBasic.Library.Primitive santa1;
  private static Microsoft.SmallBasic.Library.Primitive image;
  /// <summary>
  /// Per-snowball shape names returned by Shapes.AddImage, used by Shapes.Move.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive snowball;
  /// <summary>
  /// Entry point. The order of the calls matters: loadimages needs progdir and numsnowballs from
  /// setupvariables, and setupscreen draws the santa1 image that loadimages loads. The outer loop
  /// has no exit, so after endgame clears the window a new round is set up from scratch.
  /// </summary>
  internal static void _Main() {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    while (true) {
      setupvariables();
      loadimages();
      setupscreen();
      startmusic();
      mainloop();
      endgame();
    }
  }
  /// <summary>
  /// Runs one round in two phases: first it waits for the S key, then it animates until ourclock
  /// drops to 0.
  /// </summary>
  internal static void mainloop() {
    while (true) {
      // The wait loop repeats only while gamelive equals "no", and every key other than S sets it
      // back to "no". Pressing S sets it to "Yes", the only value here that ends the loop.
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(gamelive == (Microsoft.SmallBasic.Library.Primitive)"no")) {
        break;
      }
      key = Microsoft.SmallBasic.Library.GraphicsWindow.LastKey;
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(key == (Microsoft.SmallBasic.Library.Primitive)"S")) {
        gamelive = (Microsoft.SmallBasic.Library.Primitive)"Yes";
        // Restarts the 30-second clock and blanks the start-prompt rectangle drawn by setupscreen.
        ourclock = (Microsoft.SmallBasic.Library.Primitive)30;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)180, (Microsoft.SmallBasic.Library.Primitive)370, (Microsoft.SmallBasic.Library.Primitive)450, (Microsoft.SmallBasic.Library.Primitive)200);
        startmusic();
      }
      else {
        gamelive = (Microsoft.SmallBasic.Library.Primitive)"no";
      }
    }
    // Game loop with no delay of its own: each pass moves every snowball and the snowman by a
    // fraction of a pixel, so speed depends on how fast passes run. It ends only when the time
    // callback brings ourclock to 0.
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((ourclock > (Microsoft.SmallBasic.Library.Primitive)0))) {
        break;
      }
      // Sets the lowercase "yes" that time checks for, so the countdown starts once this loop
      // begins.
      gamelive = (Microsoft.SmallBasic.Library.Primitive)"yes";
      Microsoft.SmallBasic.Library.Timer.Tick += new Microsoft.SmallBasic.Library.SmallBasicCallback(time);
      showsnowballs();
      showsnowman();
      checkkeypress();
      collisiondetection();
    }
  }
  /// <summary>
  /// Sets gamelive to "no" so further timer ticks do nothing, then writes GAME OVER over the prompt
  /// area.
  /// </summary>
  internal static void endgame() {
    gamelive = (Microsoft.SmallBasic.Library.Primitive)"no";
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)180, (Microsoft.SmallBasic.Library.Primitive)370, (Microsoft.SmallBasic.Library.Primitive)450, (Microsoft.SmallBasic.Library.Primitive)200);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20;
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)345, (Microsoft.SmallBasic.Library.Primitive)380, (Microsoft.SmallBasic.Library.Primitive)"GAME OVER");
    // Busy loop of 15,000,000 passes that only spends time, keeping GAME OVER on screen before
    // Clear wipes the window.
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= (Microsoft.SmallBasic.Library.Primitive)15000000))) {
        break;
      }
      z += (Microsoft.SmallBasic.Library.Primitive)1;
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
    Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
  }
  /// <summary>
  /// Resets all round state: window title, image folder, a one-second timer interval, the clock,
  /// the snowman position and random starting data for every snowball. It must run before
  /// loadimages and setupscreen, which read progdir, numsnowballs, ourclock and collisions.
  /// </summary>
  internal static void setupvariables() {
    Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Snowballs!";
    progdir = (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\jdoe\\Documents\\Small Basic\\Snowman\\";
    Microsoft.SmallBasic.Library.Timer.Interval = (Microsoft.SmallBasic.Library.Primitive)1000;
    ourclock = (Microsoft.SmallBasic.Library.Primitive)30;
    snowman1x = (Microsoft.SmallBasic.Library.Primitive)340;
    snowman1y = (Microsoft.SmallBasic.Library.Primitive)440;
    numsnowballs = (Microsoft.SmallBasic.Library.Primitive)15;
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    // Every snowball starts at the top (y = 0) with a random x from GetRandomNumber(760), which is
    // 1 to 760.
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)760), snowballx, f);
      snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0, snowbally, f);
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      // dir is 1 to 10, so -0.5 + dir/10 gives -0.4 to 0.5; for example, dir = 3 gives a step of
      // -0.2 pixels per frame to the left.
      dir = Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)10);
      snowballdir = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(-(Microsoft.SmallBasic.Library.Primitive)0.5 + dir / (Microsoft.SmallBasic.Library.Primitive)10, snowballdir, f);
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      // speed is 1 to 25, so 0.25 + speed/100 gives 0.26 to 0.5 pixels per frame; for example,
      // speed = 10 gives 0.35.
      speed = Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)25);
      snowballspeed = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.25 + speed / (Microsoft.SmallBasic.Library.Primitive)100, snowballspeed, f);
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
    // "no" makes mainloop wait for S before play starts.
    gamelive = (Microsoft.SmallBasic.Library.Primitive)"no";
    collisions = (Microsoft.SmallBasic.Library.Primitive)0;
  }
  /// <summary>
  /// Loads the snowman and santa images from progdir, then adds one snowball shape per index. The
  /// snowball image file is loaded again on each pass.
  /// </summary>
  internal static void loadimages() {
    snowman1 = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"snowmanleft3.png");
    santa1 = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"santa.jpg");
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      image = Microsoft.SmallBasic.Library.ImageList.LoadImage(progdir + (Microsoft.SmallBasic.Library.Primitive)"snowball2.jpg");
      snowball = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddImage(image), snowball, f);
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
  }
  /// <summary>
  /// Draws the title screen on an 800x600 window: the santa image, the greeting, the key help, the
  /// Time and Hits boxes, and the start prompt. The white rectangle at 180,370 (450x200) is the
  /// same area that mainloop and endgame blank later.
  /// </summary>
  internal static void setupscreen() {
    Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)800;
    Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)600;
    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Arial";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = (Microsoft.SmallBasic.Library.Primitive)"True";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48;
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(santa1, (Microsoft.SmallBasic.Library.Primitive)290, (Microsoft.SmallBasic.Library.Primitive)20);
    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Arial";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)64;
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"blue";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)130, (Microsoft.SmallBasic.Library.Primitive)235, (Microsoft.SmallBasic.Library.Primitive)"Happy Christmas!");
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20;
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)330, (Microsoft.SmallBasic.Library.Primitive)310, (Microsoft.SmallBasic.Library.Primitive)"z=left, m=right");
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48;
    Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)100);
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)575, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)100);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
    // Shows the starting clock and hit count; time repaints these boxes once the countdown runs.
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"Time: " + ourclock);
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)585, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)180, (Microsoft.SmallBasic.Library.Primitive)370, (Microsoft.SmallBasic.Library.Primitive)450, (Microsoft.SmallBasic.Library.Primitive)200);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20;
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)280, (Microsoft.SmallBasic.Library.Primitive)380, (Microsoft.SmallBasic.Library.Primitive)"*** PRESS 'S' TO START ***");
  }
  /// <summary>
  /// Plays the music file from progdir. mainloop also calls this after S is pressed, so it runs
  /// twice per round.
  /// </summary>
  internal static void startmusic() {
    Microsoft.SmallBasic.Library.Sound.Play(progdir + (Microsoft.SmallBasic.Library.Primitive)"Jingle Bells 3.mp3");
  }
  /// <summary>
  /// Redraws the snowman at 110x135 onto the window surface at its current position on every
  /// game-loop pass.
  /// </summary>
  internal static void showsnowman() {
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawResizedImage(snowman1, snowman1x, snowman1y, (Microsoft.SmallBasic.Library.Primitive)110, (Microsoft.SmallBasic.Library.Primitive)135);
  }
  /// <summary>
  /// Moves the snowman half a pixel per call. LastKey keeps the most recent key, so after Z or M
  /// the snowman keeps moving each pass until another key is pressed or it reaches the limit. For
  /// example, at x = 20.5 one Z step gives 20, and after that the x &gt; 20 test stops further left
  /// moves.
  /// </summary>
  internal static void checkkeypress() {
    key = Microsoft.SmallBasic.Library.GraphicsWindow.LastKey;
    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(key == (Microsoft.SmallBasic.Library.Primitive)"Z", (snowman1x > (Microsoft.SmallBasic.Library.Primitive)20)))) {
      snowman1x -= (Microsoft.SmallBasic.Library.Primitive)0.5;
    }
    else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(key == (Microsoft.SmallBasic.Library.Primitive)"M", (snowman1x < (Microsoft.SmallBasic.Library.Primitive)700)))) {
      snowman1x += (Microsoft.SmallBasic.Library.Primitive)0.5;
    }
  }
  /// <summary>
  /// Timer.Tick handler, called once per second with the 1000 ms interval. It acts only while the
  /// clock is above 0 and gamelive is "yes", lowers the clock by 1 and repaints both boxes. When
  /// the clock reaches 0 here, the game loop in mainloop exits.
  /// </summary>
  internal static void time() {
    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And((ourclock > (Microsoft.SmallBasic.Library.Primitive)0), gamelive == (Microsoft.SmallBasic.Library.Primitive)"yes"))) {
      Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)48;
      ourclock -= (Microsoft.SmallBasic.Library.Primitive)1;
      Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
      Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)100);
      // The Hits box is blanked at x = 585, while setupscreen filled it at 575.
      Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)585, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)100);
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"Time: " + ourclock);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)585, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
    }
  }
  /// <summary>
  /// Places each snowball shape at its stored x,y without changing the positions.
  /// </summary>
  internal static void showsnowballs() {
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowball, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f));
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
  }
  /// <summary>
  /// For each snowball, in this order: test for a hit, wrap x at the side edges, step x, then
  /// either recycle the ball at the bottom or step y, and finally move the shape.
  /// </summary>
  internal static void collisiondetection() {
    f = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true) {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((f <= numsnowballs))) {
        break;
      }
      // A hit needs x within 20 pixels either side of snowman1x and y past 470. It adds 1 to
      // collisions and sends the ball back up to y = 20, so the same ball cannot score again at
      // once.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.op_And((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) > snowman1x - (Microsoft.SmallBasic.Library.Primitive)20), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) < snowman1x + (Microsoft.SmallBasic.Library.Primitive)20)), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) > (Microsoft.SmallBasic.Library.Primitive)470)))) {
        collisions += (Microsoft.SmallBasic.Library.Primitive)1;
        snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)20, snowbally, f);
      }
      // Past the right edge (x > 760) the ball jumps to x = 20. Because the next test is a strict
      // x < 20, it then takes its normal step; for example, 20 + (-0.3) gives 19.7, and on the
      // following frame it wraps to 760.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) > (Microsoft.SmallBasic.Library.Primitive)760))) {
        snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)20, snowballx, f);
      }
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) < (Microsoft.SmallBasic.Library.Primitive)20))) {
        snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)760, snowballx, f);
      }
      else {
        snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballdir, f), snowballx, f);
      }
      // Below y = 550 a ball that was not hit returns to the top at a new random x of 1 to 780;
      // otherwise it falls by its own speed.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) > (Microsoft.SmallBasic.Library.Primitive)550))) {
        snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0, snowbally, f);
        snowballx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)780), snowballx, f);
      }
      else {
        snowbally = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballspeed, f), snowbally, f);
      }
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowball, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowballx, f), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(snowbally, f));
      f += (Microsoft.SmallBasic.Library.Primitive)1;
    }
  }
  /// <summary>
  /// Repaints the hit count in a 200x200 white box at 530,50 with the current brush settings.
  /// </summary>
  internal static void showcollisions() {
    Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"white";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle((Microsoft.SmallBasic.Library.Primitive)530, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)200);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"red";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)530, (Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"Hits: " + collisions);
  }
}
