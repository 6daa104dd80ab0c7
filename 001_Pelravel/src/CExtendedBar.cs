/*
 * Pairs a top bar and a bottom bar, each hit-tested separately, with a description written
 * vertically below them. The bar objects hold only geometry, colour and a selected flag. This
 * class does their hit testing and drawing, and writes their colour and selected fields. draw
 * recomputes both bar colours from their selected flags every time, so a colour set elsewhere
 * lasts only until the next draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelravel
{
	/// <summary>
	/// Summary description for CExtendedBar.
	/// </summary>
	class CExtendedBar
	{
		CExtendedTopBar		m_topbar;
		CExtendedBottomBar	m_bottombar;
		Font				m_fttext;
		string				m_descr			= "";

		/// <summary>
		/// Opaque colour given to whichever bar is selected, replacing its normal colour when
		/// drawn.
		/// </summary>
		Color				selectedColor	= Color.FromArgb(255,100,20,0);

		CBlur				myBlur			= new CBlur();

		public				CExtendedBar(string descr,Font fttext,CExtendedTopBar topbar,CExtendedBottomBar bottombar)
		{
			m_descr			= descr;
			m_fttext		= fttext;
			m_topbar		= topbar;
			m_bottombar		= bottombar;
		}
		/// <summary>
		/// Inclusive bounds test against the top bar only. A hit sets that bar's flag; a miss
		/// leaves an earlier selection in place.
		/// </summary>
		public bool f_checkTopSelected(Point pt)
		{
			bool			returner			= false;

			if(pt.X >= m_topbar.pt.X && pt.X <= m_topbar.pt.X + m_topbar.width)
			{
				if(pt.Y >= m_topbar.pt.Y && pt.Y <= m_topbar.pt.Y + m_topbar.height)
				{
					m_topbar.selected	= true;
					returner			= true;
				}
			}
			return returner;
		}
		/// <summary>
		/// Same test against the bottom bar, setting only its flag.
		/// </summary>
		public bool f_checkBottomSelected(Point pt)
		{
			bool			returner			= false;

			if(pt.X >= m_bottombar.pt.X && pt.X <= m_bottombar.pt.X + m_bottombar.width)
			{
				if(pt.Y >= m_bottombar.pt.Y && pt.Y <= m_bottombar.pt.Y + m_bottombar.height)
				{
					m_bottombar.selected	= true;
					returner				= true;
				}
			}
			return returner;
		}
		/// <summary>
		/// Clears both flags. The colours set here are replaced on the next draw, which gives an
		/// unselected top bar a colour derived from Peru rather than Peru itself.
		/// </summary>
		public void f_resetSelected()
		{
			m_topbar.selected			= false;
			m_topbar.colour				= Color.Peru;
			m_bottombar.selected		= false;
			m_bottombar.colour			= Color.DarkOliveGreen;
		}
		public void draw(Graphics gr)
		{
			// Order matters: the top bar and its faces are painted after the bottom bar, so they
			// cover any overlap, and the label comes last.
			DrawBottomBar(gr);
			DrawTopBar(gr);

			drawDescr(gr);				
		}
		public void drawDescr(Graphics gr)
		{
			StringFormat 	stringFormat		= new StringFormat(StringFormatFlags.DirectionVertical);

			// The label turns red when either bar is selected. It starts 18 pixels below the
			// bottom bar's lower edge, so a bottom bar at (50,200) with height 100 puts it at
			// (50,318).
			if(m_topbar.selected || m_bottombar.selected)
			{
				gr.DrawString(m_descr,m_fttext,new SolidBrush(Color.Red),		new Point(m_bottombar.pt.X,m_bottombar.pt.Y + (m_bottombar.height + 18)),stringFormat);
			}
			else
			{
				gr.DrawString(m_descr,m_fttext,new SolidBrush(Color.Black),	new Point(m_bottombar.pt.X,m_bottombar.pt.Y + (m_bottombar.height + 18)),stringFormat);
			}
		}
		/// <summary>
		/// The bottom bar gets only a right-hand face, no top face, and its unselected colour is
		/// DarkOliveGreen.
		/// </summary>
		private void DrawBottomBar(Graphics gr)
		{
			if(m_bottombar.selected)
			{
				m_bottombar.colour		= selectedColor;
			}
			else
			{
				m_bottombar.colour		= Color.DarkOliveGreen;
			}

			gr.DrawRectangle(new Pen(m_bottombar.colour,m_bottombar.linewidth),new Rectangle(m_bottombar.pt,new Size(m_bottombar.width,m_bottombar.height)));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(m_bottombar.colour,150)),new Rectangle(m_bottombar.pt,new Size(m_bottombar.width,m_bottombar.height)));
			DrawBarSideShadow(m_bottombar.pt,m_bottombar.width,m_bottombar.height,m_bottombar.colour,m_bottombar.linewidth,gr);
		}
		private void DrawTopBar(Graphics gr)
		{
			if(m_topbar.selected)
			{
				m_topbar.colour			= selectedColor;
			}
			else
			{
				m_topbar.colour			= HSBColor.ShiftBrighness(Color.Peru,-100);
			}
			gr.DrawRectangle(new Pen(m_topbar.colour,m_topbar.linewidth),new Rectangle(m_topbar.pt,new Size(m_topbar.width,m_topbar.height)));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(m_topbar.colour,150)),new Rectangle(m_topbar.pt,new Size(m_topbar.width,m_topbar.height)));

			DrawBarTopShadow(m_topbar.pt,m_topbar.width,m_topbar.height,m_topbar.colour,m_topbar.linewidth,gr);
			DrawBarSideShadow(m_topbar.pt,m_topbar.width,m_topbar.height,m_topbar.colour,m_topbar.linewidth,gr);
		}
		/// <summary>
		/// Same geometry as the top face in CBar: the rectangle's top edge is pushed right by
		/// Round(width*0.6) and up by Round(width*0.5).
		/// </summary>
		private void DrawBarTopShadow(Point pt,int width,int height,Color colour,int m_LineWidth,Graphics m_gr)
		{
			Point[] pointsA		=new Point[4];
			pointsA[0]			=new Point(pt.X + (int)Math.Round(width * 0.6),	(int)(pt.Y - Math.Round(width * 0.5)));
			pointsA[1]			=new Point(pt.X,								pt.Y);
			pointsA[2]			=new Point(pt.X + width,						pt.Y);
			pointsA[3]			=new Point((int)(pt.X + width + Math.Round(width * 0.6)),	(int)(pt.Y - Math.Round(width * 0.5)));
			m_gr.DrawPolygon(new Pen(colour,m_LineWidth),pointsA);
			m_gr.FillPolygon(new SolidBrush(HSBColor.ShiftBrighness(colour,100)),pointsA);
		}
		/// <summary>
		/// The far upper corner matches the top face's far corner, so on the top bar the two faces
		/// meet.
		/// </summary>
		private void DrawBarSideShadow(Point pt,int width,int height,Color colour,int m_LineWidth,Graphics m_gr)
		{
			Point[] pointsA		=new Point[4];
			pointsA[0]			=new Point(pt.X + width,					pt.Y);
			pointsA[1]			=new Point(pt.X + width,					pt.Y + height);
			pointsA[2]			=new Point((int)(pt.X + width + Math.Round(width * 0.6)),	(int)(pt.Y + height - Math.Round(width * 0.5)));
			pointsA[3]			=new Point((int)(pt.X + width + Math.Round(width * 0.6)),	(int)(pt.Y			- Math.Round(width * 0.5)));
			m_gr.DrawPolygon(new Pen(colour,m_LineWidth),pointsA);
			m_gr.FillPolygon(new SolidBrush(HSBColor.ShiftBrighness(colour,100)),pointsA);
		}
		private void DrawBottomBarSideShadow(Point pt,int width,int height,Color colour,int m_LineWidth,Graphics m_gr)
		{
			Point[] pointsA		=new Point[4];
			pointsA[0]			=new Point(pt.X + width,					pt.Y);
			pointsA[1]			=new Point(pt.X + width,					pt.Y + height);
			pointsA[2]			=new Point((int)(pt.X + width + Math.Round(width * 0.6)),	pt.Y + height);
			pointsA[3]			=new Point((int)(pt.X + width + Math.Round(width * 0.6)),	(int)(pt.Y			- Math.Round(width * 0.5)));
			m_gr.DrawPolygon(new Pen(colour,m_LineWidth),pointsA);
			m_gr.FillPolygon(new SolidBrush(HSBColor.ShiftBrighness(colour,100)),pointsA);
		}
		public CExtendedTopBar topbar
		{
			get{return m_topbar;}
		}
		public CExtendedBottomBar bottombar
		{
			get{return m_bottombar;}
		}
	}
}
