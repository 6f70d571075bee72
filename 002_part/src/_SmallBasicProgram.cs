/*
 * Draws a night scene with a brown wall of random height between two snowmen, then loops redrawing
 * them and moving each one pixel per pass in response to the last key pressed. setupvariables must
 * run first so the images and start positions exist before drawing, and showsnowmen and
 * checkkeypress share the static coordinates.
 */
using Microsoft.SmallBasic.Library;
internal sealed class _SmallBasicProgram
{
  private static Primitive wallheight;
  private static Primitive progdir;
  private static Primitive snowman1x;
  private static Primitive snowman1y;
  private static Primitive snowman2x;
  private static Primitive snowman2y;
  private static Primitive snowmanleft;
  private static Primitive snowmanright;
  private static Primitive key;

  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    setupvariables();
    setupscreen();
    while (true) {
      // Text compares without regard to case, so pressing M (LastKey "M") ends the loop.
      if (!Primitive.ConvertToBoolean(GraphicsWindow.LastKey != "m")) {
        break;
      }
      showsnowmen();
      checkkeypress();
    }
    TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }

  internal static void setupscreen()
  {
    GraphicsWindow.Width = 800;
    GraphicsWindow.Height = 600;
    GraphicsWindow.BrushColor = "black";
    GraphicsWindow.FillRectangle(0, 0, 800, 380);
    GraphicsWindow.BrushColor = "brown";
    // GetRandomNumber(100) gives 1 to 100, so the wall is 151 to 250 tall; a height of 200 spans y
    // 300 to 500.
    wallheight = Math.GetRandomNumber(100) + 150;
    GraphicsWindow.FillRectangle(390, 500 - wallheight, 20, wallheight);
  }

  internal static void setupvariables()
  {
    progdir = "C:\\Users\\player\\Documents\\Small Basic\\Snowman\\";
    snowman1x = 150;
    snowman1y = 380;
    snowman2x = 550;
    snowman2y = 380;
    snowmanleft = ImageList.LoadImage(progdir + "snowmanleft3.png");
    snowmanright = ImageList.LoadImage(progdir + "snowmanright3.png");
  }

  internal static void showsnowmen()
  {
    // Nothing clears the window between passes, so earlier positions stay drawn.
    GraphicsWindow.DrawResizedImage(snowmanright, snowman1x, snowman1y, 110, 135);
    GraphicsWindow.DrawResizedImage(snowmanleft, snowman2x, snowman2y, 110, 135);
  }

  internal static void checkkeypress()
  {
    // LastKey keeps its value, so one press of Z keeps moving the left snowman every pass until it
    // reaches its bound.
    key = GraphicsWindow.LastKey;
    // The bounds hold the left snowman's x between 10 and 280 and the right one's between 420 and
    // 700, on either side of the wall at x 390 to 410.
    if (Primitive.ConvertToBoolean(Primitive.op_And(key == "Z", snowman1x > 10))) {
      snowman1x -= 1;
    }
    else if (Primitive.ConvertToBoolean(Primitive.op_And(key == "X", snowman1x < 280))) {
      snowman1x += 1;
    }
    if (Primitive.ConvertToBoolean(Primitive.op_And(key == "O", snowman2x > 420))) {
      snowman2x -= 1;
    }
    else if (Primitive.ConvertToBoolean(Primitive.op_And(key == "P", snowman2x < 700))) {
      snowman2x += 1;
    }
  }
}
