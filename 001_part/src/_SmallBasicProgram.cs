using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

[System.CodeDom.Compiler.GeneratedCodeAttribute ("smallbasic", " - 0.8.0.0")]
internal sealed class _SmallBasicProgram
{
    // static fields
    static Primitive progdir;
    static Primitive clock;
    static Primitive snowman1x;
    static Primitive snowman1y;
    static Primitive numsnowballs;
    static Primitive f;
    static Primitive snowballx;
    static Primitive snowbally;
    static Primitive dir;
    static Primitive snowballdir;
    static Primitive speed;
    static Primitive snowballspeed;
    static Primitive collisions;
    static Primitive snowman1;
    static Primitive image;
    static Primitive snowball;
    static Primitive key;
    
    #region Program Entry Point
	internal static void _Main ()
	{
        SmallBasicApplication.BeginProgram ();
        setupvariables ();
        setupscreen ();
        startmusic ();
        while (true)
        {
            if (!Primitive.ConvertToBoolean (GraphicsWindow.LastKey != "m")) {
                break;
            }
            Timer.Tick += new SmallBasicCallback (time);
            showsnowman ();
            showsnowballs ();
            checkkeypress ();
            collisiondetection ();
            showcollisions ();
        }
        TextWindow.PauseIfVisible ();
        SmallBasicApplication.EndProgram ();
    }
    #endregion

    #region User defined Methods
    internal static void setupscreen ()
    {
        GraphicsWindow.Width = 800;
        GraphicsWindow.Height = 600;
        GraphicsWindow.FontName = "Arial";
        GraphicsWindow.FontBold = "True";
        GraphicsWindow.FontSize = 48;
    }

    internal static void setupvariables ()
    {
        progdir = @"C:\Users\player\Documents\Small Basic\Snowman\";
        Timer.Interval = 1000;
        clock = 31;
        snowman1x = 360;
        snowman1y = 440;
        numsnowballs = 15;
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            snowballx = Primitive.SetArrayValue (Math.GetRandomNumber (760), snowballx, f);
            snowbally = Primitive.SetArrayValue (0, snowbally, f);
            f = f + 1;
        }
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            dir = Math.GetRandomNumber (20);
            snowballdir = Primitive.SetArrayValue (-1.3 + (dir / 10), snowballdir, f);
            f = f + 1;
        }
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            speed = Math.GetRandomNumber (20);
            snowballspeed = Primitive.SetArrayValue (0.1 + (speed / 10), snowballspeed, f);
            f = f + 1;
        }
        collisions = 0;
        // --- start image ---
        snowman1 = ImageList.LoadImage (progdir + "snowmanleft3.png");
        // --- end image ---
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            // --- start image ---
            image = ImageList.LoadImage (progdir + "snowball2.jpg");
            // --- end image ---
            // --- start image ---
            snowball = Primitive.SetArrayValue (Shapes.AddImage (image), snowball, f);
            // --- end image ---
            f = f + 1;
        }
    }

    internal static void showsnowman ()
    {
        GraphicsWindow.DrawResizedImage (snowman1, snowman1x, snowman1y, 110, 135);
    }

    internal static void showsnowballs ()
    {
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            if (Primitive.ConvertToBoolean (Primitive.GetArrayValue (snowballx, f) > 760)) {
                snowballx = Primitive.SetArrayValue (20, snowballx, f);
            }
            if (Primitive.ConvertToBoolean (Primitive.GetArrayValue (snowballx, f) < 20)) {
                snowballx = Primitive.SetArrayValue (760, snowballx, f);
            }
            else {
                snowballx = Primitive.SetArrayValue (Primitive.GetArrayValue (snowballx, f) + Primitive.GetArrayValue (snowballdir, f), snowballx, f);
            }
            if (Primitive.ConvertToBoolean (Primitive.GetArrayValue (snowbally, f) > 550)) {
                snowbally = Primitive.SetArrayValue (0, snowbally, f);
                snowballx = Primitive.SetArrayValue (Math.GetRandomNumber (780), snowballx, f);
            }
            else {
                snowbally = Primitive.SetArrayValue (Primitive.GetArrayValue (snowbally, f) + Primitive.GetArrayValue (snowballspeed, f), snowbally, f);
            }
            f = f + 1;
        }
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            Shapes.Move (Primitive.GetArrayValue (snowball, f), Primitive.GetArrayValue (snowballx, f), Primitive.GetArrayValue (snowbally, f));
            f = f + 1;
        }
    }

    internal static void checkkeypress ()
    {
        key = GraphicsWindow.LastKey;
        if (Primitive.ConvertToBoolean (Primitive.op_And (key == "Z", snowman1x > 20))) {
            snowman1x = snowman1x - 1;
        }
        else if (Primitive.ConvertToBoolean (Primitive.op_And (key == "X", snowman1x < 700))) {
            snowman1x = snowman1x + 1;
        }
    }

    internal static void time ()
    {
        if (Primitive.ConvertToBoolean (clock > 0)) {
            clock = clock - 1.0;
            GraphicsWindow.PenColor = "white";
            GraphicsWindow.BrushColor = "white";
            GraphicsWindow.FillRectangle (50, 50, 200, 200);
            GraphicsWindow.FillRectangle (520, 50, 200, 200);
            GraphicsWindow.BrushColor = "red";
            GraphicsWindow.DrawBoundText (50, 50, 200, "Time: " + clock);
            GraphicsWindow.DrawBoundText (520, 50, 200, "Hits: " + collisions);
        }
    }

    internal static void collisiondetection ()
    {
        f = 1;
        while (true)
        {
            if (!Primitive.ConvertToBoolean (f <= numsnowballs)) {
                break;
            }
            if (Primitive.ConvertToBoolean (Primitive.op_And (Primitive.op_And (Primitive.GetArrayValue (snowballx, f) > snowman1x - 30, Primitive.GetArrayValue (snowballx, f) < snowman1x + 30), Primitive.GetArrayValue (snowbally, f) > 530))) {
                collisions = collisions + 1;
                snowbally = Primitive.SetArrayValue (20, snowbally, f);
            }
            f = f + 1;
        }
    }

    internal static void showcollisions ()
    {
    }

    internal static void startmusic ()
    {
        Sound.Play (progdir + "Jingle Bells 3.mp3");
    }
    #endregion
}
