/*
 * Renders charts into new bitmaps of GraphWidth by GraphHeight filled with white. Pie, bar and
 * line charts each have an overload that takes a SQL string. That overload runs the query through
 * CAccess and passes the resulting DataTable to the matching DataTable overload. The DataTable
 * overload creates the bitmap, draws the chart object onto it through a Graphics and returns it.
 * Pie charts use CPieChart3D, bar charts CBarChart and line graphs CLineGraph, while
 * BuildComplexPie draws one CPieSlice3D path. The returned Bitmap is not disposed here, so the
 * caller owns it.
 */
using System.Data;
using System.Drawing;

using IXLEVEX;

using Pelravel;

public static class CBuildGraph
{
    /// <summary>
    /// The query runs first, and the table it yields is handed to the DataTable overload below with
    /// the remaining arguments unchanged.
    /// </summary>
    public static Bitmap BuildPie(string sDescr, string sSQL, string sName, double dPieWidth, double dPieHeight, int GraphWidth, int GraphHeight )
    {
        CAccess local_objSQL = new CAccess();
        local_objSQL.ExecuteSelect(sSQL);

        return BuildPie(sDescr, local_objSQL.GetDataTable() , sName, dPieWidth, dPieHeight, GraphWidth, GraphHeight);
    }
    public static Bitmap BuildComplexPie(string sDescr, DataTable DT, string sName, int dPieWidth, int dPieHeight, int GraphWidth, int GraphHeight)
   {
        CPieSlice3D local_Piechart = new CPieSlice3D(sDescr, new Point(10, 10), dPieWidth, dPieHeight, 5 , 5, Color.Black, 2 , 5);

        Bitmap local_b = new Bitmap(GraphWidth, GraphHeight);
        Graphics local_g = Graphics.FromImage(local_b);
        // A new Bitmap starts transparent, so clearing it gives the chart an opaque white
        // background before anything is drawn.
        local_g.Clear(Color.White);

        local_Piechart.drawpath_180(local_g);

        return local_b;
    }
    public static Bitmap BuildPie(string sDescr,DataTable DT, string sName, double dPieWidth, double dPieHeight, int GraphWidth, int GraphHeight)
    {
 
        // The description and pie size are set as properties after construction, and they must be
        // in place before draw reads them.
        CPieChart3D local_Piechart = new CPieChart3D(DT);
        local_Piechart.s_descr = sDescr;
        local_Piechart.s_height = dPieHeight;
        local_Piechart.s_width = dPieWidth;

        Bitmap local_b = new Bitmap(GraphWidth, GraphHeight);
        Graphics local_g = Graphics.FromImage(local_b);
        local_g.Clear(Color.White);

        local_Piechart.draw(local_g);

        return local_b;
    }
    public static Bitmap BuildBarGraph(string sDescr, string sSQL, string sName, int GraphWidth, int GraphHeight, int BarWidth, int BarHeight)
    {
        CAccess local_objSQL = new CAccess();
        local_objSQL.ExecuteSelect(sSQL);

        return BuildBarGraph(sDescr, local_objSQL.GetDataTable(), sName, GraphWidth, GraphHeight, BarWidth, BarHeight);
    }
    public static Bitmap BuildBarGraph(string sDescr,DataTable dt, string sName, int GraphWidth, int GraphHeight, int BarWidth, int BarHeight)
    {
        Bitmap local_b = new Bitmap(GraphWidth, GraphHeight);
        Graphics local_g = Graphics.FromImage(local_b);
        local_g.Clear(Color.White);

        // Unlike the pie, the bar size goes to the constructor, and only the description is set
        // afterwards.
        CBarChart local_BarChart = new CBarChart(new Point(10, 10),BarWidth , BarHeight, dt);
        local_BarChart.s_Descr = sDescr;
        local_BarChart.Draw(local_g);

        return local_b;
    }
    public static Bitmap BuildLineGraph(string sDescr,string sSQL, string sName, int dLineWidth, int dLineHeight, int GraphWidth, int GraphHeight)
    {
        CAccess local_objSQL = new CAccess();
        local_objSQL.ExecuteSelect(sSQL);

        return BuildLineGraph(sDescr, local_objSQL.GetDataTable(), sName, dLineWidth, dLineHeight, GraphWidth, GraphHeight);
    }
    public static Bitmap BuildLineGraph(string sDescr,DataTable dt, string sName, int dLineWidth, int dLineHeight, int GraphWidth, int GraphHeight)
    {
        Bitmap local_b = new Bitmap(GraphWidth, GraphHeight);
        Graphics local_g = Graphics.FromImage(local_b);
        local_g.Clear(Color.White);

        CLineGraph local_LineChart = new CLineGraph();
        // The table is added together with sDescr before the heading and size are set, and the dot
        // radius is fixed at 4.
        local_LineChart.f_AddDataTable(dt, sDescr);  
        local_LineChart.s_Heading = sDescr;
        local_LineChart.s_Width = dLineWidth;
        local_LineChart.s_Height = dLineHeight;
        local_LineChart.DotRadius = 4;
        local_LineChart.Draw(local_g);

        return local_b;
    }
  /// <summary>
  /// Performs the same steps as the DataTable overload of BuildBarGraph and returns the bitmap the
  /// same way.
  /// </summary>
  public static Bitmap TestBuildBarGraph(string sDescr, DataTable dt, string sName, int GraphWidth, int GraphHeight, int BarWidth, int BarHeight)
  {
      Bitmap local_b = new Bitmap(GraphWidth, GraphHeight);
      Graphics local_g = Graphics.FromImage(local_b);
      local_g.Clear(Color.White);

      CBarChart local_BarChart = new CBarChart(new Point(10, 10), BarWidth, BarHeight, dt);
      local_BarChart.s_Descr = sDescr;
      local_BarChart.Draw(local_g);

      return local_b;
   }
};
