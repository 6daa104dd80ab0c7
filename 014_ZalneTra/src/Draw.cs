/*
 * Paints onto a bitmap in place, either filling all of it with a color or brush or outlining it
 * with a pen-stroked rectangle. Each static method draws through a Graphics it disposes and
 * returns the same bitmap object it received. The instance overloads store that result back in
 * BitmapSource and return this, so calls chain, e.g. new
 * Draw(bmp).Background(Color.White).DrawBorder(Color.Black, 4).
 */
using System.Drawing;

namespace ZalneTra
{
    public class Draw
    {
        #region Properties

        private Bitmap m_bmpSource;
        public Bitmap BitmapSource
        {
            set { m_bmpSource = value; }
            get { return m_bmpSource; }
        }

        #endregion

        #region Constructors

        public Draw(Bitmap bmpSource)
        {
            m_bmpSource = bmpSource;
        }

        #endregion

        #region Instance

        public Draw Background(Color cBackColor)
        {
            m_bmpSource = Background(m_bmpSource, cBackColor);

            return this;
        }
        public Draw Background(Brush bFillBrush)
        {
            m_bmpSource = Background(m_bmpSource, bFillBrush);

            return this;
        }
        /// <summary>
        /// Clear overwrites every pixel, alpha included, so no earlier content shows through; a
        /// null bitmap yields null instead of an exception.
        /// </summary>
        public static Bitmap Background(Bitmap bmpSource, Color cBackColor)
        {
            if (bmpSource == null) return null;

            Graphics gBitmap = Graphics.FromImage(bmpSource);

            gBitmap.Clear(cBackColor);
            gBitmap.Dispose();

            return bmpSource;
        }
        /// <summary>
        /// The fill rectangle starts at (0,0) and takes the bitmap's full Size, so the brush is
        /// applied over every pixel.
        /// </summary>
        public static Bitmap Background(Bitmap bmpSource, Brush bFillBrush)
        {
            Graphics gBitmap = Graphics.FromImage(bmpSource);

            // Create the area to fill
            var rBitmap = new Rectangle(new Point(0, 0), bmpSource.Size);

            // Fill
            var brush = bFillBrush;

            gBitmap.FillRectangle(brush, rBitmap);
            gBitmap.Dispose();

            // return
            return bmpSource;
        }

        public Draw DrawBorder(Color cBorderColor, int iBorderWidth)
        {
            m_bmpSource = DrawBorder(m_bmpSource, cBorderColor, iBorderWidth, System.Drawing.Drawing2D.DashStyle.Solid);

            return this;
        }
        public Draw DrawBorder(Color cBorderColor, int iBorderWidth, System.Drawing.Drawing2D.DashStyle eLineType)
        {
            m_bmpSource = DrawBorder(m_bmpSource, cBorderColor, iBorderWidth, eLineType);

            return this;
        }
        public static Bitmap DrawBorder(Bitmap bmpSource, Color cBorderColor, int iBorderWidth)
        {
            return DrawBorder(bmpSource, cBorderColor, iBorderWidth, System.Drawing.Drawing2D.DashStyle.Solid);
        }
        public static Bitmap DrawBorder(Bitmap bmpSource, Color cBorderColor, int iBorderWidth, System.Drawing.Drawing2D.DashStyle eLineType)
        {
            if (bmpSource == null) return null;
            // A zero width returns the bitmap untouched without creating a Graphics.
            if (iBorderWidth == 0) return bmpSource;

            Graphics gBitmap = Graphics.FromImage(bmpSource);

            // GDI+ centres a pen on the rectangle's outline, so insetting by half the width keeps
            // the stroke inside the bitmap. Example: a 100x80 bitmap with width 10 gives a
            // rectangle at (5,5) of 90x70, whose stroke spans 0-10 and 90-100 across and 0-10 and
            // 70-80 down.
            int iRemainder = iBorderWidth / 2;
            int width = bmpSource.Width - iBorderWidth;
            int height = bmpSource.Height - iBorderWidth;

            var rDrawRegion = new Rectangle(iRemainder, iRemainder, width, height);

            var pen = new Pen(cBorderColor, (float)iBorderWidth);
            // The dash pattern lives on the pen, which is why the shorter overloads pass Solid
            // explicitly.
            pen.DashStyle = eLineType;

            gBitmap.DrawRectangle(pen, rDrawRegion);
            gBitmap.Dispose();

            return bmpSource;

        }
        #endregion
    }
}
