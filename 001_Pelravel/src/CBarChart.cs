/*
 * Draws a pseudo-3D bar chart from a DataTable, where the first column of each row gives a label
 * and the second gives a value. Each constructor reads the rows, fixes the plot box and bar width,
 * builds a 1000×1000 back buffer in a GDI memory device context, and creates one CBar per row.
 * drawGraph clears that buffer, calls Draw to paint the heading, slanted box, scale, bars and
 * labels, then BitBlts the buffer onto clientDC. f_checkSelected resets every bar, tints any bar
 * under the given point, and redraws.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace Pelravel
{
	public class CBarChart
	{
		/// <summary>
		/// Mirrors the Win32 BOOL returned by the imported GDI calls, where zero means failure.
		/// </summary>
		public enum Bool
		{
			False = 0,
			True,
		}

		/// <summary>
		/// GDI raster operation codes for BitBlt; drawGraph passes only SRCCOPY, a plain copy of
		/// source pixels.
		/// </summary>
		public enum TernaryRasterOperations
		{
			SRCCOPY = 0x00CC0020,
			SRCPAINT = 0x00EE0086,
			SRCAND = 0x008800C6,
			SRCINVERT = 0x00660046,
			SRCERASE = 0x00440328,
			NOTSRCCOPY = 0x00330008,
			NOTSRCERASE = 0x001100A6,
			MERGECOPY = 0x00C000CA,
			MERGEPAINT = 0x00BB0226,
			PATCOPY = 0x00F00021,
			PATPAINT = 0x00FB0A09,
			PATINVERT = 0x005A0049,
			DSTINVERT = 0x00550009,
			BLACKNESS = 0x00000042,
			WHITENESS = 0x00FF0062
		}

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", SetLastError = true, ExactSpelling = true)]
		public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

		[DllImport("gdi32.dll", EntryPoint = "DeleteDC", SetLastError = true, ExactSpelling = true)]
		public static extern Bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll", EntryPoint = "SelectObject", ExactSpelling = true)]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject", SetLastError = true, ExactSpelling = true)]
		public static extern Bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap", SetLastError = true, ExactSpelling = true)]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hObject, int width, int height);

		/// <summary>
		/// Copies a block of pixels from the source DC to the destination DC, combining them by the
		/// given raster operation.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "BitBlt", SetLastError = true, ExactSpelling = true)]
		public static extern Bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
		

		private DataTable m_dt;
		private CBlur myblur = new CBlur();
		private Font m_fttext = new Font("Arial Narrow", 9, FontStyle.Bold | FontStyle.Italic);
		private Font m_ftheading = new Font("Arial Narrow", 14, FontStyle.Bold | FontStyle.Italic);
		private Color m_textcolour = Color.Black;
		private string[] descr;
		private double[] values;
		/// <summary>
		/// Corners of the front plot box in target pixels. The start is inset 70 px right of the
		/// constructor point to leave room for scale labels, and 75 px down to leave room for the
		/// heading.
		/// </summary>
		private int m_OutlineStartX;
		private int m_OutlineStartY;
		private int m_OutlineEndX;
		private int m_OutlineEndY;
		private int m_LineWidth = 1;
		/// <summary>
		/// Pixel width of one bar, capped at 18. Each bar is placed twice this far from the
		/// previous one, so the gap between bars equals one bar width.
		/// </summary>
		private float barWidth;
		/// <summary>
		/// Cursor for the side legend. Draw resets it, and each drawSideDescr call moves it down.
		/// </summary>
		private int descrX;
		private int descrY;
		private CBar[] myBars;
		private string m_descr = "My Bar Chart";
		private string m_bottom = "Income";
		private string m_top = "Expenses";
		/// <summary>
		/// Offset from the front edges to the back wall, which produces the depth slant of the box.
		/// </summary>
		private int angleX = 40;
		private int angleY = 38;
		private System.Random rnd = new System.Random();
		/// <summary>
		/// memDC paints into the back buffer; clientDC is the destination that drawGraph copies the
		/// buffer to.
		/// </summary>
		private Graphics memDC;
		private Graphics clientDC;
		/// <summary>
		/// Native handles that the finalizer releases.
		/// </summary>
		private IntPtr m_hMemDc;
		private IntPtr m_hBmp;


		public CBarChart(Point pt, int width, int height, DataTable dt)
		{
			m_dt = dt;
			m_OutlineStartX = pt.X +70;
			m_OutlineStartY = pt.Y +75;
			m_OutlineEndX = pt.X + width;
			m_OutlineEndY = pt.Y + height;
			GetValues_ByRows();
			// With width 500 and 5 rows, the plot spans 430 px, so (430 - 30) / (5*2 - 1) = 44.4;
			// the cap below then lowers this to 18.
			barWidth = (float)(m_OutlineEndX - m_OutlineStartX - 30) / (values.Length*2 - 1);

			Bitmap memBmp = new Bitmap(1000, 1000);           
			// Here clientDC wraps memBmp itself, so drawGraph copies the chart into that managed
			// bitmap.
			clientDC = Graphics.FromImage(memBmp); 
			IntPtr hdc = clientDC.GetHdc();
			IntPtr memory = CreateCompatibleDC(hdc);
			m_hMemDc = memory;
			// GetHbitmap makes a separate GDI bitmap. Selecting it into a DC compatible with
			// clientDC lets memDC draw into it.
			m_hBmp = memBmp.GetHbitmap();
			SelectObject(memory, m_hBmp);
			memDC = Graphics.FromHdc(memory);
			// The HDC is released before anything else is drawn through clientDC, because a GDI+
			// Graphics cannot be used while its HDC is held.
			clientDC.ReleaseHdc(hdc);
            
            // The cap must come before createBars, which reads barWidth for both bar size and bar
            // spacing.
            if (barWidth > 18)
            {
                barWidth = 18;
            }
			createBars();
		}


		public CBarChart(Point pt, int width, int height, DataTable dt, Form frm)
		{
			m_dt = dt;
			m_OutlineStartX = pt.X +70;
			m_OutlineStartY = pt.Y +75;
			m_OutlineEndX = pt.X + width;
			m_OutlineEndY = pt.Y + height;
			GetValues_ByRows();
			barWidth = (float)(m_OutlineEndX - m_OutlineStartX - 30) / (values.Length*2 - 1);

			Bitmap memBmp = new Bitmap(1000, 1000);           
			// The chart is copied onto the form's client area.
			clientDC = frm.CreateGraphics(); 
			
			IntPtr hdc = clientDC.GetHdc();
			IntPtr memory = CreateCompatibleDC(hdc);
			m_hMemDc = memory;
			m_hBmp = memBmp.GetHbitmap();
			SelectObject(memory, m_hBmp);
			memDC = Graphics.FromHdc(memory);
			clientDC.ReleaseHdc(hdc);
            
			if (barWidth > 18)
			{
				barWidth = 18;
			}

			createBars();
			
		}

      
		public CBarChart(Point pt, int width, int height, DataTable dt, Panel pnl)
		{
			m_dt = dt;
			m_OutlineStartX = pt.X +70;
			m_OutlineStartY = pt.Y +75;
			m_OutlineEndX = pt.X + width;
			m_OutlineEndY = pt.Y + height;
			GetValues_ByRows();
			barWidth = (float)(m_OutlineEndX - m_OutlineStartX - 30) / (values.Length*2 - 1);

			Bitmap memBmp = new Bitmap(1000, 1000);           
			// The chart is copied onto the panel's surface.
			clientDC = pnl.CreateGraphics();
			IntPtr hdc = clientDC.GetHdc();

			IntPtr memory = CreateCompatibleDC(hdc);
			m_hMemDc = memory;
			m_hBmp = memBmp.GetHbitmap();
			SelectObject(memory, m_hBmp);
			memDC = Graphics.FromHdc(memory);
			clientDC.ReleaseHdc(hdc);
            
			if (barWidth > 18)
			{
				barWidth = 18;
			}
			createBars();
		}
		
		// The memory DC and the GDI copy of the back buffer live as long as the chart.
		~CBarChart()
		{
			// The DC is deleted before the bitmap, so the bitmap is no longer selected into a DC
			// when it is freed.
			DeleteDC(m_hMemDc);
			DeleteObject(m_hBmp);
		}


		//check if one of our bars is selected
		public void f_checkSelected(Point pt)
		{
           
			// Every bar is reset first, so only a bar under pt stays highlighted after the loop.
			foreach (CBar tempBar in myBars)
			{
					tempBar.f_resetSelected();
				
                    if (tempBar.f_checkSelected(pt))
					{
						//do our shading for the selected bar!
						tempBar.colour = HSBColor.ShiftBrighness(HSBColor.ShiftHue(tempBar.colour, 10), 70);
					
					}
				}

         // Redraws at once so the new highlight appears.
         drawGraph();
		}

		public void drawGraph()
		{
			
			// Clears the whole 1000×1000 buffer, not just the chart area.
			memDC.FillRectangle(new SolidBrush(Color.White), new Rectangle(new Point(0, 0), new Size(1000, 1000)));
			this.Draw(memDC);
			

			   
			// Both HDCs are held only for the blit and are released after it, so both Graphics
			// objects can be drawn with again.
			IntPtr screenDC = clientDC.GetHdc();
			IntPtr memDCH = memDC.GetHdc();
			BitBlt(screenDC, 0, 0, 1000, 1000, memDCH, 0, 0, TernaryRasterOperations.SRCCOPY);
			clientDC.ReleaseHdc(screenDC);
			memDC.ReleaseHdc(memDCH);

			
		}
		public void Draw(Graphics gr)
		{
		
			gr.SmoothingMode = SmoothingMode.AntiAlias;
			gr.CompositingQuality = CompositingQuality.HighQuality;
			gr.InterpolationMode = InterpolationMode.High;
			gr.TextRenderingHint = TextRenderingHint.AntiAlias;
			//heading
			myblur.ShadowedText(new Point(centreheading(gr), m_OutlineStartY - 75), m_ftheading, m_descr, Color.LightGray, Color.Black, gr);

			//calculate where the descr bar should start
			descrX = m_OutlineEndX + 60;
			// The legend starts angleY (38) px above the plot top, level with the top of the back
			// wall, and 20 px right of the back wall's right edge.
			descrY = m_OutlineStartY - 38;

			// draw outlines
			DrawOutline(gr, m_LineWidth);
			// Uses the same maximum as createBars, so the scale ticks line up with the bar
			// heights.
			DrawMeasures(MaxArrayValue(values), barWidth, m_LineWidth, Color.Black, gr);

			// Bars are painted after the outline so they sit in front of the walls and floor.
			foreach (CBar tmpBar in myBars)
			{
				tmpBar.draw(gr);
				drawDescrValues(tmpBar, gr);
			}

		}

		//create a set of bars
		private void createBars()
		{			
			myBars = new CBar[values.Length];
			// Value units per pixel of plot height. With a maximum of 200 over 400 px, multi is
			// 0.5 and a value of 50 gives a 100 px bar. If every value is 0 or less, multi is 0
			// and every bar gets zero height.
			float multi = (float)(MaxArrayValue(values)) / (m_OutlineEndY - m_OutlineStartY);
			// The first bar starts 25 px right of the left axis.
			int Xpos = 25 + m_OutlineStartX;
			int Ypos = 0;

			for (int i = 0; i < values.Length; i++) //create some bars
			{
				//calculate height
				int height = multi > 0 ? (int)(Math.Round(Convert.ToInt32(values[i]) / multi)) : 0;
				int width = (int)(Math.Round(barWidth));

				// Each channel is random in 50–199, since Next excludes its upper bound, and the
				// colour is then darkened by 130. Colours therefore change every time a chart is
				// built.
				Color barcolour = HSBColor.ShiftBrighness(Color.FromArgb(rnd.Next(50,200), rnd.Next(50,200), rnd.Next(50, 200)), -130);

				// The bar top is the plot bottom minus the height, raised a further 13 px;
				// drawDescrValues adds these 13 px back to reach the plot bottom.
				Ypos = m_OutlineEndY - height;
				Ypos -= 13;

				myBars[i] = new CBar(descr[i], new Point(Xpos, Ypos), width, height, barcolour, m_LineWidth);
				// Advances two bar widths, leaving a gap of one bar width.
				Xpos += (int)(barWidth*2);
			}
			
		}
	

		private void drawDescrValues(CBar bar, Graphics gr)
		{
			// Up to 14 rows are labelled in the side legend. With more rows, each bar gets a
			// vertical label under it instead.
			if (values.Length <= 14)
			{
				if (bar.selected)
					drawSideDescr(bar.descr, new Font(m_fttext.FontFamily, m_fttext.Size, m_fttext.Style | FontStyle.Underline), bar.colour, bar.colour, gr);
				else
					drawSideDescr(bar.descr, m_fttext, bar.colour, Color.Black, gr);
			}
			else
			{
				if (bar.selected)
					drawDescr(bar.descr, m_fttext, HSBColor.ShiftBrighness(bar.colour, 50), new Point(bar.pt.X, bar.pt.Y + bar.height + 13), gr);
				else
					drawDescr(bar.descr, m_fttext, Color.Black, new Point(bar.pt.X, bar.pt.Y + bar.height + 13), gr);
			}
		}
	//standard outline

   

		private void DrawOutline(Graphics gr, int m_LineWidth)
		{
			// Front left axis and front bottom edge, then the two slanted depth edges and the back
			// bottom edge.
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX, m_OutlineStartY), new Point(m_OutlineStartX, m_OutlineEndY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX, m_OutlineEndY), new Point(m_OutlineEndX, m_OutlineEndY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX, m_OutlineEndY), new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineEndX, m_OutlineEndY), new Point(m_OutlineEndX + angleX, m_OutlineEndY - angleY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY), new Point(m_OutlineEndX + angleX, m_OutlineEndY - angleY));
			Point[] bottomLeft = new Point[4];
			bottomLeft[0] = new Point(m_OutlineStartX, m_OutlineEndY);
			bottomLeft[1] = new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY);
			bottomLeft[2] = new Point(m_OutlineEndX + angleX, m_OutlineEndY - angleY);
			bottomLeft[3] = new Point(m_OutlineEndX, m_OutlineEndY);

			// Floor parallelogram, semi-transparent gray.
			gr.FillPolygon(new SolidBrush(Color.FromArgb(150,Color.Gray)), bottomLeft);



			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY), new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX, m_OutlineStartY), new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY));
			bottomLeft = new Point[4];
			bottomLeft[0] = new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY);
			bottomLeft[1] = new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY);
			bottomLeft[2] = new Point(m_OutlineStartX, m_OutlineStartY);
			bottomLeft[3] = new Point(m_OutlineStartX, m_OutlineEndY);

			// Left wall, more transparent than the floor.
			gr.FillPolygon(new SolidBrush(Color.FromArgb(75, Color.Gray)), bottomLeft);


			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY), new Point(m_OutlineEndX + angleX, m_OutlineStartY - angleY));
			gr.DrawLine(new Pen(Color.Black, m_LineWidth), new Point(m_OutlineEndX + angleX, m_OutlineStartY - angleY), new Point(m_OutlineEndX + angleX, m_OutlineEndY - angleY));
			bottomLeft = new Point[4];
			bottomLeft[0] = new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY);
			bottomLeft[1] = new Point(m_OutlineEndX + angleX, m_OutlineStartY - angleY);
			bottomLeft[2] = new Point(m_OutlineEndX + angleX, m_OutlineEndY - angleY);
			bottomLeft[3] = new Point(m_OutlineStartX + angleX, m_OutlineEndY - angleY);
			// Back wall gradient, running from semi-transparent green at its top to faint gray
			// toward the floor.
			LinearGradientBrush myBrush = new LinearGradientBrush(new Rectangle(bottomLeft[0].X, bottomLeft[0].Y, m_OutlineEndX - bottomLeft[0].X, m_OutlineEndY - bottomLeft[0].Y), Color.FromArgb(150,Color.Green), Color.FromArgb(75, Color.Gray), LinearGradientMode.Vertical);
			gr.FillPolygon(myBrush, bottomLeft);

			// Ten gridlines at tenths of the plot height, for i = 0 to 9. The top line is included
			// but the floor is not, since the floor edge is already drawn. Each line runs across
			// the left wall and then the back wall.
			double h = (m_OutlineEndY - m_OutlineStartY) / 10.0;
			for (int i = 0; i <10 ; i++)
			{
				gr.DrawLine(new Pen(Color.Gray, m_LineWidth), new Point(m_OutlineStartX, m_OutlineStartY + (int)(Math.Round(h* i))), new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY + (int)(Math.Round(h* i))));
				gr.DrawLine(new Pen(Color.Gray, m_LineWidth), new Point(m_OutlineStartX + angleX, m_OutlineStartY - angleY + (int)(Math.Round(h* i))), new Point(m_OutlineEndX + angleX, m_OutlineStartY - angleY + (int)(Math.Round(h* i))));
			}


		}

		private void DrawMeasures(double max, float barwidth, int m_LineWidth, Color colour, Graphics gr)
		{
			float h = (m_OutlineEndY - m_OutlineStartY) / 10.0f;
			float y = m_OutlineStartY;
			// The width of the maximum formatted with two decimals sets the column width. Every
			// label starts the same distance left of the axis.
			SizeF size = gr.MeasureString(String.Format("{0:F2}", max), m_fttext);

			for (int i = 0; i < 10; i++)
			{
				gr.DrawLine(new Pen(colour, m_LineWidth), new Point(m_OutlineStartX -4, (int) y), new Point(m_OutlineStartX + 4, (int) y));
                // Label i shows max - max/10*i as a whole number, so max 200 gives 200, 180, … 20
                // from top down. Zero is not labelled.
                gr.DrawString(String.Format("{0:0}", max - ((max/10)*i)), m_fttext, new SolidBrush(colour), new Point(m_OutlineStartX - (((int) size.Width) + 8), ((int) y) - 7));
				y += h;
			}
			
		}

		private void drawDescr(string descr, Font ft, Color colour, Point pt, Graphics gr)
		{
          
            // Vertical text starts 5 px below the given point.
            pt.Y += 5;
			StringFormat myFormat = new StringFormat(StringFormatFlags.DirectionVertical);
			gr.DrawString(descr, ft, new SolidBrush(colour), pt, myFormat);

		}

		private void drawSideDescr(string descr, Font ft, Color colour, Color text, Graphics gr)
		{
			// A 15 px swatch: outlined in the bar colour, then filled with a copy of that colour
			// brightened by 150.
			gr.DrawRectangle(new Pen(colour, m_LineWidth), new Rectangle(descrX, descrY, 15, 15));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(colour, 150)), new Rectangle(descrX, descrY, 15, 15));
			myblur.ShadowedText(new Point(descrX + 20, descrY), ft, descr, Color.LightGray, text, gr);
			// The next legend entry goes 20 px lower.
			descrY += 20;
            
		}
		

		private int centreheading(Graphics gr)
		{
			SizeF size = new SizeF();
			size = gr.MeasureString(m_descr, m_fttext);
			// calculate the number of pixels to centre the description string
			return  (int)(Math.Round((m_OutlineStartX +  ((m_OutlineEndX - m_OutlineStartX - size.Width)/2.0f))));
		}

		private double MaxArrayValue(double [] array)
		{
			// Starts at 0, so an empty array or all-nonpositive values give 0.
			double Max = 0;
			for (int i = 0; i< array.Length; i++)
			{
				if (array[i] > Max) Max = array[i];
			}

			return(Max);
		}


		private void GetValues_ByRows()
		{
			// populate arrays with dt values
			descr = new string[m_dt.Rows.Count];
			values = new double[m_dt.Rows.Count];

			for (int i = 0; i < m_dt.Rows.Count; i++)
			{
				//determine what the first col type is
				if (m_dt.Rows[i].ItemArray[0] is DateTime)
				{
					// DateTime labels use the short date format; any other label uses ToString.
					descr[i] = Convert.ToDateTime(m_dt.Rows[i].ItemArray[0]).ToShortDateString();
				}
				else
				{
					descr[i] = m_dt.Rows[i].ItemArray[0].ToString();
				}
				values[i] = Convert.ToDouble(m_dt.Rows[i].ItemArray[1]);
			}
		}

      
		// members
		public Font s_Heading_Font 
		{
			// Font, heading and line-width changes take effect on the next Draw.
			set {m_ftheading = value;}
			get {return(m_ftheading);}
		}
		public Font s_Text_Font 
		{
			set {m_fttext = value;}
			get {return(m_fttext);}
		}

		public string s_Descr
		{
			set {m_descr = value;}
			get {return(m_descr);}
		}

		public int s_LineWidth
		{
			// Bars are given the line width when they are built, so changing it later affects only
			// the outline, ticks and swatches.
			set {m_LineWidth = value;}
			get {return(m_LineWidth);}
		}

		public string s_BOTTOMBAR_DESCR 
		{
			set { m_bottom = value; }
			get { return (m_bottom); }
		}

		public string s_TOPBAR_DESCR 
		{
			set { m_top = value; }
			get { return (m_top); }
		}

	}
}
