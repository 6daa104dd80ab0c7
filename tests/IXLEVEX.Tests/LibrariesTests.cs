using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Pelravel;
using Xunit;

namespace IXLEVEX.Tests
{
    public class LibrariesTests
    {
        // Bar chart (Pelravel through CBuildGraph, with the gdi32 stand-in behind the chart's
        // constructor): two rows give two bars whose heights follow their values.
        [Fact]
        public void BarGraphOfTwoRowsDrawsBarsOfDifferentHeights()
        {
            DataTable dt = TwoRows();

            using (Bitmap graph = CBuildGraph.BuildBarGraph("Hours", dt, "hours", 600, 400, 400, 300))
            {
                // The legend (60 px right of the 410 px chart area) shows each bar's front colour
                // as a 15 px square, in row order; the bar's front face is a column of that colour.
                // Bar colours are random and both bars may get the same one (a colour whose
                // brightest channel is 130 or less darkens to black), so each bar is measured in
                // its own column: 18 px wide, the first 25 px inside the axis at x 80, the next
                // 36 px on.
                AssertTwoBarsOfDifferentHeights(graph);
            }
        }

        // The same chart drawn on a panel (drawGraph, through the gdi32 stand-in onto the window):
        // the screen shows the legend and the two bars at the same places.
        [Fact]
        public void BarChartOnAPanelDrawsBarsOfDifferentHeights()
        {
            DataTable dt = TwoRows();

            using (Form frm = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, ClientSize = new Size(600, 400) })
            using (Bitmap screen = new Bitmap(600, 400))
            {
                Panel pnl = new Panel { Dock = DockStyle.Fill };
                frm.Controls.Add(pnl);
                frm.Show();
                Application.DoEvents();
                new CBarChart(new Point(10, 10), 400, 300, dt, pnl).drawGraph();
                using (Graphics g = Graphics.FromImage(screen))
                {
                    g.CopyFromScreen(pnl.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                }

                AssertTwoBarsOfDifferentHeights(screen);
            }
        }

        // Image library: a picture is resized to the requested size and keeps its content
        // (left half red, right half blue).
        [Fact]
        public void ZalneTraResizesAnImageToTheRequestedSize()
        {
            using (Bitmap source = new Bitmap(400, 200))
            {
                using (Graphics g = Graphics.FromImage(source))
                {
                    g.FillRectangle(Brushes.Red, 0, 0, 200, 200);
                    g.FillRectangle(Brushes.Blue, 200, 0, 200, 200);
                }

                Bitmap resized = new ZalneTra.Image(source).Resize(new Size(100, 50)).BitmapSource;

                Assert.Equal(new Size(100, 50), resized.Size);
                Assert.Equal(Color.Red.ToArgb(), resized.GetPixel(20, 25).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), resized.GetPixel(80, 25).ToArgb());
            }
        }

        // One left-button press and release on the picture button raises MousePressed once.
        [Fact]
        public void PictureButtonPressRaisesMousePressedOnce()
        {
            using (Bitmap bmp = new Bitmap(20, 20))
            using (PictureButton.PictureButtonDemo demo = new PictureButton.PictureButtonDemo(100, 30, 20, bmp))
            {
                int iPressed = 0;
                demo.MousePressed += () => iPressed++;
                Control button = demo.Controls[0];
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

                // In the order WinForms raises them: the press, then on release Click, MouseClick
                // and MouseUp.
                foreach (string sHandler in new[] { "OnMouseDown", "OnClick", "OnMouseClick", "OnMouseUp" })
                    typeof(Control).GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(button, new object[] { sHandler == "OnClick" ? System.EventArgs.Empty : e });

                Assert.Equal(1, iPressed);
            }
        }

        private static DataTable TwoRows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Department", typeof(string));
            dt.Columns.Add("Hours", typeof(double));
            dt.Rows.Add("Packing", 10.0);
            dt.Rows.Add("Dispatch", 40.0);
            return dt;
        }

        private static void AssertTwoBarsOfDifferentHeights(Bitmap bmp)
        {
            List<Color> legend = LegendColours(bmp, 460);
            Assert.Equal(2, legend.Count);
            int packing = LongestRun(bmp, legend[0], 114, 115);
            int dispatch = LongestRun(bmp, legend[1], 150, 151);
            Assert.True(packing > 0, "no bar drawn for the first row");
            Assert.True(dispatch > 2 * packing, "bar heights " + packing + " and " + dispatch);
        }

        private static List<Color> LegendColours(Bitmap bmp, int fromX)
        {
            List<Color> colours = new List<Color>();
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = fromX; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.ToArgb() == Color.White.ToArgb())
                        continue;
                    if (RunDown(bmp, c, x, y) == 15 && RunRight(bmp, c, x, y) == 15)
                        colours.Add(c);
                }
            }
            return colours;
        }

        private static int LongestRun(Bitmap bmp, Color c, int fromX, int toX)
        {
            int longest = 0;
            for (int x = fromX; x < toX; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    int run = RunDown(bmp, c, x, y);
                    if (run > longest)
                        longest = run;
                    y += run;
                }
            }
            return longest;
        }

        private static int RunDown(Bitmap bmp, Color c, int x, int y)
        {
            int n = 0;
            while (y + n < bmp.Height && bmp.GetPixel(x, y + n) == c)
                n++;
            return n;
        }

        private static int RunRight(Bitmap bmp, Color c, int x, int y)
        {
            int n = 0;
            while (x + n < bmp.Width && bmp.GetPixel(x + n, y) == c)
                n++;
            return n;
        }
    }
}
