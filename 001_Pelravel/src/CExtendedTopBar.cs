/*
 * Holds position, size, colour, line width and a selected flag for the bar that CExtendedBar uses
 * as its top bar. CExtendedBar does the hit testing and drawing, and writes colour and selected.
 */
using System.Drawing;

namespace Pelravel
{
	/// <summary>
	/// Summary description for CExtendedTopBar.
	/// </summary>
	class CExtendedTopBar
	{
		Point				m_pt;
		int					m_width;
		int					m_height;
		Color				m_colour;
		int					m_linewidth;
		bool				m_selected;

		public CExtendedTopBar(Point pt,int width,int height,Color colour,int linewidth)
		{
			m_pt		= pt;
			m_width		= width;
			m_height	= height;
			m_colour	= colour;
			m_linewidth	= linewidth;
		}

		/// <summary>
		/// The body is empty; CExtendedBar draws this bar itself.
		/// </summary>
		public void draw()
		{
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
		/// <summary>
		/// CExtendedBar sets this flag from its hit test and reads it to choose colour.
		/// </summary>
		public bool selected
		{
			get{return m_selected;}
			set{m_selected = value;}
		}
	}
}
