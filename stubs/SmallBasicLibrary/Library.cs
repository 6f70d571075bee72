// Stands in for the Small Basic runtime library: the callback type, Math, ImageList, Shapes, Timer,
// TextWindow and the program's start and end, with only the members that the programs call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    public static class Math
    {
        private static readonly Random random = new Random();

        /// <summary>A whole number from 1 to maxNumber.</summary>
        public static Primitive GetRandomNumber(Primitive maxNumber)
        {
            return random.Next(1, (int)maxNumber.ToNumber() + 1);
        }
    }

    public static class ImageList
    {
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        /// <summary>
        /// Loads the picture at the path where it exists, else the file of the same name (the part after
        /// the last \) in the running program's own folder, and returns the name it is known by.
        /// </summary>
        public static Primitive LoadImage(Primitive path)
        {
            string file = path.ToString();
            if (!File.Exists(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Substring(file.LastIndexOf('\\') + 1));
            }
            lock (images)
            {
                string name = "ImageList" + (images.Count + 1);
                images[name] = Image.FromFile(file);
                return name;
            }
        }

        internal static Image Get(Primitive imageName)
        {
            lock (images)
            {
                return images[imageName.ToString()];
            }
        }
    }

    public static class Shapes
    {
        private static int count;

        /// <summary>Adds a shape showing the picture, above the drawings, and returns its name.</summary>
        public static Primitive AddImage(Primitive imageName)
        {
            Image image = ImageList.Get(imageName);
            string name = "Image" + ++count;
            Window.Change(window => window.Shapes[name] = new Window.Shape(image));
            return name;
        }

        public static void Move(Primitive shapeName, Primitive x, Primitive y)
        {
            var location = new PointF(GraphicsWindow.Number(x), GraphicsWindow.Number(y));
            Window.Change(window => window.Shapes[shapeName.ToString()].Location = location);
        }
    }

    /// <summary>Calls the Tick handler once every Interval milliseconds, on a thread of its own.</summary>
    public static class Timer
    {
        private static SmallBasicCallback tick;
        private static readonly System.Threading.Timer timer = new System.Threading.Timer(delegate
        {
            SmallBasicCallback handler = tick;
            if (handler != null)
            {
                handler();
            }
        });

        public static Primitive Interval
        {
            set { timer.Change((int)value.ToNumber(), (int)value.ToNumber()); }
        }

        /// <summary>A new handler replaces the one before.</summary>
        public static event SmallBasicCallback Tick
        {
            add { tick = value; }
            remove { tick -= value; }
        }
    }

    public static class TextWindow
    {
        /// <summary>Returns at once: these programs show no text window.</summary>
        public static void PauseIfVisible()
        {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
            Environment.Exit(0);
        }
    }
}
