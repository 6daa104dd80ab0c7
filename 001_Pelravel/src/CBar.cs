/*
 * Models a bar as a front rectangle with two slanted faces, one on top and one on the right, which
 * give it a three-dimensional look. draw goes through DrawBar, which outlines the rectangle and
 * fills it with a colour derived from m_colour through HSBColor. It then adds the top and side
 * faces. f_checkSelected hit-tests a point and can only set m_selected; f_resetSelected is what
 * clears it, and it also alters the stored colour.
 */
using System;
using System.Drawing;

namespace Pelravel
{
	/// <summary>
	/// Summary description for CBar.
	/// </summary>
	class CBar
	{
		string		m_descr;
		Point		m_pt;
		int			m_width;
		int			m_height;
		Color		m_colour;
		int			m_linewidth;
		bool		m_selected;

		public CBar(string descr,Point pt,int width,int height,Color colour,int linewidth)
		{
			m_descr		= descr;
			m_pt		= pt;
			m_width		= width;
			m_height	= height;
			m_colour	= colour;
			m_linewidth	= linewidth;
		}
		public void draw(Graphics gr)
		{
			DrawBar(gr);
		}
		/// <summary>
		/// Bounds are inclusive on all four edges, so the hit area is width+1 by height+1 pixels.
		/// For example, a bar at (10,20) sized 30 by 50 accepts (40,70). A miss returns false
		/// without clearing an earlier selection.
		/// </summary>
		public bool f_checkSelected(Point pt)
		{
			bool	returner					= false;

			if(pt.X >= m_pt.X && pt.X <= m_pt.X + m_width)
			{
				if(pt.Y >= m_pt.Y && pt.Y <= m_pt.Y + m_height)
				{
					m_selected					= true;
					returner					= true;
				}
			}
			return returner;
		}
		/// <summary>
		/// This only acts while the bar is selected, so calling it on an unselected bar keeps the
		/// colour. Each select-then-reset cycle applies the HSBColor shifts to the already shifted
		/// colour, so the colour drifts further with every cycle.
		/// </summary>
		public void f_resetSelected()
		{
			if(m_selected == true)
			{
				m_selected					= false;
				m_colour					= HSBColor.ShiftBrighness(HSBColor.ShiftHue(m_colour,-10),-70);
			}
		}
		/// <summary>
		/// The fill is painted after the outline, so it covers any part of the pen that falls
		/// inside the rectangle. The faces come last so they sit over the front's edges.
		/// </summary>
		private void	DrawBar(Graphics gr)
		{
			gr.DrawRectangle(new Pen(m_colour,m_linewidth),new Rectangle(m_pt,new Size(m_width,m_height)));
			gr.FillRectangle(new SolidBrush(HSBColor.ShiftBrighness(m_colour,150)),new Rectangle(m_pt,new Size(m_width,m_height)));

			DrawBarTopShadow(m_pt,m_width,m_height,m_colour,m_linewidth,gr);
			DrawBarSideShadow(m_pt,m_width,m_height,m_colour,m_linewidth,gr);
		}
		/// <summary>
		/// Builds a parallelogram above the front rectangle, pushed right by Round(width*0.6) and
		/// up by Round(width*0.5), so the depth depends on width alone. For pt (10,20) and width 30
		/// the corners are (28,5), (10,20), (40,20) and (58,5).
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
		/// Joins the front's right edge to the same edge shifted by the top face's offsets. Its
		/// upper far corner is the same point as the top face's far corner, so the two faces meet.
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
		public string descr
		{
			get{return m_descr;}
		}
		public Point pt
		{
			get{return m_pt;}
		}
		public int width
		{
			get{return m_width;}
		}
		public int height
		{
			get{return m_height;}
		}
		public Color colour
		{
			get{return m_colour;}
			set{m_colour = value;}
		}
		public int linewidth
		{
			get{return m_linewidth;}
		}
		public bool selected
		{
			get{return m_selected;}
			set{m_selected = value;}
		}
	}
}
