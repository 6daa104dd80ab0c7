/*
 * Totals hours per department and shift for a period, then draws and saves the graphs. Call
 * SetDepartmentFilterList before ExecuteBuildData, and read the lists and DepartmentData only
 * afterwards. ExecuteBuildData first clears every result and gives each filtered department an
 * empty shift map and a zeroed productivity triple. It then runs one grouped OleDb query through
 * Select, dividing each sum by 60 into DepartmentData and m_dicProductivity, and collects
 * ShiftList. BuildGraphs then reads that shared state through GetShiftTotal to draw the bitmaps,
 * which Save writes out as PNG files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace IXLEVEX.Class.Graphs
{
    /// <summary>
    /// The departmental statistics: the hours of the daily summaries (tblLogEntryDailySummary) of
    /// the filtered departments' employees in a period, totalled by department and shift, and the
    /// graphs drawn from them (CBuildGraph) as PNG files whose file URIs the lists hold:
    /// GraphList one bar graph a shift (department against department, in ShiftList order),
    /// IndividualDepartmentGraphs one bar graph a department (its shifts) and
    /// IndividualDepartmentProductivityGraphs one pie a department (normal time, overtime, lost
    /// time), both in DepartmentList order.
    /// </summary>
    public class BuildData
    {
        /// <summary>
        /// The bar graphs get these two sizes, then these less 240 and 40 (560 and 560). The pies
        /// get 400 and 300, then these.
        /// </summary>
        private const int GRAPH_WIDTH = 800;
        private const int GRAPH_HEIGHT = 600;

        /// <summary>
        /// Its order sets the order of the department graphs and of the bars in each shift graph.
        /// </summary>
        private CLanvatiaDepartmentList m_lstDepartments = new CLanvatiaDepartmentList(false);

        /// <summary>
        /// ExecuteBuildData assigns new list objects to these four lists, so a caller holding an
        /// earlier reference keeps the previous run's list.
        /// </summary>
        public List<string> GraphList = new List<string>();
        public List<string> IndividualDepartmentGraphs = new List<string>();
        public List<string> IndividualDepartmentProductivityGraphs = new List<string>();
        public List<string> ShiftList = new List<string>();

        /// <summary>Department ID → shift name → total hours.</summary>
        public Dictionary<int, Dictionary<string, double>> DepartmentData = new Dictionary<int, Dictionary<string, double>>();

        /// <summary>Department ID → normal time, overtime and lost time.</summary>
        private Dictionary<int, double[]> m_dicProductivity = new Dictionary<int, double[]>();

        /// <summary>
        /// Gives the list object held in the field, which is the one passed to
        /// SetDepartmentFilterList, not a copy.
        /// </summary>
        public CLanvatiaDepartmentList DepartmentList
        {
            get { return m_lstDepartments; }
        }

        /// <summary>
        /// Keeps the caller's list object, so changes made to it later show up in the next
        /// ExecuteBuildData. Graphs already drawn are not redrawn.
        /// </summary>
        public void SetDepartmentFilterList(CLanvatiaDepartmentList lstDepartments)
        {
            m_lstDepartments = lstDepartments;
        }

        /// <summary>
        /// Returns 0 for an unknown department or a shift the department never worked, so the
        /// graphs can ask for every department and shift pair. For example, a department with no
        /// "Night" rows gets a 0 bar in the "Night" graph.
        /// </summary>
        public double GetShiftTotal(int intLanvatiaDepartmentID, string sShift)
        {
            Dictionary<string, double> dicShifts;
            double dblTotal;
            if (DepartmentData.TryGetValue(intLanvatiaDepartmentID, out dicShifts) && dicShifts.TryGetValue(sShift, out dblTotal))
                return dblTotal;
            return 0;
        }

        /// <summary>
        /// Totals the daily summaries from dtFrom at iFromHour:iFromMinute to dtTo at
        /// iToHour:iToMinute and draws the graphs.
        /// </summary>
        public void ExecuteBuildData(DateTime dtFrom, DateTime dtTo, int iFromHour, int iFromMinute, int iToHour, int iToMinute)
        {
            // The date comes from dtFrom and dtTo and the time from the four ints; the times of
            // dtFrom and dtTo are ignored. The end gets 59 seconds so its whole minute counts: a
            // 17:30 end becomes 17:30:59. An hour outside 0-23 or a minute outside 0-59 makes the
            // DateTime constructor throw.
            DateTime dtStart = new DateTime(dtFrom.Year, dtFrom.Month, dtFrom.Day, iFromHour, iFromMinute, 0);
            DateTime dtEnd = new DateTime(dtTo.Year, dtTo.Month, dtTo.Day, iToHour, iToMinute, 59);

            // The reset comes before the early return below, so an empty filter leaves empty
            // results rather than the previous run's.
            GraphList = new List<string>();
            IndividualDepartmentGraphs = new List<string>();
            IndividualDepartmentProductivityGraphs = new List<string>();
            ShiftList = new List<string>();
            DepartmentData = new Dictionary<int, Dictionary<string, double>>();
            m_dicProductivity = new Dictionary<int, double[]>();

            // Seeding every filtered department means the indexers at the two dictionaries below
            // cannot miss. The query only returns these IDs, and BuildGraphs finds a productivity
            // triple even for a department with no rows.
            foreach (CLanvatiaDepartment objDepartment in m_lstDepartments)
            {
                DepartmentData[objDepartment.LanvatiaDepartmentID] = new Dictionary<string, double>();
                m_dicProductivity[objDepartment.LanvatiaDepartmentID] = new double[3];
            }
            // With no departments the in list would be empty, so no query runs, no folder is
            // created and no graphs are drawn.
            if (m_lstDepartments.Count == 0)
                return;

            // OleDb binds the ? markers by position. The order must therefore be start, end, then
            // the department IDs in the same list order that generates one ? per department below.
            List<object> lstValues = new List<object>() { dtStart, dtEnd };
            foreach (CLanvatiaDepartment objDepartment in m_lstDepartments)
            {
                lstValues.Add(objDepartment.LanvatiaDepartmentID);
            }

            // Each summary is joined to the department memberships valid on its RegistryDate. An
            // employee in two departments counts in both. Deleted rows and rows without a shift
            // are dropped, and the rows are grouped so each department and ShiftID pair yields one
            // row.
            string sSQL = @"
select tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID, tblLogEntryDailySummary.ShiftID,
	sum(tblLogEntryDailySummary.TotalTime) as TotalTime, sum(tblLogEntryDailySummary.NormalTime) as NormalTime,
	sum(tblLogEntryDailySummary.Overtime) as Overtime, sum(tblLogEntryDailySummary.LostTime) as LostTime
from tblLogEntryDailySummary
inner join tblLanvatiaDepartmentLanvatiaEmployee on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLogEntryDailySummary.LanvatiaEmployeeID
	and (tblLanvatiaDepartmentLanvatiaEmployee.Date_From is null or tblLanvatiaDepartmentLanvatiaEmployee.Date_From <= tblLogEntryDailySummary.RegistryDate)
	and (tblLanvatiaDepartmentLanvatiaEmployee.IsTerminated is null or tblLanvatiaDepartmentLanvatiaEmployee.IsTerminated = 0 or tblLanvatiaDepartmentLanvatiaEmployee.Date_To >= tblLogEntryDailySummary.RegistryDate)
where tblLogEntryDailySummary.RegistryDate >= ? and tblLogEntryDailySummary.RegistryDate <= ?
	and (tblLogEntryDailySummary.ToBeDeleted is null or tblLogEntryDailySummary.ToBeDeleted = 0)
	and tblLogEntryDailySummary.ShiftID is not null
	and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID in (" + string.Join(", ", m_lstDepartments.Select(x => "?")) + @")
group by tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID, tblLogEntryDailySummary.ShiftID
";
            // Caches shift names so a CShift is built once per shift ID rather than once per row.
            Dictionary<int, string> dicShiftNames = new Dictionary<int, string>();
            foreach (DataRow drTotal in Select(sSQL, lstValues.ToArray()).Rows)
            {
                int intDepartmentID = Convert.ToInt32(drTotal["LanvatiaDepartmentID"]);
                int intShiftID = Convert.ToInt32(drTotal["ShiftID"]);
                if (!dicShiftNames.ContainsKey(intShiftID))
                    dicShiftNames[intShiftID] = new CShift(intShiftID).Name;
                string sShift = dicShiftNames[intShiftID];

                Dictionary<string, double> dicShifts = DepartmentData[intDepartmentID];
                // The value is added rather than assigned because two shift IDs with the same name
                // share one key. For example, IDs 3 and 7, both "Day", with sums of 120 and 60
                // give 2 + 1 = 3.
                dicShifts[sShift] = GetShiftTotal(intDepartmentID, sShift) + ToDouble(drTotal["TotalTime"]) / 60;
                // The triple holds normal time, overtime and lost time at indexes 0, 1 and 2. Each
                // is summed over all the department's shifts and divided by 60 like the shift
                // totals.
                m_dicProductivity[intDepartmentID][0] += ToDouble(drTotal["NormalTime"]) / 60;
                m_dicProductivity[intDepartmentID][1] += ToDouble(drTotal["Overtime"]) / 60;
                m_dicProductivity[intDepartmentID][2] += ToDouble(drTotal["LostTime"]) / 60;

                if (!ShiftList.Contains(sShift))
                    ShiftList.Add(sShift);
            }
            // Sorting with the default string comparer makes the shift graph order, and the bar
            // order inside each department graph, independent of the query's row order.
            ShiftList.Sort();

            BuildGraphs(dtStart, dtEnd);
        }

        private void BuildGraphs(DateTime dtStart, DateTime dtEnd)
        {
            // Each run writes to a new temporary folder named by the current time to the
            // millisecond. Earlier runs' files are not removed here.
            string sFolder = Path.Combine(Path.GetTempPath(), "IXLEVEX_Graphs", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            Directory.CreateDirectory(sFolder);
            // The caption shows only the short dates, not the hours and minutes of the period.
            string sPeriod = dtStart.ToShortDateString() + " - " + dtEnd.ToShortDateString();

            // Shift graph i is saved as "shift"+i, so GraphList[i] belongs to ShiftList[i], with
            // one bar per department in DepartmentList order.
            for (int i = 0; i < ShiftList.Count; i++)
            {
                DataTable dtGraph = NewGraphTable();
                foreach (CLanvatiaDepartment objDepartment in m_lstDepartments)
                {
                    dtGraph.Rows.Add(objDepartment.DisplayName, GetShiftTotal(objDepartment.LanvatiaDepartmentID, ShiftList[i]));
                }
                GraphList.Add(Save(CBuildGraph.BuildBarGraph(ShiftList[i] + " " + sPeriod, dtGraph, ShiftList[i], GRAPH_WIDTH, GRAPH_HEIGHT, GRAPH_WIDTH - 240, GRAPH_HEIGHT - 40), sFolder, "shift" + i));
            }

            // Index i keeps both department lists aligned with DepartmentList. A department with
            // no rows still gets a bar graph and a pie, all zeros.
            for (int i = 0; i < m_lstDepartments.Count; i++)
            {
                CLanvatiaDepartment objDepartment = m_lstDepartments[i];

                DataTable dtGraph = NewGraphTable();
                foreach (string sShift in ShiftList)
                {
                    dtGraph.Rows.Add(sShift, GetShiftTotal(objDepartment.LanvatiaDepartmentID, sShift));
                }
                IndividualDepartmentGraphs.Add(Save(CBuildGraph.BuildBarGraph(objDepartment.DisplayName + " " + sPeriod, dtGraph, objDepartment.DisplayName, GRAPH_WIDTH, GRAPH_HEIGHT, GRAPH_WIDTH - 240, GRAPH_HEIGHT - 40), sFolder, "department" + i));

                double[] dblProductivity = m_dicProductivity[objDepartment.LanvatiaDepartmentID];
                DataTable dtPie = NewGraphTable();
                dtPie.Rows.Add("Normal Time", dblProductivity[0]);
                dtPie.Rows.Add("Overtime", dblProductivity[1]);
                dtPie.Rows.Add("Lost Time", dblProductivity[2]);
                IndividualDepartmentProductivityGraphs.Add(Save(CBuildGraph.BuildPie(objDepartment.DisplayName + " " + sPeriod, dtPie, objDepartment.DisplayName, 400, 300, GRAPH_WIDTH, GRAPH_HEIGHT), sFolder, "productivity" + i));
            }
        }

        /// <summary>
        /// Both the bar graphs and the pies take this two-column shape: a string label and a double
        /// value.
        /// </summary>
        private static DataTable NewGraphTable()
        {
            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("Name", typeof(string));
            dtGraph.Columns.Add("Hours", typeof(double));
            return dtGraph;
        }

        /// <summary>Writes the graph as a PNG and gives its file URI.</summary>
        private static string Save(Bitmap bmpGraph, string sFolder, string sName)
        {
            // The using disposes the bitmap once it is saved, so Save takes ownership and the
            // caller must not use it afterwards.
            string sFile = Path.Combine(sFolder, sName + ".png");
            using (bmpGraph)
            {
                bmpGraph.Save(sFile, ImageFormat.Png);
            }
            // The file path becomes a file URI with special characters escaped; for example, a
            // space becomes %20.
            return new Uri(sFile).AbsoluteUri;
        }

        private static double ToDouble(object objValue)
        {
            // A sum over nothing but NULLs comes back as DBNull, which counts as 0 here.
            return objValue == DBNull.Value ? 0 : Convert.ToDouble(objValue);
        }

        private static DataTable Select(string sSQL, object[] objValues)
        {
            DataTable dtResult = new DataTable();
            // Each call opens its own connection, and the finally block closes it even when Fill
            // throws.
            OleDbConnection objConnection = new OleDbConnection(Class.Global.g_GlobalData.DatabaseConnectionString);
            try
            {
                OleDbCommand objCommand = new OleDbCommand();
                objCommand.Connection = objConnection;
                objCommand.CommandText = sSQL;
                for (int i = 0; i < objValues.Length; i++)
                {
                    // OleDb ignores these names for ? markers; only the order in objValues
                    // matters.
                    objCommand.Parameters.AddWithValue("@p" + i, objValues[i]);
                }
                OleDbDataAdapter objAdapter = new OleDbDataAdapter();
                objAdapter.SelectCommand = objCommand;
                objConnection.Open();
                objAdapter.Fill(dtResult);
            }
            finally
            {
                objConnection.Close();
            }
            return dtResult;
        }
    }
}
