/*
 * Draws a stacked two-series bar chart with a pseudo-3D box from a DataTable, first into a
 * 1000x1000 off-screen GDI bitmap and then onto a panel or form. A constructor reads the rows into
 * labels and two value arrays, sets up the memory DC over the bitmap, sizes the bars and builds
 * one CExtendedBar per row. drawGraph clears the buffer, draws heading, box, scale, legend and
 * bars in that order, then blits the buffer to the screen. f_checkSelected hit-tests a point
 * against the bars, recolours the legend swatches and redraws, so it depends on the constructor
 * having set memDC, clientDC and myBars.
 */
namespace Pelravel
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Drawing.Drawing2D;
	using System.Runtime.InteropServices;
	public class CExtendedBarChart
	{
		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		public static extern Bool DeleteDC(IntPtr hdc);
		[DllImport("gdi32.dll", ExactSpelling = true)]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		public static extern Bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hObject, int width, int height);
		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		public static extern Bool BitBlt(IntPtr hObject, int nXDest, int nYDest,
			int nWidth, int nHeight, IntPtr hObjSource,
			int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
		/// <summary>
		/// Raster operation codes for BitBlt; drawGraph passes SRCCOPY for a straight copy of the
		/// buffer.
		/// </summary>
		public enum TernaryRasterOperations
		{
			SRCCOPY    =     0x00CC0020, /* dest = source                   */
			SRCPAINT    =    0x00EE0086, /* dest = source OR dest           */
			SRCAND    =     0x008800C6, /* dest = source AND dest          */
			SRCINVERT   =   0x00660046, /* dest = source XOR dest          */
			SRCERASE    =    0x00440328, /* dest = source AND (NOT dest )   */
			NOTSRCCOPY   =   0x00330008, /* dest = (NOT source)             */
			NOTSRCERASE   =  0x001100A6, /* dest = (NOT src) AND (NOT dest) */
			MERGECOPY    =   0x00C000CA, /* dest = (source AND pattern)     */
			MERGEPAINT   =   0x00BB0226, /* dest = (NOT source) OR dest     */
			PATCOPY    =     0x00F00021, /* dest = pattern                  */
			PATPAINT    =    0x00FB0A09, /* dest = DPSnoo                   */
			PATINVERT   =   0x005A0049, /* dest = pattern XOR dest         */
			DSTINVERT   =   0x00550009, /* dest = (NOT dest)               */
			BLACKNESS   =   0x00000042, /* dest = BLACK                    */
			WHITENESS   =   0x00FF0062, /* dest = WHITE                    */
		};
		/// <summary>
		/// Maps the 0/1 BOOL results of the GDI calls above.
		/// </summary>
		public enum Bool
		{
			False = 0,
			True,
		};

		CBlur myblur = new CBlur();
		/// <summary>
		/// values[0] holds the bottom series (table column 1) and values[1] the top series (column
		/// 2), index-aligned with descr.
		/// </summary>
		double[][] values = new double[2][];
		private System.Data.DataTable m_dt;
		Font m_fttext = new System.Drawing.Font("Arial Narrow",8,FontStyle.Bold|FontStyle.Italic);
		Font m_ftheading = new System.Drawing.Font("Arial Narrow",14,FontStyle.Bold|FontStyle.Italic);
		string[] descr; 
		Color m_textcolour = Color.Black;
		Color selectedColor = Color.MidnightBlue;
		Color colourTop = Color.Peru;
		Color colourBottom = Color.DarkOliveGreen;
		/// <summary>
		/// Plot box corners; GetValues_ByRows, createbars and every draw method measure from these
		/// four fields.
		/// </summary>
		int m_OutlineStartX;
		int m_OutlineStartY;
		int m_OutlineEndX;
		int m_OutlineEndY;
		int m_LineWidth = 1;
		string m_descr = "My Extended Bar Chart";
		string m_bottom = "Income";
		string m_top = "Expenses";
		float barWidth;
		/// <summary>
		/// Offset of the back plane: back edges are drawn 40 px right and 38 px up from the front
		/// edges to suggest depth.
		/// </summary>
		int angleX = 40;
		int angleY = 38;
		CExtendedBar[] myBars;
		// used for double buffering
		Graphics memDC;
		Graphics clientDC;
		IntPtr m_hMemDc;
		IntPtr m_hBmp;

		public CExtendedBarChart(Point pt,int width,int height,DataTable dt,Panel pnl)
		{
			m_dt = dt;
			
			// The box starts 70 px right and 75 px below pt, leaving room for scale labels and
			// heading; e.g. pt (10,10), width 500, height 400 gives start (80,85) and end
			// (510,410).
			m_OutlineStartX = pt.X+70;
			m_OutlineStartY = pt.Y+75;
			m_OutlineEndX = pt.X+width;
			m_OutlineEndY = pt.Y+height;
			//THIS FOR TABLES THAT HAVE ROWS ON THE HORIZONTAL AXIS
			GetValues_ByRows();
			// The back buffer is fixed at 1000x1000, so anything drawn outside that area never
			// reaches the screen.
			Bitmap image= new Bitmap(1000, 1000); 
			clientDC = pnl.CreateGraphics();
			// The HDC stays locked until ReleaseHdc, so the compatible DC and bitmap are set up
			// before clientDC is released.
			IntPtr pDC = clientDC.GetHdc();
			IntPtr cDC = CreateCompatibleDC(pDC);
			m_hMemDc = cDC;
			m_hBmp = image.GetHbitmap();
			SelectObject(cDC, m_hBmp);
			memDC = Graphics.FromHdc(cDC);
			clientDC.ReleaseHdc(pDC);
			//dec for bars and gaps
			barWidth = (float)(m_OutlineEndX-m_OutlineStartX-30)/(float)((values[0].Length*2)-1);
			if (barWidth>18)
			{
				barWidth=18;
			}
			//create bars
			createbars();

		}
		/// <summary>
		/// Same setup as the panel constructor, but targeting the form's client area.
		/// </summary>
		public CExtendedBarChart(Point pt,int width,int height,DataTable dt,Form frm)
		{
			m_dt = dt;
			m_OutlineStartX = pt.X+70;
			m_OutlineStartY = pt.Y+75;
			m_OutlineEndX = pt.X+width;
			m_OutlineEndY = pt.Y+height;
			//THIS FOR TABLES THAT HAVE ROWS ON THE HORIZONTAL AXIS
			GetValues_ByRows();
			Bitmap image= new Bitmap(1000, 1000); 
			clientDC = frm.CreateGraphics();
			IntPtr pDC = clientDC.GetHdc();
			IntPtr cDC = CreateCompatibleDC(pDC);
			m_hMemDc = cDC;
			m_hBmp = image.GetHbitmap();
			SelectObject(cDC, m_hBmp);
			memDC = Graphics.FromHdc(cDC);
			clientDC.ReleaseHdc(pDC);
			//dec for bars and gaps
			barWidth = (float)(m_OutlineEndX-m_OutlineStartX-30)/(float)((values[0].Length*2)-1);
			if (barWidth>18)
			{
				barWidth=18;
			}
			//create bars
			createbars();

		}
		// The memory DC and the GDI copy of the back buffer live as long as the chart.
		~CExtendedBarChart()
		{
			DeleteDC(m_hMemDc);
			DeleteObject(m_hBmp);
		}

		
		/// <summary>
		/// Bars are drawn last so they cover the grid and back wall.
		/// </summary>
		private void Draw(System.Drawing.Graphics gr)
		{
			gr.SmoothingMode = SmoothingMode.AntiAlias;
			gr.CompositingQuality = CompositingQuality.HighQuality;
			gr.InterpolationMode = InterpolationMode.High;
			gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			myblur.ShadowedText(new Point(centreheading(gr),m_OutlineStartY-75),m_ftheading,m_descr,Color.LightGray,Color.Black,gr);
			DrawOutline(gr,m_LineWidth);
			
			DrawMeasures(MaxArrayValue(values),barWidth,m_LineWidth,Color.Black,gr);
			drawBarDescr(gr);
			foreach(CExtendedBar bar in myBars)
			{
				bar.draw(gr);
			}
		}
		/// <summary>
		/// Each call repaints the whole buffer from scratch, so colour changes made by
		/// f_checkSelected show up on the next call.
		/// </summary>
		public void drawGraph()
		{
			//this will clear our backbuffer
			memDC.FillRectangle(new SolidBrush(Color.White),new Rectangle(new Point(0,0),new Size(1000,1000)));
			//pass to main draw function with the backbuffer
			Draw(memDC); 
			//this will draw the backbuffer onto our clientDC
			IntPtr pDC = clientDC.GetHdc();
			// Copies the full 1000x1000 buffer to the client origin; both HDCs are released
			// afterwards so the Graphics objects can be used again.
			IntPtr cDC = memDC.GetHdc();
			BitBlt(pDC, 0, 0, 1000, 1000, cDC, 0, 0, TernaryRasterOperations.SRCCOPY);
			clientDC.ReleaseHdc(pDC);
			memDC.ReleaseHdc(cDC);
		}
		/// <summary>
		/// The legend sits 20 px right of the back plane's right edge, with the top-series swatch
		/// first and the bottom one 25 px lower. The swatch colours are colourTop and colourBottom,
		/// which f_checkSelected switches while a bar is hit.
		/// </summary>
		private void drawBarDescr(Graphics gr)
		{
			Font boldt = new System.Drawing.Font(m_fttext.FontFamily,m_fttext.Size+2,m_fttext.Style|FontStyle.Bold);
			int spacerX = m_OutlineEndX + angleX+20;
			int spacerY = m_OutlineStartY-angleY;
			gr.DrawRectangle(new Pen(colourTop,m_LineWidth),new Rectangle(spacerX,spacerY,15,15));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(colourTop,150)),new Rectangle(spacerX,spacerY,15,15));
			myblur.ShadowedText(new Point(spacerX+20,spacerY),boldt,m_top,Color.LightGray,Color.Black,gr);
			spacerY=spacerY+25;
			gr.DrawRectangle(new Pen(colourBottom,m_LineWidth),new Rectangle(spacerX,spacerY,15,15));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(colourBottom,150)),new Rectangle(spacerX,spacerY,15,15));
			myblur.ShadowedText(new Point(spacerX+20,spacerY),boldt,m_bottom,Color.LightGray,Color.Black,gr);
			
		}
		/// <summary>
		/// scale is data units per pixel of plot height, taken from the largest stacked total; e.g.
		/// max 500 over a 325 px box gives about 1.538, so a value of 200 becomes 130 px.
		/// </summary>
		private void createbars()
		{
			myBars = new CExtendedBar[values[0].Length];
			float scale = (float)MaxArrayValue(values)/(m_OutlineEndY-m_OutlineStartY);
			// All-zero (or empty) data would give scale 0 and a division by zero below, so 1 is
			// used instead.
			if (scale == 0)
			{
				scale = 1;
			}
			// The first bar starts 25 px inside the left axis, and each next bar is 2*barWidth
			// further right, so each gap equals one bar width.
			int x = 25 + m_OutlineStartX;
			int y = 0;
			for(int i=0;i<values[0].Length;i++)
			{
				// Convert.ToInt32 rounds the value to a whole number before scaling, so fractional
				// data loses its fraction here.
				int barHeightBottom = (int)System.Math.Round(Convert.ToInt32(values[0][i])/scale);
				int barHeightTop = (int)System.Math.Round(Convert.ToInt32(values[1][i])/scale);
				int rowwidth = (int)System.Math.Round(barWidth);
				//draw first bar from bottom
				y=(m_OutlineEndY-barHeightBottom);
				// The bottom bar's top-left corner sits at the floor minus its height, lifted
				// another 13 px.
				y-=13;
				CExtendedBottomBar bar1 = new CExtendedBottomBar(new Point(x,y),rowwidth,barHeightBottom,Color.DarkOliveGreen,m_LineWidth);
				//subsqeuent bars must take into account height of bar below
				y-=barHeightTop;
				CExtendedTopBar bar2 = new CExtendedTopBar(new Point(x,y),rowwidth,barHeightTop,Color.Peru,m_LineWidth);
				// CExtendedBar receives the top bar before the bottom bar, with the row's label
				// and the current text font.
				myBars[i] = new CExtendedBar(descr[i],m_fttext,bar2,bar1);
				
				x+=(int)(barWidth*2);
			}
		}
		
		/// <summary>
		/// The parameter hides the field of the same name. Draws the front axes, the slanted floor,
		/// the left wall, then the back wall with a vertical gradient, and finally the grid lines.
		/// </summary>
		private void DrawOutline(Graphics gr,int m_LineWidth)
		{
			//main axises
			
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX,m_OutlineStartY),
				new Point(m_OutlineStartX,m_OutlineEndY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX,m_OutlineEndY),
				new Point(m_OutlineEndX,m_OutlineEndY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX,m_OutlineEndY),
				new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineEndX,m_OutlineEndY),
				new Point(m_OutlineEndX+angleX,m_OutlineEndY-angleY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY),
				new Point(m_OutlineEndX+angleX,m_OutlineEndY-angleY));
			//base fill
			Point[] points = new Point[4];
			points[0] = new Point(m_OutlineStartX,m_OutlineEndY);
			points[1] = new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY);
			points[2] = new Point(m_OutlineEndX+angleX,m_OutlineEndY-angleY);
			points[3] = new Point(m_OutlineEndX,m_OutlineEndY);
			gr.FillPolygon(new SolidBrush(Color.FromArgb(150,Color.Gray)),points);
			//left side
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY),
				new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX,m_OutlineStartY),
				new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY));
			points = new Point[4];
			points[0] = new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY);
			points[1] = new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY);
			points[2] = new Point(m_OutlineStartX,m_OutlineStartY);
			points[3] = new Point(m_OutlineStartX,m_OutlineEndY);
			gr.FillPolygon(new SolidBrush(Color.FromArgb(75,Color.Gray)),points);
			//top face
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY),
				new Point(m_OutlineEndX+angleX,m_OutlineStartY-angleY));
			gr.DrawLine(
				new Pen(Color.Black,m_LineWidth),
				new Point(m_OutlineEndX+angleX,m_OutlineStartY-angleY),
				new Point(m_OutlineEndX+angleX,m_OutlineEndY-angleY));
			points = new Point[4];
			points[0] = new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY);
			points[1] = new Point(m_OutlineEndX+angleX,m_OutlineStartY-angleY);
			points[2] = new Point(m_OutlineEndX+angleX,m_OutlineEndY-angleY);
			points[3] = new Point(m_OutlineStartX+angleX,m_OutlineEndY-angleY);
			LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(points[0].X,points[0].Y,(m_OutlineEndX-points[0].X),(m_OutlineEndY-points[0].Y)),Color.FromArgb(150,Color.Green),Color.FromArgb(75,Color.Gray),LinearGradientMode.Vertical);
			gr.FillPolygon(lgb,points);
			//draw grid
			double scale = (m_OutlineEndY-m_OutlineStartY)/10d;
			for(int i=0;i<10;i++)
			{
				gr.DrawLine(new Pen(Color.Gray,m_LineWidth),new Point(m_OutlineStartX,m_OutlineStartY+(int)System.Math.Round(scale*i)),new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY+(int)System.Math.Round(scale*i)));
				gr.DrawLine(new Pen(Color.Gray,m_LineWidth),new Point(m_OutlineStartX+angleX,m_OutlineStartY-angleY+(int)System.Math.Round(scale*i)),new Point(m_OutlineEndX+angleX,m_OutlineStartY-angleY+(int)System.Math.Round(scale*i)));
			}
		}
		/// <summary>
		/// Draws ten ticks from max down to max/10 in steps of max/10; e.g. max 500 gives 500.00,
		/// 450.00 … 50.00, with no zero label. Labels start left of the axis by the width of the
		/// max label plus 8 px.
		/// </summary>
		private void DrawMeasures(double max,float barwidth,int m_LineWidth,Color colour,Graphics gr)
		{
			float scale = (m_OutlineEndY-m_OutlineStartY)/10f;
			float yPos = m_OutlineStartY;
			SizeF SizeOfString =gr.MeasureString(string.Format("{0:F2}",max),m_fttext);
			for(int i=0;i<10;i++)
			{
				gr.DrawLine(new Pen(colour,m_LineWidth),new Point(m_OutlineStartX-4,(int)yPos),new Point(m_OutlineStartX+4,(int)yPos));
				gr.DrawString(string.Format("{0:F2}",max-((max/10)*i)),m_fttext,new SolidBrush(colour),new Point(m_OutlineStartX-((int)SizeOfString.Width+8),(int)yPos-7));
				yPos+=scale;
			}
		}
		/// <summary>
		/// Hit-tests every bar; any top hit highlights the top legend swatch and any bottom hit
		/// highlights the bottom one, otherwise each goes back to its default colour. It redraws on
		/// every call.
		/// </summary>
		public void f_checkSelected(Point pt)
		{
			
			bool foundtop = false;
			bool foundbottom = false;
			foreach(CExtendedBar bar in myBars)
			{
				if(bar.f_checkTopSelected(pt))
				{
					colourTop = Color.FromArgb(255,100,20,00);
					foundtop = true;
				}
				if(bar.f_checkBottomSelected(pt))
				{
					colourBottom = Color.FromArgb(255,100,20,00);
					foundbottom = true;
				}
			}

			if(!foundtop)
			{
				colourTop = Color.Peru;
			}
			if(!foundbottom)
			{
				colourBottom = Color.DarkOliveGreen;
			}
			drawGraph();
		}
		/// <summary>
		/// Only passes the reset to each bar; nothing is redrawn here.
		/// </summary>
		public void f_resetSelected()
		{
			foreach(CExtendedBar bar in myBars)
			{
				bar.f_resetSelected();
			}
		}

		/// <summary>
		/// Returns the x that centres the heading over the box width; a heading wider than the box
		/// gives an x left of the box start.
		/// </summary>
		private int centreheading(Graphics gr)
		{
			SizeF textSize = new SizeF();
			
			textSize = gr.MeasureString(m_descr,m_ftheading);
		
			return (int)System.Math.Round(m_OutlineStartX + ((m_OutlineEndX-m_OutlineStartX-(textSize.Width))/2));
		}
		/// <summary>
		/// Returns the largest per-row sum of both series. It starts from 0, so empty or
		/// all-negative data gives 0, and it reads array[1] at the same indexes as array[0].
		/// </summary>
		private double MaxArrayValue(double[][] array)
		{
			double maxValue = 0;
			for(int i=0;i<array[0].Length;i++)
			{
				if((array[0][i]+array[1][i])>maxValue)
				{
					maxValue = (array[0][i]+array[1][i]);
				}
			}
			return maxValue;
		}
		private void GetValues_ByRows()
		{
			descr = new string[m_dt.Rows.Count];
			values[0] = new double[m_dt.Rows.Count];
			values[1] = new double[m_dt.Rows.Count];
			for(int r=0;r<m_dt.Rows.Count;r++)
			{
				if(m_dt.Rows[r].ItemArray[0] is DateTime)
				{
					descr[r] = Convert.ToDateTime(m_dt.Rows[r].ItemArray[0]).ToShortDateString();
				}
				else
				{
					descr[r] = m_dt.Rows[r].ItemArray[0].ToString();
				}
				values[0][r] = Convert.ToDouble(m_dt.Rows[r].ItemArray[1]);
				values[1][r] = Convert.ToDouble(m_dt.Rows[r].ItemArray[2]);
			}
		}

		/// <summary>
		/// Changes to these properties appear on the next drawGraph; the bars keep the font and
		/// line width they were given in the constructor.
		/// </summary>
		public Font s_Heading_Font
		{
			get{return m_ftheading;}
			set{m_ftheading = value;}
		}
		public Font s_Text_Font
		{
			get{return m_fttext;}
			set{m_fttext = value;}
		}
		public string s_Descr
		{
			get{return m_descr;}
			set{m_descr = value;}
		}
		public int s_LineWidth
		{
			get{return m_LineWidth;}
			set{m_LineWidth = value;}
		}
		public string s_BOTTOMBAR_DESCR
		{
			get{return m_bottom;}
			set{m_bottom = value;}
		}
		public string s_TOPBAR_DESCR
		{
			get{return m_top;}
			set{m_top = value;}
		}
	}
}
