// Stands in for the Small Basic runtime library: GraphicsWindow, what the programs draw and the keys
// and clicks they read.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static string lastKey;
        private static SmallBasicCallback mouseDown;

        public static Primitive Width
        {
            // Width and Height can only be set in this stub; Small Basic's GraphicsWindow also
            // lets a program read them.
            set { Window.Change(window => window.ClientSize = window.Client = new Size((int)value.ToNumber(), window.Client.Height)); }
        }

        public static Primitive Height
        {
            set { Window.Change(window => window.ClientSize = window.Client = new Size(window.Client.Width, (int)value.ToNumber())); }
        }

        public static Primitive Title
        {
            set { Window.Change(window => window.Text = value.ToString()); }
        }

        public static Primitive FontName { get; set; }

        public static Primitive FontSize { get; set; }

        public static Primitive FontBold { get; set; }

        public static Primitive PenColor { get; set; }

        public static Primitive BrushColor { get; set; }

        /// <summary>The name of the last key pressed, letters in upper case, kept until another key is pressed.</summary>
        public static Primitive LastKey
        {
            get { return lastKey; }
        }

        /// <summary>Runs when the left button is pressed in the window. A new handler replaces the one before.</summary>
        public static event SmallBasicCallback MouseDown
        {
            add { mouseDown = value; }
            remove { mouseDown -= value; }
        }

        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Brush brush = Brush();
            Window.Draw(graphics => graphics.FillRectangle(brush, Number(x), Number(y), Number(width), Number(height)));
        }

        public static void DrawText(Primitive x, Primitive y, Primitive text)
        {
            Brush brush = Brush();
            Font font = Font();
            Window.Draw(graphics => graphics.DrawString(text.ToString(), font, brush, Number(x), Number(y)));
        }

        /// <summary>Draws the text wrapped within the width.</summary>
        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
        {
            Brush brush = Brush();
            Font font = Font();
            Window.Draw(graphics => graphics.DrawString(text.ToString(), font, brush, new RectangleF(Number(x), Number(y), Number(width), graphics.VisibleClipBounds.Height)));
        }

        public static void DrawImage(Primitive imageName, Primitive x, Primitive y)
        {
            Image image = ImageList.Get(imageName);
            Window.Draw(graphics => graphics.DrawImage(image, Number(x), Number(y), image.Width, image.Height));
        }

        public static void DrawResizedImage(Primitive imageName, Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Image image = ImageList.Get(imageName);
            Window.Draw(graphics => graphics.DrawImage(image, Number(x), Number(y), Number(width), Number(height)));
        }

        /// <summary>Wipes the drawings and the shapes.</summary>
        public static void Clear()
        {
            Window.Change(window => window.Shapes.Clear());
            Window.Draw(graphics => graphics.Clear(Color.Transparent));
        }

        internal static void Press(Keys key)
        {
            lastKey = key.ToString();
        }

        internal static void Click(MouseButtons button)
        {
            if (button == MouseButtons.Left && mouseDown != null)
            {
                mouseDown();
            }
        }

        internal static float Number(Primitive value)
        {
            return (float)value.ToNumber();
        }

        private static Brush Brush()
        {
            // A colour written as #RRGGBB, which Small Basic accepts, is not a known colour name
            // here, so Color.FromName gives ARGB 0 and the stub fills fully transparent.
            return new SolidBrush(Color.FromName(BrushColor.ToString()));
        }

        private static Font Font()
        {
            FontStyle style = Primitive.ConvertToBoolean(FontBold) ? FontStyle.Bold : FontStyle.Regular;
            return new Font(FontName.ToString(), Number(FontSize), style, GraphicsUnit.Pixel);
        }
    }
}
