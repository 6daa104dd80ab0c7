/*
 * Builds and paints a 3D pie chart from a DataTable. Each row becomes one slice, sized by the sum
 * of its numeric columns and labelled by its first column. The constructors read the table into
 * the values and descr arrays, turn them into CPieSlice3D objects with createslices, and set up an
 * off-screen GDI memory DC over a 1000 by 1000 bitmap. drawGraph clears that buffer, calls draw,
 * and copies the result with BitBlt onto the target surface. draw picks a painting order from the
 * slice angles so that later slices cover earlier ones, then adds the heading and legend, leaving
 * the slice array sorted by start angle, which is the order f_checkmousepos indexes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Pelravel
{
    public class CPieChart3D : IDisposable
    {
        #region gdi functions

        /// <summary>
        /// Maps the int BOOL result of the GDI imports; 0 is False.
        /// </summary>
        public enum Bool
        {
            False = 0,
            True
        };

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC([In] IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool DeleteDC([In] IntPtr hdc);

        [DllImport("gdi32.dll", ExactSpelling = true, PreserveSig = true)]
        public static extern IntPtr SelectObject([In] IntPtr hDC, [In] IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool DeleteObject([In] IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleBitmap([In] IntPtr hObject, [In] int width, [In] int height);

        /// <summary>
        /// Raster-operation codes passed to BitBlt; drawGraph uses SRCCOPY to overwrite the
        /// destination with the buffer.
        /// </summary>
        public enum TernaryRasterOperations
        {
            SRCCOPY = 0x00CC0020, /* dest = source*/
            SRCPAINT = 0x00EE0086, /* dest = source OR dest*/
            SRCAND = 0x008800C6, /* dest = source AND dest*/
            SRCINVERT = 0x00660046, /* dest = source XOR dest*/
            SRCERASE = 0x00440328, /* dest = source AND (NOT dest )*/
            NOTSRCCOPY = 0x00330008, /* dest = (NOT source)*/
            NOTSRCERASE = 0x001100A6, /* dest = (NOT src) AND (NOT dest)*/
            MERGECOPY = 0x00C000CA, /* dest = (source AND pattern)*/
            MERGEPAINT = 0x00BB0226, /* dest = (NOT source) OR dest*/
            PATCOPY = 0x00F00021, /* dest = pattern*/
            PATPAINT = 0x00FB0A09, /* dest = DPSnoo*/
            PATINVERT = 0x005A0049, /* dest = pattern XOR dest*/
            DSTINVERT = 0x00550009, /* dest = (NOT dest)*/
            BLACKNESS = 0x00000042, /* dest = BLACK*/
            WHITENESS = 0x00FF0062, /* dest = WHITE*/
        };

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool BitBlt([In] IntPtr hObject, [In] int nXDest,
            [In] int nYDest, [In] int nWidth, [In] int nHeight, [In] IntPtr hObjSource,
            [In] int nXSrc, [In] int nYSrc, [In] TernaryRasterOperations dwRop);

        #endregion

        #region Variables
        /// <summary>
        /// Slices in drawing order. draw reorders this array in place and drawvalues leaves it
        /// sorted by ascending Angle, so indexes from f_checkmousepos and s_myslices refer to that
        /// order.
        /// </summary>
        private CPieSlice3D[] myslices;
        /// <summary>
        /// Source table; getvalues_byrows reads this field rather than its argument, so it must be
        /// set before that call.
        /// </summary>
        private DataTable m_dt;

        /// <summary>
        /// Pen width for every outline; stays 0 until s_linewidth is set.
        /// </summary>
        private float m_linewidth;

        /// <summary>
        /// values[i] and descr[i] are parallel: the summed value and the label of row i.
        /// </summary>
        private double[] values;
        private string[] descr;

        /// <summary>
        /// memDC draws into the off-screen GDI bitmap selected into the memory DC; clientDC is the
        /// surface drawGraph copies onto.
        /// </summary>
        private Graphics memDC;
        private Graphics clientDC;

        /// <summary>
        /// Native handles owned by this object and freed in releasegdi; IntPtr.Zero marks a handle
        /// as already freed.
        /// </summary>
        private IntPtr m_hMemDc = IntPtr.Zero;
        private IntPtr m_hBmp = IntPtr.Zero;

        #endregion

        private CBlur myblur = new CBlur();

       #region parameters

        /// <summary>
        /// Top-left corner of the ellipse bounding box; the heading is drawn 40 pixels above its Y.
        /// </summary>
        private PointF m_pt = new PointF(50,50);
        private double m_width = 350;
        private double m_height = 200;

        /// <summary>
        /// Explode factor handed to each slice: 0.1 moves a slice out by 5% of the width and height
        /// along its middle direction.
        /// </summary>
        private double m_offset = 0.1;

        private string m_descr = "My Pie Chart";
        private Color m_colour = Color.Black;
        private Font m_ft = new Font("Arial Narrow", 14, FontStyle.Bold|FontStyle.Italic);

        #endregion

        #region constructors

        /// <summary>
        /// Uses an in-memory 1000 by 1000 bitmap as the copy target, so drawGraph's output lands in
        /// that bitmap rather than on a control.
        /// </summary>
        public CPieChart3D(DataTable dt)
        {
            m_dt = dt;
            // values must exist before createslices, which sizes the slice array from
            // values.Length.
            getvalues_byrows(dt);
            
            createslices();

            Bitmap bmp = new Bitmap(1000, 1000);

            clientDC = Graphics.FromImage(bmp);

            // The HDC of clientDC is borrowed only to create a compatible memory DC and is
            // released at the end, since GDI+ calls on clientDC fail while it is held.
            IntPtr hdc = clientDC.GetHdc();
                        
            IntPtr MemDc = CreateCompatibleDC(hdc);
            
            m_hMemDc = MemDc;
            // GetHbitmap returns a separate GDI bitmap copied from bmp; that handle, not bmp, is
            // what memDC draws into, and releasegdi deletes it.
            m_hBmp = bmp.GetHbitmap();
            SelectObject(MemDc, m_hBmp);

            // Wraps the memory DC so the GDI+ draw routines paint into the selected bitmap.
            memDC = Graphics.FromHdc(MemDc);

            clientDC.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Same setup as the DataTable-only constructor, but the copy target is the form's surface
        /// from CreateGraphics.
        /// </summary>
        public CPieChart3D(DataTable dt, Form frm)
        {
            m_dt = dt;
            getvalues_byrows(dt);
                       
            createslices();           

            Bitmap bmp = new Bitmap(1000, 1000);

            clientDC = frm.CreateGraphics();

            IntPtr hdc = clientDC.GetHdc();
            
            IntPtr MemDc = CreateCompatibleDC(hdc);
            
            m_hMemDc = MemDc;
            m_hBmp = bmp.GetHbitmap();
            SelectObject(MemDc, m_hBmp);

            memDC = Graphics.FromHdc(MemDc);

            clientDC.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Same setup with the panel's surface as the copy target.
        /// </summary>
        public CPieChart3D(DataTable dt, Panel pnl)
        {
            m_dt = dt;
            getvalues_byrows(dt);
            
            createslices();

            Bitmap bmp = new Bitmap(1000,1000);

            clientDC = pnl.CreateGraphics();

            IntPtr hdc = clientDC.GetHdc();

            IntPtr MemDc = CreateCompatibleDC(hdc);

            m_hMemDc = MemDc;
            m_hBmp = bmp.GetHbitmap();
            SelectObject(MemDc, m_hBmp);

            memDC = Graphics.FromHdc(MemDc);

            clientDC.ReleaseHdc(hdc);

        }

        #endregion

        #region drawing routines

        public void draw(Graphics gr)
        {

            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // The heading is centred over the ellipse width and placed 40 pixels above m_pt.Y.
            myblur.ShadowedText(new Point(centreheading(gr),(int)m_pt.Y-40), m_ft, m_descr, Color.LightGray, Color.Black, gr);

            // Only the first matching test draws. Each test looks for a slice that begins before
            // 90 degrees and ends beyond 270. Those cases draw all sides first, then all tops,
            // then refill one slice's front band.
            if (checkFirstSlice())
            {
                drawFirst270(gr);
            }
            else if (checkFirstTwoSlices())
            {
                drawFirstTwoSlices(gr);
            }
            else if (checkSlices())
            {
                drawOther(gr);
            }
            else
            {
                drawNormal(gr);
            }
         
            // drawvalues also sorts myslices by Angle, leaving it ascending for the next draw and
            // for hit tests.
            drawvalues(gr);
        }

        /// <summary>
        /// Paints each slice's sides and top before moving to the next, so the order from
        /// sortSlicesNormal alone decides overlap: later slices cover earlier ones.
        /// </summary>
        private void drawNormal(Graphics gr)
        {
            sortSlicesNormal();
            foreach(CPieSlice3D s in myslices)
            {
                s.f_offset();
                s.f_drawsides(gr);
                s.f_drawtop(gr);
            }
        }

        /// <summary>
        /// Sides of every slice go down first, then every top, and finally the wrapping slice that
        /// sortSlicesOther placed last has its front band filled again over the tops.
        /// </summary>
        private void drawOther(Graphics gr)
        {
            sortSlicesOther();
            foreach (CPieSlice3D s in myslices)
            {
                s.f_offset();
                s.f_drawsides(gr);
            }
            foreach (CPieSlice3D s in myslices)
            {
                s.f_drawtop(gr);
            }
            myslices[myslices.Length - 1].drawpath_180(gr);
        }

        /// <summary>
        /// The array is in ascending Angle order here, as left by createslices or by drawvalues, so
        /// index 0 holds a slice with the smallest start angle. drawpath_180 with start 0 refills
        /// the band from 0 to 180, the whole front side.
        /// </summary>
        private void drawFirst270(Graphics gr)
        {
            
            foreach(CPieSlice3D s in myslices)
            {
                s.f_offset();
                s.f_drawsides(gr);
            }
            foreach(CPieSlice3D s in myslices)
            {
                s.f_drawtop(gr);
            }
            myslices[0].drawpath_180(gr);
            
        }

        /// <summary>
        /// Reverses the array, so the slice with the larger start angle is painted first and is the
        /// one whose front band is refilled at the end.
        /// </summary>
        private void drawFirstTwoSlices(Graphics gr)
        {
            Array.Reverse(myslices);

            foreach (CPieSlice3D s in myslices)
            {
                s.f_offset();
                s.f_drawsides(gr);
            }
            foreach (CPieSlice3D s in myslices)
            {
                s.f_drawtop(gr);
            }
            myslices[0].drawpath_180(gr);
        }

        /// <summary>
        /// Double-buffered paint: clear the 1000 by 1000 buffer to white, draw into it, then copy
        /// it to clientDC in one BitBlt so the target never shows a half-drawn chart.
        /// </summary>
        public void drawGraph()
        {
            memDC.FillRectangle(new SolidBrush(Color.White), new Rectangle(new Point(0, 0), new Size(1000, 1000)));
            draw(memDC);

            // Both HDCs are taken only around BitBlt and released right after, because neither
            // Graphics can draw through GDI+ while its HDC is held.
            IntPtr ClientDc = clientDC.GetHdc();
            IntPtr MemDc = memDC.GetHdc();

            BitBlt(ClientDc, 0, 0, 1000, 1000, MemDc, 0, 0, TernaryRasterOperations.SRCCOPY);

            clientDC.ReleaseHdc(ClientDc);
            memDC.ReleaseHdc(MemDc);
        }
        #endregion

        #region drawing helpers

        /// <summary>
        /// Orders slices for drawNormal in four groups, each ascending after bubblesort: starts in
        /// [180,270), then 270 and above, then (90,180), then 90 and below. Slices starting on the
        /// upper, rear half are thus painted before the lower, front half. Every start falls in
        /// exactly one group, so ms is filled completely. Example: starts 0, 100, 200, 300 become
        /// 200, 300, 100, 0.
        /// </summary>
        private void sortSlicesNormal()
        {
            int i = 0;
            CPieSlice3D[] ms = new CPieSlice3D[myslices.Length];
            bubblesort();
            for (int x = 0; x < myslices.Length; x++)
            {
                if (myslices[x].Angle >= 180 && myslices[x].Angle < 270)
                {
                    ms[i] = myslices[x];
                    i++;
                }
            }
            for (int y = 0; y < myslices.Length; y++)
            {
                if (myslices[y].Angle >= 270)
                {
                    ms[i] = myslices[y];
                    i++;
                }
            }
            for (int z = 0; z < myslices.Length; z++)
            {
                if (myslices[z].Angle > 90 && myslices[z].Angle < 180)
                {
                    ms[i] = myslices[z];
                    i++;
                }
            }
            for (int u = 0; u < myslices.Length; u++)
            {
                if (myslices[u].Angle <= 90)
                {
                    ms[i] = myslices[u];
                    i++;
                }
            }
            myslices = null;
            myslices = ms;
            // reverse then turns the run of starts within [90,180] into descending order.
            reverse();
        }

        /// <summary>
        /// Ascending sort by Angle in place; only strictly greater pairs swap, so equal angles keep
        /// their relative order.
        /// </summary>
        private void bubblesort()
        {
            CPieSlice3D temp;
            for (int x = 0; x < myslices.Length; x++)
            {
                for (int y = 0; y < myslices.Length - 1; y++)
                {
                    if (myslices[y].Angle > myslices[y + 1].Angle)
                    {
                        temp = myslices[y];
                        myslices[y] = myslices[y + 1];
                        myslices[y + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Puts slices starting after 270 first and keeps the rest in their current order. Then it
        /// moves the slice that starts below 90 and ends past 270 to the last position, where
        /// drawOther refills its front band.
        /// </summary>
        private void sortSlicesOther()
        {
            int i = 0;
            CPieSlice3D[] ms = new CPieSlice3D[myslices.Length];
            CPieSlice3D t;
            for(int x = 0;x<myslices.Length;x++)
            {
                if(myslices[x].Angle > 270)
                {
                    ms[i] = myslices[x];
                    i++;
                }
            }

            for(int y = 0;y<myslices.Length;y++)
            {
                if(myslices[y].Angle <= 270)
                {
                    ms[i] = myslices[y];
                    i++;
                }
            }

            for(int z = 0;z<myslices.Length;z++)
            {
                // Swaps with the last position; once the wrapping slice is there, reaching it
                // again swaps it with itself.
                if(ms[z].Angle < 90 && ms[z].Angle + ms[z].Sweep > 270)
                {
                    t = ms[myslices.Length - 1];
                    ms[myslices.Length - 1] = ms[z];
                    ms[z] = t;
                }
            }
            myslices = null;
            myslices = ms;
        }

        /// <summary>
        /// Bubble passes limited to neighbours whose starts both lie in [90,180]: that run ends up
        /// descending and every other slice stays in place. Example: 100, 150 becomes 150, 100.
        /// </summary>
        private void reverse()
        {
            CPieSlice3D temp;
            for (int x = 0; x < myslices.Length; x++)
            {
                for (int y = 0; y < myslices.Length - 1; y++)
                {
                    if(myslices[y].Angle >= 90 && myslices[y+1].Angle >= 90 
                        && myslices[y].Angle <=180 && myslices[y+1].Angle <= 180 
                        && myslices[y].Angle < myslices[y+1].Angle)
                    {
                        temp = myslices[y];
                        myslices[y] = myslices[y + 1];
                        myslices[y + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// True when some slice starts at exactly 0 and ends past 270.
        /// </summary>
        private bool checkFirstSlice()
        {
            bool check = false;
            foreach (CPieSlice3D sl in myslices)
            {
                if (sl.Angle == 0 && (sl.Angle + sl.Sweep) > 270)
                {
                    check = true;
                }
            }
            return check;
        }

        /// <summary>
        /// The same test, but it also needs exactly two slices.
        /// </summary>
        private bool checkFirstTwoSlices()
        {
            bool check = false;
            foreach (CPieSlice3D sl in myslices)
            {
                if (sl.Angle == 0 && (sl.Angle + sl.Sweep) > 270 && myslices.Length == 2)
                {
                    check = true;
                }
            }
            return check;
        }

        /// <summary>
        /// True when some slice starts before 90 and ends strictly between 270 and 360.
        /// </summary>
        private bool checkSlices()
        {
            bool check = false;
            foreach(CPieSlice3D sl in myslices)
            {
                if(sl.Angle < 90 && sl.Angle + sl.Sweep > 270 && sl.Angle + sl.Sweep < 360)
                {
                    check = true;
                }
            }
            return check;
        }

        /// <summary>
        /// Rebuilds every slice from values and the current geometry, which is why the property
        /// setters call it. Sizes are rounded whole degrees and each start is the running total.
        /// Example: values 30, 60, 90 give a divider of 0.5, sizes 60, 120, 180 and starts 0, 60,
        /// 180. Rounded sizes need not sum to 360: seven equal values get 51 each and end at 357. A
        /// new Random gives fresh colours on each call.
        /// </summary>
        private void createslices()
        {
            myslices = new CPieSlice3D[values.Length];
            double devider = getslicedevider();
            int lastslice = 0;
            int slicesize = 0;

            Random rnd = new Random();
            Color clr = new Color();
            
            for (int i = 0; i < values.Length; i++)
            {
                // If the values sum to zero or less, every slice gets size 0.
                slicesize = devider > 0 ? (int)Math.Round(values[i] / devider) : 0;
                //color generation
                clr = Color.FromArgb(rnd.Next(0, 225), rnd.Next(0, 225), rnd.Next(0, 225));

                myslices[i] = new CPieSlice3D(descr[i].ToString(), m_pt, (int)m_width, (int)m_height, lastslice, slicesize, clr, m_linewidth, m_offset);
                lastslice += slicesize;
            }
        }

        /// <summary>
        /// Value per degree: the sum of values over 360. Example: a total of 720 gives 2, so a
        /// value of 90 becomes 45 degrees.
        /// </summary>
        private double getslicedevider()
        {
            double total = 0;
            for (int i = 0; i < values.Length; i++)
            {
                total += values[i];
            }
            return total / 360;            
        }       

        /// <summary>
        /// X that centres the heading over the ellipse: with m_pt.X 50, width 350 and text 150
        /// wide, 50 + (350 - 150) / 2 = 150.
        /// </summary>
        private int centreheading(Graphics gr)
        {
            SizeF mysize = new SizeF();
            mysize = gr.MeasureString(m_descr, m_ft);
            return (int)Math.Round(m_pt.X + ((m_width - mysize.Width)/2));
        }

        #endregion

        #region data routines

        private void getvalues_bycolumns(DataTable dt)
        {
            double currval = 0;

            this.values = new double[m_dt.Columns.Count];
            this.descr = new string[m_dt.Columns.Count];
            for (int y = 0; y < m_dt.Columns.Count; y++)
            {
               currval = 0;
               for (int x = 0; x < m_dt.Rows.Count; x++)
               {
                   currval +=  Convert.ToDouble(m_dt.Rows[x].ItemArray[y]);                   
               }
               descr[y] = m_dt.Columns[y].ColumnName.ToString();
               values[y] = Convert.ToDouble(currval);
            }            
        }

        private void getvalues_byrows(DataTable dt)
        {
            this.values = new double[m_dt.Rows.Count];
            this.descr = new string[m_dt.Rows.Count];
            

            for (int x = 0; x < m_dt.Rows.Count; x++)
            {
                //first column holds the description
                if (m_dt.Rows[x].ItemArray[0] is DateTime)
                {
                    descr[x] = Convert.ToDateTime(m_dt.Rows[x].ItemArray[0]).ToShortDateString();
                }
                else
                {
                    descr[x] = m_dt.Rows[x].ItemArray[0].ToString();
                }

                for (int y = 1; y < m_dt.Columns.Count; y++)
                {
                    values[x] += Convert.ToDouble(m_dt.Rows[x].ItemArray[y]);
                }
            }
        }      

        #endregion

        /// <summary>
        /// Legend placed 50 pixels right of the ellipse, one row every 20 pixels, listed from the
        /// highest Angle down. Each row has a 15 pixel swatch outlined in the slice colour and
        /// filled with s_altcolour. A highlighted slice's label is underlined and drawn in its own
        /// colour.
        /// </summary>
        private void drawvalues(Graphics gr)
        {            
            // Sorting here also restores ascending order after the draw routines reordered the
            // array.
            bubblesort();

            int x = (int)m_pt.X + (int)m_width + 50;
            int y = (int)m_pt.Y;            

            for (int i = myslices.Length - 1; i >= 0; i--)
            {
                gr.DrawRectangle(new Pen(myslices[i].s_colour, m_linewidth), x, y, 15, 15);
                gr.FillRectangle(new SolidBrush(myslices[i].s_altcolour), x, y, 15, 15);

                Font f = new Font("Arial Narrow", 10, FontStyle.Bold|FontStyle.Italic);
                if(myslices[i].s_Highlight)
                {
                    myblur.ShadowedText(new Point(x + 20, y), new Font( f.FontFamily,f.Size,f.Style|FontStyle.Underline), myslices[i].s_descr, Color.LightGray, myslices[i].s_colour, gr);
                }
                else
                {
                    myblur.ShadowedText(new Point(x + 20, y), f, myslices[i].s_descr, Color.LightGray, Color.Black, gr);
                }
                y += 20;
            }
        }

        public void f_resetHighlight()
        {
            foreach(CPieSlice3D sl in myslices)
            {
                sl.s_Highlight = false;
            }
        }

        /// <summary>
        /// Returns the index of the slice under pt, or 999 when none matches. The point must first
        /// fall inside the ellipse bounding box at m_pt; if several slices match, the highest index
        /// wins. Any exception is swallowed and the result found so far is returned.
        /// </summary>
        public int f_checkmousepos(PointF pt)
        {
            int rtn = 999;
            try
            {
                if (pt.X >= m_pt.X && pt.X <= (m_pt.X + m_width) && pt.Y >= m_pt.Y && pt.Y <= (m_pt.Y + m_height))
                {
                    for (int i = 0; i < myslices.Length; i++)
                    {
                        if (myslices[i].f_containspoint(pt))
                        {
                            rtn = i;
                        }
                    }
                }
            }
            catch { }
            return rtn;
        }

        /// <summary>
        /// memDC is disposed before releasegdi deletes the DC it wraps; the finalizer is then
        /// suppressed because the handles are already freed.
        /// </summary>
        public void Dispose()
        {
            if (memDC != null)
            {
                memDC.Dispose();
                memDC = null;
            }
            releasegdi();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer frees only the native DC and bitmap.
        /// </summary>
        ~CPieChart3D()
        {
            releasegdi();
        }

        /// <summary>
        /// Zeroing each handle after deletion makes any later call, such as from the finalizer, do
        /// nothing.
        /// </summary>
        private void releasegdi()
        {
            if (m_hMemDc != IntPtr.Zero)
            {
                DeleteDC(m_hMemDc);
                m_hMemDc = IntPtr.Zero;
            }
            if (m_hBmp != IntPtr.Zero)
            {
                DeleteObject(m_hBmp);
                m_hBmp = IntPtr.Zero;
            }
        }

        #region properties

        /// <summary>
        /// The setter adds 40 to Y so the heading, drawn 40 above m_pt.Y, lands at the given point;
        /// the getter returns the shifted value.
        /// </summary>
        public PointF s_initialpointF
        {
            get { return m_pt; }
            set
            {
                this.m_pt = value;
                m_pt.Y += 40;
                if (myslices != null)
                    createslices();
            }
        }
        /// <summary>
        /// Changing a size rebuilds the slices, which also gives them new random colours.
        /// </summary>
        public double s_width
        {
            get { return m_width; }
            set
            {
                m_width = value;
                if (myslices != null)
                    createslices();
            }
        }
        public double s_height
        {
            get { return m_height; }
            set
            {
                m_height = value;
                if (myslices != null)
                    createslices();
            }
        }
        public string s_descr
        {
            get
            {
                return m_descr;
            }
            set
            {
                this.m_descr = value;
                if (myslices != null)
                    createslices();
            }
        }
        public float s_linewidth
        {
            get
            {
                return m_linewidth;
            }
            set
            {
                m_linewidth = value;
                if (myslices != null)
                    createslices();
            }
        }
        public double s_offset
        {
            get
            {
                return m_offset;
            }
            set
            {
                m_offset = value;
                if (myslices != null)
                    createslices();
            }
        }
        /// <summary>
        /// Font and colour setters do not rebuild slices; a new font takes effect on the next draw.
        /// </summary>
        public Font s_font
        {
            get { return m_ft; }
            set
            {
                m_ft = value;
            }
        }
        public Color s_fontcolour
        {
            get { return m_colour; }
            set
            {
                m_colour = value;
            }
        }
        /// <summary>
        /// Exposes the live array, whose order follows the last draw.
        /// </summary>
        public CPieSlice3D[] s_myslices
        {
            
            get
            {
                return myslices;
            }
        }


        #endregion

    }
}
