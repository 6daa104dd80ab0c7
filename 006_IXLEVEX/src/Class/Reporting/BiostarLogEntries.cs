/*
 * Builds a report data set of log entries for a date and time range. The constructor first
 * collects ReportUser objects for the chosen employees and for the chosen departments and their
 * descendants, and loads group allocations ordered by department. LoadData then runs one SQL query
 * whose employee and department limits are assembled as text fragments. The query result is kept
 * in obj and exposed through GetDataTable, while ShiftList and OvertimeList combine values across
 * the collected users. An optional BackgroundWorker is sent the row count once the query has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class.Reporting;
using IXLEVEX.Class;
using System.ComponentModel;
using System.Data;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.CustomEntities;


namespace IXLEVEX.Class.Reporting
{
    public class BiostarLogEntries
    {
        /// <summary>
        /// Filled in the constructor before LoadData. Employees passed directly are added as they
        /// are; department members are added only if their ID is not already present.
        /// </summary>
        private List<ReportUser> lstReportUsers = new List<ReportUser>();
        private CAccess obj;
        private string m_AdditionalWarning = "";
        private CGroupAllocationList lstGroupAllocations;
        private CAccess _dtWarnings;
        private BackgroundWorker bgMain;
        private int iActionCount;



        public List<ReportUser> UserReportList
        {
            get { return lstReportUsers; }
        }

        /// <summary>
        /// Distinct shift names across all users in first-seen order; an empty user list gives an
        /// empty list.
        /// </summary>
        public List<string> ShiftList
        {
            get
            {
                List<string> lstShifts = new List<string>();
                foreach (ReportUser usr in lstReportUsers)
                {
                    foreach (String str in usr.ShiftList)
                    {
                        if (!lstShifts.Contains(str))
                        {
                            lstShifts.Add(str);
                        }
                    }
                }


                return lstShifts;
            }
        }

        /// <summary>
        /// Overtime keys are compared after conversion to string, so duplicates are removed by
        /// their text form, again in first-seen order.
        /// </summary>
        public List<string> OvertimeList
        {
            get
            {
                List<string> lstOvertimeValues = new List<string>();
                foreach (ReportUser usr in lstReportUsers)
                {
                    foreach (KeyValuePair<double, double> kvp in usr.OvertimeValues)
                    {
                        if (!lstOvertimeValues.Contains(kvp.Key.ToString()))
                        {
                            lstOvertimeValues.Add(kvp.Key.ToString());
                        }
                    }
                }


                return lstOvertimeValues;
            }

        }

       

        /// <summary>
        /// obj is created in LoadData, which the constructor always calls, so it is set once
        /// construction finishes.
        /// </summary>
        public DataTable GetDataTable
        {
            get
            {
                return obj.GetDataTable();
            }
        }

        public string Warnings
        {
            get { return m_Warnings; }
        }
        private string m_Warnings = "";

        public BiostarLogEntries(DateTime dtStart, DateTime dtEnd, CLanvatiaDepartmentList lstLanvatiaDepartments, CLanvatiaEmployeeList lstLanvatiaEmployees, BackgroundWorker bgWorker = null, bool ignoreEndValues = false, CExportBatchLanvatiaDepartmentList ebdl = null, bool RemoveInvalids = true)
        {
            iActionCount = 0;
            
            // Add the new...
            bgMain = bgWorker;
            this._dtWarnings = new CAccess();
            // Selects constant empty columns to get a one-row table with the warning columns,
            // where every value is an empty string.
            this._dtWarnings.ExecuteSelect(@"
Select 
'' as Department,
'' as Employee,
'' as LoggedDate,
'' as LoggedTime,
'' as LogError,
'' as Color,
'' as ClockSystemCode,
'' as VIPEmployeeID
");


            // Null or empty lists are skipped, so either list may be omitted.
            if (lstLanvatiaEmployees != null && lstLanvatiaEmployees.Count > 0)
            {
                foreach (CLanvatiaEmployee nE in lstLanvatiaEmployees)
                {
                    lstReportUsers.Add(new ReportUser(nE.LanvatiaEmployeeID, dtStart, dtEnd));
                }
            }
            

            if (lstLanvatiaDepartments != null && lstLanvatiaDepartments.Count > 0)
            {
                foreach (var nD in lstLanvatiaDepartments)
                {
                    AddDepartmentUsersToList(nD.LanvatiaDepartmentID,dtStart,dtEnd);                    
                }
            }

            // Load up the states before hand
            lstGroupAllocations = new CGroupAllocationList(false);
            // The list is built without reloading so the sort order is in place before the single
            // Reload.
            lstGroupAllocations.OrderBy = CGroupAllocation.Fields.LanvatiaDepartmentID;
            lstGroupAllocations.Reload();


            // The same lists are passed again; LoadData chooses which one limits the query.
            LoadData(dtStart, dtEnd, lstLanvatiaDepartments, lstLanvatiaEmployees, ebdl);
        }

        private void AddDepartmentUsersToList(int iDeptID, DateTime dtStart, DateTime dtEnd)
        {
            // Loads the department by ID and hands it to the recursive overload.
            var dept = new CLanvatiaDepartment(iDeptID);

            AddDepartmentUsersToList(dept, dtStart, dtEnd);
        }

        private void AddDepartmentUsersToList(CLanvatiaDepartment dept, DateTime dtStart, DateTime dtEnd)
        {
            // Check if department falls within dates and has not already been added it
            foreach (var nDNE in dept.LanvatiaDepartmentLanvatiaEmployees)
            {
                // A link counts when its period overlaps the range: it starts by dtEnd and ends on
                // or after the start date. A link ending on the first day of the range still
                // counts.
                if (nDNE.Date_From.Date <= dtEnd && nDNE.Date_To >= dtStart.Date)
                {
                    // Skips employees already in the list by ID, so an employee in several
                    // departments, or also passed directly, is added only once.
                    if (lstReportUsers.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == nDNE.LanvatiaEmployeeID) == null)
                    {
                        lstReportUsers.Add(new ReportUser(
                            nDNE.LanvatiaEmployeeID,
                            dtStart,
                            dtEnd));
                    }
                }
            }

            // Add children
            foreach (var childDept in dept.ParentLanvatiaDepartments)
            {
                // Recurses through ParentLanvatiaDepartments, treated here as child departments,
                // until a department has none.
                AddDepartmentUsersToList(childDept, dtStart, dtEnd);
            }
        }

        public string AdditionalWarnings
        {
            get { return m_AdditionalWarning; }
            set { m_AdditionalWarning = value; }
        }


        private string GetEmployeeID(int i)
        {
            // Each of these helpers reads one column of row i from the query result as a string.
            return obj.GetCellValue(i, "LanvatiaEmployeeID");
        }

        private string GetClockSystemCode(int i)
        {
            return obj.GetCellValue(i, "ClockSystemCode");
        }

        private string GetFirstnameSurname(int i)
        {
            return obj.GetCellValue(i, "FirstnameAndSurname");
        }

        private string GetLoggedTime(int i)
        {
            return obj.GetCellValue(i, "LoggedTime");
        }

        private void AddWarningsRow(string sDepartment, string sEmployee, string sDate, string sTime, string sError, string sColor, string sCode, string sVIPID)
        {
        }

        private void RemoveDeletedRows(int iEmployeeID)
        {
            // Walks from the last row down so that removing a row does not shift rows still to be
            // checked.
            for (int i = obj.RowCount - 1; i >= 0; i--)
            {
                if (obj.GetCellValue(i, "Deleted") == "1")
                {
                    obj.GetDataTable().Rows.Remove(obj.GetDataTable().Rows[i]);
                }
            }
        }


        private bool ShiftEncapsulateTimes(CShift shift, DateTime dtStart, DateTime dtEnd)
        {
            bool boIsEncapsulated = false;


            double dShiftStart;
            double dShiftEnd;
            double dEncapsulate;

            // Compares only the time of day of dtStart, in ticks, against the shift's boundary
            // times.
            dShiftStart = shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            dShiftEnd = shift.ShiftEnd_Boundary.TimeOfDay.Ticks;

            dEncapsulate = dtStart.TimeOfDay.Ticks;


            // An end before the start means the shift crosses midnight, so a time matches if it is
            // at or after the start or at or before the end. For a 22:00 to 06:00 shift, 23:30 and
            // 05:00 match but 12:00 does not.
            if (dShiftEnd < dShiftStart)
            {
                // Special case
                if ((dEncapsulate <= dShiftEnd || dEncapsulate >= dShiftStart) ||
                    (dEncapsulate >= dShiftStart && dEncapsulate <= dShiftEnd))
                {
                    boIsEncapsulated = true;
                }
            }
            else if ((dEncapsulate >= dShiftStart) && (dEncapsulate <= dShiftEnd))
            {
                boIsEncapsulated = true;
            }

            return boIsEncapsulated;
        }


        private bool DayFallsinGroup(DateTime dtDate, CGroup group)
        {
            // Returns true when the date's weekday flag is set on the group; each day has its own
            // check.
            if (dtDate.DayOfWeek == DayOfWeek.Monday && group.Day_Monday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Tuesday && group.Day_Tuesday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Wednesday && group.Day_Wednesday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Thursday && group.Day_Thursday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Friday && group.Day_Friday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Saturday && group.Day_Saturday == true)
            {
                return true;
            }

            if (dtDate.DayOfWeek == DayOfWeek.Sunday && group.Day_Sunday == true)
            {
                return true;
            }


            return false;
        }

        private string BuildChildrenDepartments(CLanvatiaDepartment department, string sIn)
        {
            // Appends " Or tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = n" for
            // every descendant, depth first, and returns the longer string. A department with no
            // children returns sIn unchanged.
            foreach (CLanvatiaDepartment dept in department.ParentLanvatiaDepartments)
            {

                sIn += " Or tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + dept.LanvatiaDepartmentID;
                sIn = BuildChildrenDepartments(dept, sIn);

            }

            return sIn;
        }


        private void LoadData(DateTime dtStart, DateTime dtEnd, CLanvatiaDepartmentList lstLanvatiaDepartments, CLanvatiaEmployeeList lstLanvatiaEmployees, CExportBatchLanvatiaDepartmentList ebdl = null)
        {
            obj = new CAccess();
            
            string SqlLanvatiaEmployee = "";
            string SqlLanvatiaDepartment = "";

            


            // Only one source limits the query. Export batch departments win over the employee
            // list, which wins over the department list; with none of them, only the dates and
            // flags in the query apply.
            if (ebdl != null && ebdl.Count > 0)
            {
                foreach (CExportBatchLanvatiaDepartment eb in ebdl)
                {
                    // Entries without a department ID are skipped.
                    if (eb.LanvatiaDepartmentID > 0)
                    {

                        CLanvatiaDepartment dept = eb.LanvatiaDepartment;

                        // For department 3 with one child 7, the fragment becomes " and ( (
                        // ...LanvatiaDepartmentID = 3  Or ...LanvatiaDepartmentID = 7)". The
                        // closing " )" added below completes it.
                        if (SqlLanvatiaDepartment == "")
                        {
                            SqlLanvatiaDepartment += " and ( ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + eb.LanvatiaDepartmentID;
                        }
                        else
                        {
                            SqlLanvatiaDepartment += " Or ( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + eb.LanvatiaDepartmentID;
                        }

                        // BuildChildrenDepartments is given SqlLanvatiaEmployee here, so the child
                        // terms are built on that string rather than on the department fragment.
                        SqlLanvatiaDepartment += " " + BuildChildrenDepartments(dept, SqlLanvatiaEmployee) + ")";
                    }                  
                }

                

                // Closes the outer parenthesis opened with the first department.
                if (SqlLanvatiaDepartment != "")
                {
                    SqlLanvatiaDepartment += " )";
                }
            }
            else if (lstLanvatiaEmployees != null && lstLanvatiaEmployees.Count > 0)
            {

                if(SqlLanvatiaEmployee != "")
                {
                    SqlLanvatiaEmployee += " And ";
                }

                    string sTemp = "";

                    // Create the list In the where section
                    foreach (CLanvatiaEmployee emp in lstLanvatiaEmployees)
                    {
                        if (sTemp != "")
                        {
                            sTemp += " or ";
                        }

                        // For employees 5 and 9 this builds "
                        // tblLanvatiaEmployee.LanvatiaEmployeeID = 5 or
                        // tblLanvatiaEmployee.LanvatiaEmployeeID = 9", which is then wrapped in
                        // parentheses.
                        sTemp += " tblLanvatiaEmployee.LanvatiaEmployeeID = " + emp.LanvatiaEmployeeID + "";
                    }
                    SqlLanvatiaEmployee += "(" + sTemp + ")";
                    
            }
            else if (lstLanvatiaDepartments != null && lstLanvatiaDepartments.Count > 0)
            {

                // This is a multi select
                var ids = new List<int>();

                // Cycle through depertments
                foreach (CLanvatiaDepartment nD in lstLanvatiaDepartments)
                {
                    // ids stops a department that appears more than once in the list from being
                    // added twice.
                    if (!ids.Contains(nD.LanvatiaDepartmentID))
                    {
                        // Build Department List
                        if (SqlLanvatiaDepartment != "")
                        {
                            SqlLanvatiaDepartment += " Or ";
                        }

                        SqlLanvatiaDepartment += "( tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + nD.LanvatiaDepartmentID + "";

                        // Build sub departments
                        SqlLanvatiaDepartment = " " + BuildChildrenDepartments(nD, SqlLanvatiaDepartment) + ")";

                        ids.Add(nD.LanvatiaDepartmentID);
                    }
                }

                if (SqlLanvatiaDepartment != "")
                {
                    // Prefixes And because the fragment is spliced in after the date conditions
                    // inside the first exists subquery.
                    SqlLanvatiaDepartment = " And ( " + SqlLanvatiaDepartment + " )";
                }
            }



            // The trailing and joins the employee condition to the exists clause that follows it
            // in the WHERE text.
            if (SqlLanvatiaEmployee != "")
            {
                SqlLanvatiaEmployee += "  and ";
            }


            string OrderBy = "LanvatiaEmployeeID";

            if (!string.IsNullOrEmpty(CSetting.GetValue("Reports_OrderPrimaryBy", g_Login.CurrentUser.LanvatiaUserID)))
            {
                OrderBy = CSetting.GetValue("Reports_OrderPrimaryBy", g_Login.CurrentUser.LanvatiaUserID);

                if (!string.IsNullOrEmpty(CSetting.GetValue("Reports_OrderSecondBy", g_Login.CurrentUser.LanvatiaUserID)))
                {
                    if (CSetting.GetValue("Reports_OrderSecondBy", g_Login.CurrentUser.LanvatiaUserID) != CSetting.GetValue("Reports_OrderPrimaryBy", g_Login.CurrentUser.LanvatiaUserID))
                    {
                        OrderBy += ", " + CSetting.GetValue("Reports_OrderSecondBy", g_Login.CurrentUser.LanvatiaUserID);
                    }
                }
            }




            // Keeps log entries whose LogEntryEventID minus one is below 2, for enabled employees
            // whose department link and employment history overlap the range. LoggedTime must lie
            // between the two bounds inclusive, and rows are ordered by employee, then time. The
            // LoggedTime bounds are written as year/month/day hour:minute with no zero padding or
            // seconds. Shift, Duration and the other computed columns start as empty strings, and
            // Deleted starts as '0', which RemoveDeletedRows tests against '1'.
            string query = @"
select
tblLanvatiaEmployee.*,
'' as Department,
'' as Shift,
'' as ShiftDay,
LoggedTime,
'' as Computed_Time,
'' as Duration,
'' as CumulativeDuration,
'' as Shift_TotalHours,
'' as Overtime,
'' as CumulativeOvertime,
(tblLogEntry.LogEntryEventID - 1) as nTNAEvent,
nReaderIdn,
ReaderName,
'0' as Deleted,
tblLogEntry.LogEntryID
from tblLogEntry
inner join tblLanvatiaEmployee on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
inner join tblLogEntryEvent on tblLogEntry.LogEntryEventID = tblLogEntryEvent.LogEntryEventID
where
tblLogEntry.LogEntryEventID - 1 < 2  and
"
                    + SqlLanvatiaEmployee + @"

	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_From <= '" + g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or Date_To >= '" + g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
" + SqlLanvatiaDepartment + @"
    )
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or Date_ToEmployed >= '" + g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @"')
    ) 
and
IsDisabled = 0 
and
LoggedTime between '" + dtStart.Year + "/" + dtStart.Month + "/" + dtStart.Day + " " + dtStart.Hour + ":" + dtStart.Minute + @"' and '" + dtEnd.Year + "/" + dtEnd.Month + "/" + dtEnd.Day + " " + dtEnd.Hour + ":" + dtEnd.Minute + @"'
Order By tblLogEntry.LanvatiaEmployeeID, LoggedTime
";

           
            obj.ExecuteSelect(query);

            // The row count is passed as ReportProgress's percent argument, and only when a worker
            // was given and the count is not 1.
            if (bgMain != null && obj.RowCount != 1)
            {
                bgMain.ReportProgress(obj.RowCount);
            }

        }


     
    }
}
