/*
 * Represents one wedge of the 3D pie and paints it: the top face as a gradient-filled pie, plus a
 * wall 50 pixels deep below its rim. Angles follow the GDI+ arc convention, degrees clockwise from
 * the positive x axis, so 0 to 180 is the lower, front half where the curved wall shows. Rim
 * positions come from actualangle, which turns a direction into the ellipse parameter, and
 * arcpoint, which evaluates that parameter around the current centre. f_offset shifts the wedge
 * outward and recomputes the centre, and CPieChart3D calls it before f_drawsides and f_drawtop.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pelravel
{
    public class CPieSlice3D
    {
        #region variables

        private string m_descr;
        private PointF m_pt;
        private int m_width;
        private int m_height;
        private double m_angle;
        private double m_sweep;
        private Color m_colour;
        private float m_linewidth;
        /// <summary>
        /// Wall depth in pixels; every bottom edge is the top edge moved down by this amount.
        /// </summary>
        private double sideheight = 50;
        private double m_offset;
        /// <summary>
        /// Unshifted corner; f_offset always measures from here, so repeated calls do not
        /// accumulate.
        /// </summary>
        private PointF m_pt_old;
        private Color altcolour = new Color();

        /// <summary>
        /// Spans the unshifted bounding box from altcolour to white and is not rebuilt when the
        /// wedge moves.
        /// </summary>
        private LinearGradientBrush gradientBrush;

        /// <summary>
        /// Centre of the current, possibly shifted, bounding box, used by arcpoint and by the
        /// radial edges.
        /// </summary>
        private int xcenter;
        private int ycenter;

        /// <summary>
        /// Half the width and height by integer division: a width of 351 gives 175.
        /// </summary>
        private double semimajor;
        private double semiminor;

        private bool m_highlight;

        #endregion

        public CPieSlice3D(string descr, PointF pt, int width, int height, double angle, double sweep, Color colour, float linewidth, double offset)
        {
            m_descr = descr;
            m_pt = pt;
            m_pt_old = pt;
            m_width = width;
            m_height = height;
            // Angle and sweep are rounded to whole degrees, which the exact comparisons with 0,
            // 90, 180, 270 and 360 in drawsides test against.
            m_angle = Math.Round(angle);
            m_sweep = Math.Round(sweep);
            m_colour = colour;
            m_linewidth = linewidth;
            m_offset = offset;

            xcenter = (int)Math.Round(pt.X + (width / 2));
            ycenter = (int)Math.Round(pt.Y + (height / 2));

            semimajor = m_width / 2;
            semiminor = m_height / 2;

            // A colour derived from colour by HSBColor.ShiftBrighness; it fills the walls, starts
            // the gradient and fills the legend swatch.
            altcolour = HSBColor.ShiftBrighness(colour, 100);

            gradientBrush = new LinearGradientBrush(pt, new Point((int)(pt.X + width), (int)(pt.Y + height)), altcolour, Color.White);
            
        }

        #region drawing routines

        /// <summary>
        /// Top face: gradient fill, then outline; the int casts lose nothing because angle and
        /// sweep are already whole.
        /// </summary>
        public void f_drawtop(Graphics gr)
        {

            
            gr.FillPie(gradientBrush, new Rectangle((int)m_pt.X, (int)m_pt.Y, m_width, m_height), (int)m_angle, (int)m_sweep);
            
            
            gr.DrawPie(new Pen(m_colour, m_linewidth), new Rectangle((int)m_pt.X, (int)m_pt.Y, m_width, m_height), (int)m_angle, (int)m_sweep);
            
        }

        public void f_drawsides(Graphics gr)
        {
            drawsides(gr);
        }
        /// <summary>
        /// Builds the wall in layers. First come black radial lines at the bottom level from the
        /// centre to both rims, then the flat cut faces and vertical edges. The curved wall band
        /// follows, then vertical edges at the start and end rim points, and finally the arcs.
        /// </summary>
        private void drawsides(Graphics gr)
        {
            
            PointF endpoint = arcpoint(actualangle(m_angle + m_sweep));
            
            gr.DrawLine(new Pen(Color.Black,m_linewidth), new Point(xcenter, ycenter + (int)sideheight), new PointF(endpoint.X, endpoint.Y + (int)sideheight));

            endpoint = arcpoint(actualangle(m_angle));
            
            gr.DrawLine(new Pen(Color.Black, m_linewidth), new Point(xcenter, ycenter + (int)sideheight), new PointF(endpoint.X, endpoint.Y + (int)sideheight));
                        
            fillsides(gr);

            if(m_angle+m_sweep != m_angle*2)
            {
                drawsideline(new PointF(xcenter,ycenter), gr); 
            }
            
            // A wedge that starts at or before 180 and reaches it gets the band from its start to
            // 180 plus a vertical edge at the ellipse's left end; other wedges go through
            // drawpath, which fills only wedges lying wholly in the front half.
            if (m_angle <= 180 && (m_sweep + m_angle) >= 180)
            {
                drawpath_180(gr);
                drawsideline(new PointF(m_pt.X, m_pt.Y + (m_height / 2)), gr);
            }
            else
            {
                drawpath(gr);
            }

            // At 0, 90, 180, 270 and 360 the rim point is taken straight from the bounding box
            // edges; any other angle goes through arcpoint.
            if (m_sweep+m_angle == 0)
            {
                drawsideline(new PointF(m_pt.X + m_width,m_pt.Y+m_height/2), gr);
            }
            else if(m_sweep+m_angle == 90)
            {
                drawsideline(new PointF(m_pt.X + m_width/2, m_pt.Y + m_height), gr);
            }
            else if(m_sweep+m_angle == 180)
            {
                drawsideline(new PointF(m_pt.X, m_pt.Y + m_height / 2), gr);
            }
            else if (m_sweep + m_angle == 270)
            {
                drawsideline(new PointF(m_pt.X + m_width / 2, m_pt.Y), gr);
            }
            else if(m_sweep+m_angle == 360)
            {
                drawsideline(new PointF(m_pt.X + m_width,m_pt.Y+m_height/2), gr);
            }
            else
            {
                drawsideline(arcpoint(actualangle(m_sweep + m_angle)), gr);
            }            

            if (m_angle == 0)
            {
                drawsideline(new PointF(m_pt.X + m_width, m_pt.Y + m_height / 2), gr);
            }
            else if (m_angle == 90)
            {
                drawsideline(new PointF(m_pt.X + m_width / 2, m_pt.Y + m_height), gr);
            }
            else if (m_angle == 180)
            {
                drawsideline(new PointF(m_pt.X, m_pt.Y + m_height / 2), gr);
            }
            else if (m_angle == 270)
            {
                drawsideline(new PointF(m_pt.X + m_width / 2, m_pt.Y), gr);
            }
            else if (m_angle == 360)
            {
                drawsideline(new PointF(m_pt.X + m_width, m_pt.Y + m_height / 2), gr);
            }
            else
            {
                drawsideline(arcpoint(actualangle(m_angle)), gr);
            }

            drawarcs(gr);
        }

        /// <summary>
        /// Vertical wall edge from pt down by sideheight.
        /// </summary>
        private void drawsideline(PointF pt,Graphics gr)
        {            
            gr.DrawLine(new Pen(m_colour,m_linewidth), pt, new PointF(pt.X, pt.Y + (float)sideheight));
        }

        /// <summary>
        /// Top rim arc over the full sweep, then the bottom rim only within the front half. It runs
        /// from the start to 180 when the wedge crosses 180, over the whole sweep when the wedge
        /// ends by 180, and not at all otherwise.
        /// </summary>
        private void drawarcs(Graphics gr)
        {            
            gr.DrawArc(new Pen(m_colour,m_linewidth), new Rectangle((int)m_pt.X, (int)m_pt.Y, m_width, m_height),(int)m_angle,(int)m_sweep);            

            if(m_angle <= 180 && m_angle+m_sweep > 180)
            {                   
                gr.DrawArc(new Pen(m_colour,m_linewidth), new Rectangle((int)m_pt.X, (int)m_pt.Y + (int)sideheight, m_width, m_height), (int)m_angle, 180 - (int)m_angle);                
            }
            else if(m_angle+m_sweep <= 180)
            {                
                gr.DrawArc(new Pen(m_colour,m_linewidth), new Rectangle((int)m_pt.X, (int)m_pt.Y + (int)sideheight, m_width, m_height), (int)m_angle, (int)m_sweep);                
            }
        }

        /// <summary>
        /// Closed band between the top rim, traced backwards from end to start (m_sweep - m_sweep *
        /// 2 is -sweep), and the bottom rim traced forwards; filled only when the wedge ends at or
        /// before 180.
        /// </summary>
        private void drawpath(Graphics gr)
        {            
            GraphicsPath path = new GraphicsPath();                 
            
            path.StartFigure();
            path.AddArc(new Rectangle((int)m_pt.X, (int)m_pt.Y, m_width, m_height), (int)(m_sweep + m_angle), (int)(m_sweep - m_sweep * 2));
            path.AddArc(new Rectangle((int)m_pt.X, (int)m_pt.Y + (int)sideheight, m_width, m_height), (int)m_angle, (int)m_sweep);                        
            path.CloseFigure();
            
            if((m_angle+m_sweep) <= 180)
            {
                gr.FillPath(new SolidBrush(altcolour), path);
            }

        }

        /// <summary>
        /// Band from the start angle to 180. The top arc starts at 180 with a sweep of angle - 180,
        /// negative for starts below 180, so it runs back to the start; the bottom arc runs forward
        /// to 180. Example: start 120 gives a top arc from 180 to 120 and a bottom arc from 120 to
        /// 180, while start 0 covers the whole front half.
        /// </summary>
        public void drawpath_180(Graphics gr)
        {
            GraphicsPath path = new GraphicsPath();
            
            path.StartFigure();
            path.AddArc(new Rectangle((int)m_pt.X, (int)m_pt.Y, m_width, m_height), 180, (int)Math.Round(m_angle - 180));
            path.AddArc(new Rectangle((int)m_pt.X, (int)m_pt.Y + (int)sideheight, m_width, m_height), (int)m_angle, (int)Math.Round(180 - m_angle));
            path.CloseFigure();
            
            gr.FillPath(new SolidBrush(altcolour), path);
        }

        /// <summary>
        /// Fills the flat faces cut along the radii: the end face when the end lies before 90 or
        /// after 270, and the start face when the start lies between 90 and 270. Each face is the
        /// quad from the rim point down to the bottom level, across to the centre and back up.
        /// </summary>
        private void fillsides(Graphics gr)
        {
            PointF pt = new PointF();
            PointF[] ptarr = new PointF[4];

            if (m_sweep + m_angle < 90)
            {
                pt = arcpoint(actualangle(m_sweep + m_angle));
                ptarr[0] = pt;
                ptarr[1] = new PointF(pt.X, pt.Y + (int)sideheight);
                ptarr[2] = new PointF(xcenter, ycenter + (int)sideheight);
                ptarr[3] = new PointF(xcenter, ycenter);
               
                gr.FillPolygon(new SolidBrush(altcolour), ptarr);                
            }
            if(m_sweep+m_angle>270)
            {
                pt = arcpoint(actualangle(m_sweep + m_angle));
                ptarr[0] = pt;
                ptarr[1] = new PointF(pt.X, pt.Y + (int)sideheight);
                ptarr[2] = new PointF(xcenter, ycenter + (int)sideheight);
                ptarr[3] = new PointF(xcenter, ycenter);

                gr.FillPolygon(new SolidBrush(altcolour), ptarr);
            }
            if (m_angle > 90 && m_angle < 270)
            {
               pt = arcpoint(actualangle(m_angle));
               ptarr[0] = pt;
               ptarr[1] = new PointF(pt.X, pt.Y + (int)sideheight);
               ptarr[2] = new PointF(xcenter, ycenter + (int)sideheight);
               ptarr[3] = new PointF(xcenter, ycenter);

               gr.FillPolygon(new SolidBrush(altcolour), ptarr);
            }
            if (m_angle + m_sweep == m_angle*2)
            {
                PointF pt1 = new PointF();
                pt = arcpoint(actualangle(m_angle));
                pt1 = arcpoint(actualangle(m_angle+m_sweep));
                ptarr[0] = pt;
                ptarr[1] = new PointF(pt.X, pt.Y + (int)sideheight);
                ptarr[2] = new PointF(pt1.X, pt1.Y+ (int)sideheight);
                ptarr[3] = pt1;

                gr.FillPolygon(new SolidBrush(altcolour), ptarr);
            }
        }

        #endregion

        #region drawing helpers

        /// <summary>
        /// Moves the wedge outward along its middle direction by m_offset times half the width and
        /// height. Example: width 350, height 200, offset 0.1 and a middle at 90 give no x shift
        /// and 10 pixels down.
        /// </summary>
        public void f_offset()
        {
            double slicecenter = actualangle(m_angle + m_sweep / 2);           
            double xoffset = (double)(m_width * m_offset / 2 * Math.Cos(slicecenter * Math.PI / (180)));
            double yoffset = (double)(m_height * m_offset / 2 * Math.Sin(slicecenter * Math.PI / (180)));            
           
            this.m_pt.X = m_pt_old.X + (int)Math.Round(xoffset);
            this.m_pt.Y = m_pt_old.Y + (int)Math.Round(yoffset);

            xcenter = (int)Math.Round(m_pt.X + (m_width / 2));
            ycenter = (int)Math.Round(m_pt.Y + (m_height / 2));
            
        }

        /// <summary>
        /// Hit test by direction only. The angle of pt around the current centre, in [0,360), must
        /// lie between start and start plus sweep; the second clause catches points past 0 for
        /// wedges whose end exceeds 360. Distance from the centre is not checked here.
        /// </summary>
        public bool f_containspoint(PointF pt)
        {
            double x = pt.X - m_pt.X - (m_width/2);
            double y = pt.Y - m_pt.Y - (m_height/2);
            double calcangle = Math.Atan2(y,x);
            if (calcangle < 0)
            {
                calcangle += 2 * Math.PI;
            }
            double calcdegrees = calcangle * 180 / Math.PI;

            if (calcdegrees >= m_angle && calcdegrees <= m_angle + m_sweep || m_angle + m_sweep > 360 && calcdegrees + 360 <= (m_angle) + m_sweep)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a direction angle into the ellipse parameter t with tan t = (width/height) tan
        /// angle, so arcpoint lands on the ray at that angle. Example: width 350, height 200 and 45
        /// degrees give about 60.3, and arcpoint then yields about (87, 87) from the centre, on the
        /// 45-degree ray. The result lies in [0,360).
        /// </summary>
        private double actualangle(double angle)
        {
            
            double x = (m_height-0) * Math.Cos(angle * Math.PI/180);
            double y = (m_width-0) * Math.Sin(angle*Math.PI/180);

            double res = (Math.Atan2(y, x) * 180 / Math.PI);

            if (res < 0)
            {
                res += 360;
            }
            return res;
        }
        
        /// <summary>
        /// Point on the ellipse at parameter angle around the current centre, with each offset
        /// rounded to a whole pixel.
        /// </summary>
        private PointF arcpoint(double angle)
        {
            PointF pt = new PointF(50, 50);
            
            double angle_rad = angle * Math.PI / 180;            

            pt = new PointF(this.xcenter + (int)Math.Round(semimajor * Math.Cos(angle_rad)), this.ycenter + (int)Math.Round(semiminor * Math.Sin(angle_rad)));

            return pt;
        }
        #endregion

        #region properties
		
		public string s_descr
        {
			  get { return (m_descr); }
		}
				
		public Color s_colour
		{
			  get { return (m_colour); }
		}

        public Color s_altcolour
        {
            get { return (altcolour); }
            set { altcolour = value; }
        }

        /// <summary>
        /// Sweep is the wedge size and Angle its start, both in whole degrees; the chart sorts,
        /// groups and tests slices by these.
        /// </summary>
        public double Sweep
        {
            get { return m_sweep; }
        }

        public double Angle 
        {
            get { return m_angle; }
        }

        public bool s_Highlight
        {
            get { return m_highlight; }
            set { m_highlight = value; }
        }
        #endregion

    }
}
