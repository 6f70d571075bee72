// Stands in for the Small Basic runtime library: the one window of a program, a Windows Forms form
// on its own thread. It holds the drawings, which stay until Clear, and the shapes, drawn above them,
// over a white background.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    internal sealed class Window : Form
    {
        private static readonly object opening = new object();
        private static Window window;
        internal readonly Bitmap Drawings;
        internal readonly Dictionary<string, Shape> Shapes = new Dictionary<string, Shape>();
        private readonly System.Windows.Forms.Timer repaint = new System.Windows.Forms.Timer { Interval = 20 };
        private bool changed;

        /// <summary>The inner size asked for, which the form's own ClientSize only reaches later under X.</summary>
        internal Size Client { get; set; }

        private Window()
        {
            Drawings = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            BackColor = Color.White;
            DoubleBuffered = true;
            Client = ClientSize;
            repaint.Tick += delegate
            {
                if (changed)
                {
                    changed = false;
                    Invalidate();
                }
            };
            repaint.Start();
        }

        /// <summary>
        /// Runs the change on the window's thread, opening the window the first time. The window repaints
        /// what changed every 20 ms.
        /// </summary>
        internal static void Change(Action<Window> change)
        {
            Window opened = Open();
            opened.Invoke((MethodInvoker)delegate
            {
                change(opened);
                opened.changed = true;
            });
        }

        /// <summary>Draws on the drawings, which stay painted until Clear.</summary>
        internal static void Draw(Action<Graphics> draw)
        {
            Change(opened =>
            {
                using (var graphics = Graphics.FromImage(opened.Drawings))
                {
                    draw(graphics);
                }
            });
        }

        private static Window Open()
        {
            lock (opening)
            {
                if (window == null)
                {
                    var loaded = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        var opened = new Window();
                        opened.Load += delegate
                        {
                            window = opened;
                            loaded.Set();
                        };
                        Application.Run(opened);
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    loaded.WaitOne();
                }
                return window;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Drawings, 0, 0);
            foreach (Shape shape in Shapes.Values)
            {
                e.Graphics.DrawImage(shape.Image, shape.Location.X, shape.Location.Y, shape.Image.Width, shape.Image.Height);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            GraphicsWindow.Press(e.KeyCode);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            GraphicsWindow.Click(e.Button);
        }

        /// <summary>Closing the window ends the program.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

        internal sealed class Shape
        {
            internal readonly Image Image;
            internal PointF Location;

            internal Shape(Image image)
            {
                Image = image;
            }
        }
    }
}
