/*
 * Builds a warnings table of logged errors, comments and, optionally, absenteeism for a date
 * range, narrowed to a set of employees or departments. Every BuildErrors overload ends in the
 * four-argument version. That version fills the placeholders of a SQL template, runs it through
 * ErrorDataTable and copies each result row into the warnings table through AddWarningsRow. The
 * warnings table is rebuilt at the start of each build, so it holds only the latest run's rows,
 * which WarningsDataTable and RowCount then expose.
 */
using System;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    public class CLanvatiaEmployeeErrorFactory
    {
        /// <summary>
        /// CAccess whose data table backs WarningsDataTable; it is null until the first build or
        /// the first read of WarningsDataTable.
        /// </summary>
        private CAccess _dtWarnings;

        /// <summary>
        /// Backing field for ErrorDataTable, which runs the error query; a caller can replace it
        /// through the setter.
        /// </summary>
        private CAccess m_objErrorsAccess;

        public DataTable WarningsDataTable
        {
            get
            {
                // Reading the table before any build creates it here, so it then holds only the
                // template row from ReloadWarningsTable.
                if (_dtWarnings == null)
                {
                    ReloadWarningsTable();
                }
                return _dtWarnings.GetDataTable();
            }
        }
        public int RowCount
        {
            // The template select in ReloadWarningsTable returns one row of empty strings, and
            // this count leaves it out. For example, after two errors are added Rows.Count is 3
            // and this returns 2.
            get { return WarningsDataTable.Rows.Count - 1; }
        }
        /// <summary>
        /// Collects the departments attached to the run's export batch and builds over the run's
        /// own DateFrom and DateTo.
        /// </summary>
        public void BuildErrors(CExportBatchRun objExportBatchRun)
        {
            CLanvatiaDepartmentList lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
                lstLanvatiaDepartments.Add(objExportBatchLanvatiaDepartment.LanvatiaDepartment);

            BuildErrors(objExportBatchRun.DateFrom, objExportBatchRun.DateTo, lstLanvatiaDepartments);
        }
        public void BuildErrors(CExportBatchRun objExportBatchRun, CLanvatiaUser objLanvatiaUser)
        {
            // Uses only the departments that the user's list method returns for this run, so the
            // result depends on that user rather than on the whole batch.
            CLanvatiaDepartmentList lstLanvatiaDepartments = objLanvatiaUser.Get_LanvatiaDepartmentList_WithAccessAndApproval(objExportBatchRun);

            BuildErrors(objExportBatchRun.DateFrom, objExportBatchRun.DateTo, lstLanvatiaDepartments);
        }
        /// <summary>
        /// Wraps the single employee in a list so it takes the employee-criteria path of the core
        /// method.
        /// </summary>
        public void BuildErrors(DateTime DateStart, DateTime DateEnd, CLanvatiaEmployee objLanvatiaEmployee)
        {
            CLanvatiaEmployeeList lstLanvatiaEmployee = new CLanvatiaEmployeeList(false);
            lstLanvatiaEmployee.Add(objLanvatiaEmployee);
            BuildErrors(DateStart, DateEnd, lstLanvatiaEmployee);
        }
        /// <summary>
        /// Wraps the single department in a list so it takes the department path, which also takes
        /// in the department's child IDs.
        /// </summary>
        public void BuildErrors(DateTime DateStart, DateTime DateEnd, CLanvatiaDepartment objLanvatiaDepartment)
        {
            CLanvatiaDepartmentList lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);
            lstLanvatiaDepartments.Add(objLanvatiaDepartment);

            BuildErrors(DateStart, DateEnd, lstLanvatiaDepartments);
        }
        public void BuildErrors(DateTime DateStart, DateTime DateEnd, CLanvatiaDepartmentList objLanvatiaDepartmentList)
        {
            // Passing a null employee list makes the core method fall through to the department
            // branch.
            BuildErrors(DateStart, DateEnd, null, objLanvatiaDepartmentList);
        }

        public void BuildErrors(DateTime DateStart, DateTime DateEnd, CLanvatiaEmployeeList objLanvatiaEmployeeList)
        {
            // A null department list is harmless here because the core method checks for a
            // non-empty employee list first.
            BuildErrors(DateStart, DateEnd, objLanvatiaEmployeeList, null);
        }

        /// <summary>
        /// Lazily created CAccess that runs the error query; BuildErrors reads its rows by index
        /// after ExecuteSelect.
        /// </summary>
        public CAccess ErrorDataTable
        {
            get
            {
                if (m_objErrorsAccess == null)
                    m_objErrorsAccess = new CAccess();
                return m_objErrorsAccess;
            }
            set
            {
                m_objErrorsAccess = value;
            }
        }

        /// <summary>
        /// Employees take precedence: if the employee list has entries, the department list is
        /// ignored. If both are null or empty, no filter is added and every matching entry in the
        /// range is reported.
        /// </summary>
        public void BuildErrors(DateTime DateStart, DateTime DateEnd, CLanvatiaEmployeeList lstLanvatiaEmployees, CLanvatiaDepartmentList objLanvatiaDepartmentList)
        {
            // Starts each build from a fresh warnings table so that rows from an earlier call are
            // not kept.
            ReloadWarningsTable();


            // Seconds are always written as 00 and the hour and minute are appended as plain
            // integers. For example, 14:30:45 becomes the SQL date followed by " 14:30:00".
            string sStartDate = Date.GetSQLDate(DateStart) + " " + DateStart.Hour + ":" + DateStart.Minute + ":00";
            string sEndDate = Date.GetSQLDate(DateEnd) + " " + DateEnd.Hour + ":" + DateEnd.Minute + ":00";

            string sSQL = "";
            // The absenteeism block is one more union branch, filtered through the {5}
            // placeholder, and is appended only when this setting is on.
            if (CSetting.Warnings_IncludeAbsenteeism)
                sSQL = MAINSQL + sAbsenteeism;
            else
                sSQL = MAINSQL;

            // Placeholders are used as follows: {0} filters the two tblLogEntry branches, {1} the
            // tblLogEntryInstance branch, {5} the absenteeism branch, and {2} and {3} hold the
            // start and end times.
            if(lstLanvatiaEmployees != null && lstLanvatiaEmployees.Count > 0)
            {
                // The bare "and (" prefix also marks the list as empty, so " or " is added only
                // before the second and later employees.
                string sSQLLanvatiaEmployeeIDCritia = "and (";
                foreach (CLanvatiaEmployee objLanvatiaEmployee in lstLanvatiaEmployees)
                {
                    sSQLLanvatiaEmployeeIDCritia += sSQLLanvatiaEmployeeIDCritia != "and (" ? " or " : "";
                    // {4} is a table-name slot filled per branch below. For employees 7 and 9 the
                    // text becomes "and ({4}.LanvatiaEmployeeID = 7 or {4}.LanvatiaEmployeeID =
                    // 9)".
                    sSQLLanvatiaEmployeeIDCritia += "{4}.LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID;
                }
                    

                sSQLLanvatiaEmployeeIDCritia += ")";

                // Each placeholder gets the same criteria with {4} swapped for the table that its
                // branch queries, so the filter applies in every union part.
                sSQL = sSQL.Replace("{0}", sSQLLanvatiaEmployeeIDCritia.Replace("{4}", "tblLogEntry"))
                    .Replace("{1}", sSQLLanvatiaEmployeeIDCritia.Replace("{4}", "tblLogEntryInstance"))
                    .Replace("{5}", sSQLLanvatiaEmployeeIDCritia.Replace("{4}", "tblLanvatiaEmployeeError"));
            }
            else if (objLanvatiaDepartmentList != null && objLanvatiaDepartmentList.Count > 0)
            {
                // Joins the ID lists that GetDepartmentChildIDList returns for each department,
                // putting a comma only between entries.
                string sSQLLanvatiaDepartmentIDCritia = "";
                foreach (CLanvatiaDepartment objLanvatiaDepartment in objLanvatiaDepartmentList)
                {
                    if (sSQLLanvatiaDepartmentIDCritia != "")
                        sSQLLanvatiaDepartmentIDCritia += "," + CLanvatiaDepartment.GetDepartmentChildIDList(objLanvatiaDepartment);
                    else
                        sSQLLanvatiaDepartmentIDCritia += CLanvatiaDepartment.GetDepartmentChildIDList(objLanvatiaDepartment);

                }


                // Keeps only employees linked through tblLanvatiaDepartmentLanvatiaEmployee to any
                // of the collected department IDs.
                string sSQLCritia = @"
and {4}.LanvatiaEmployeeID in 
	(
		select LanvatiaEmployeeID 
		from tblLanvatiaDepartmentLanvatiaEmployee
		where LanvatiaDepartmentID in ( " + sSQLLanvatiaDepartmentIDCritia + " )" +
            @"
	)";

                // Only this branch appends an ordering by name and date; the other paths return
                // rows in whatever order the union yields.
                sSQL = sSQL.Replace("{0}", sSQLCritia.Replace("{4}", "tblLogEntry"))
                    .Replace("{1}", sSQLCritia.Replace("{4}", "tblLogEntryInstance"))
                    .Replace("{5}", sSQLCritia.Replace("{4}", "tblLanvatiaEmployeeError")) +
                    " order by FirstnameAndSurname, Date";
            }
            else
                sSQL = sSQL.Replace("{0}", "").Replace("{1}", "").Replace("{5}", "");

            // Dates are filled last because every path leaves {2} and {3} in place; both bounds
            // are inclusive.
            sSQL = sSQL.Replace("{2}", sStartDate).Replace("{3}", sEndDate);
            // The query must run here, because the loop below reads its rows from this same
            // object.
            ErrorDataTable.ExecuteSelect(sSQL);

            // The Date column is passed as both LoggedDate and LoggedTime, and ErrorTypeID is
            // turned into a colour name by the replace chain. "-1" is replaced first so that the
            // later "1" step cannot alter it: "-1" gives PeachPuff and "4" gives MistyRose.
            for(int i = 0; i < ErrorDataTable.RowCount; i++)
                AddWarningsRow(ErrorDataTable.GetCellValue(i, "Department"),
                    ErrorDataTable.GetCellValue(i, "FirstnameAndSurname"),
                    ErrorDataTable.GetCellValue(i, "Date"),
                    ErrorDataTable.GetCellValue(i, "Date"),
                    ErrorDataTable.GetCellValue(i, "Reason"),
                    ErrorDataTable.GetCellValue(i, "ErrorTypeID")
                        .Replace("-1", "PeachPuff")
                        .Replace("1", "HoneyDew")
                        .Replace("2", "Bisque")
                        .Replace("3", "Thistle")
                        .Replace("4", "MistyRose")
                        .Replace("5", "LightSteelBlue")
                        .Replace("6", "PaleGoldenRod"),
                    ErrorDataTable.GetCellValue(i, "Code"),
                    ErrorDataTable.GetCellValue(i, "VIPEmployeeID"));
        }


        /// <summary>
        /// Replaces the warnings table with a one-row select of empty string columns, which defines
        /// the column names that AddWarningsRow writes to.
        /// </summary>
        private void ReloadWarningsTable()
        {
            _dtWarnings = new CAccess();
            _dtWarnings.ExecuteSelect(@"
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
        }

        private void AddWarningsRow(string sDepartment, string sEmployee, string sDate, string sTime, string sError, string sColor, string sCode, string sVIPID)
        {
            // NewRow is taken from WarningsDataTable so the row carries that table's columns.
            DataRow objDataRow = WarningsDataTable.NewRow();

            objDataRow["Department"] = sDepartment;
            objDataRow["Employee"] = sEmployee;
            objDataRow["LoggedDate"] = sDate;
            objDataRow["LoggedTime"] = sTime;
            objDataRow["LogError"] = sError;
            objDataRow["Color"] = sColor;
            objDataRow["ClockSystemCode"] = sCode;
            objDataRow["VIPEmployeeID"] = sVIPID;

            // Until this Add the row is detached and is not counted by RowCount.
            WarningsDataTable.Rows.Add(objDataRow);
        }

        /// <summary>
        /// Holds three union branches. The first takes log entries with ErrorTypeID above 0 where
        /// IsDisabled is 0. The second takes error instances, dated by InstanceDate and shown with
        /// the LoggedTime of their end log entry. The third takes log entries with a non-empty
        /// Comment, under ErrorTypeID -1. Each branch names the department by the employee's
        /// earliest Date_From link, and UNION drops duplicate rows across branches.
        /// </summary>
        private string MAINSQL = @"
select 
    tblErrorType.ErrorTypeID,
	LoggedTime as [Date], 
	[Description] as Reason, 
	FirstnameAndSurname, 
	(
		select top 1 DisplayName from tblLanvatiaDepartmentLanvatiaEmployee
		left outer join tblLanvatiaDepartment on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
		where 
			tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID 
			and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		order by Date_From 

	) as Department,
	ClockSystemCode as Code,
	VIPEmployeeID 
		
	from tblErrorType 
		inner join tblLogEntry on tblLogEntry.ErrorTypeID = tblErrorType.ErrorTypeID
		inner join tblLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLogEntry.LanvatiaEmployeeID
		
	where 
		tblLogEntry.ErrorTypeID > 0
        and IsDisabled = 0
		and LoggedTime >= '{2}' and LoggedTime <='{3}'
        {0}
union
select 
    tblErrorType.ErrorTypeID,
	tblLogEntry.LoggedTime as [Date], 
	[Description] as Reason, 
	FirstnameAndSurname, 
	(
		select top 1 DisplayName from tblLanvatiaDepartmentLanvatiaEmployee
		left outer join tblLanvatiaDepartment on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
		where 
			tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID 
			and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		order by Date_From 

	) as Department	,
	ClockSystemCode as Code,
	VIPEmployeeID 
	
	from tblErrorType 
		inner join tblLogEntryInstance on tblLogEntryInstance.ErrorTypeID = tblErrorType.ErrorTypeID
		inner join tblLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLogEntryInstance.LanvatiaEmployeeID
		inner join tblLogEntry on tblLogEntryInstance.EndLogEntryID = tblLogEntry.LogEntryID
		
	where 
		tblLogEntryInstance.ErrorTypeID > 0
		and InstanceDate >= '{2}' and InstanceDate <='{3}'
        {1}
union
select 
    '-1' as ErrorTypeID,
	tblLogEntry.LoggedTime as [Date], 
	tblLogEntry.Comment as Reason, 
	FirstnameAndSurname, 
	(
		select top 1 DisplayName from tblLanvatiaDepartmentLanvatiaEmployee
		left outer join tblLanvatiaDepartment on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
		where 
			tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID 
			and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		order by Date_From 

	) as Department,
	ClockSystemCode as Code,
	VIPEmployeeID 
	
	from tblLogEntry 
		inner join tblLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLogEntry.LanvatiaEmployeeID
		
	where 
		Comment <> ''
		and LoggedTime >= '{2}' and LoggedTime <='{3}'
        {0}
";

        /// <summary>
        /// Absenteeism branch, read from tblLanvatiaEmployeeError and dated by ErrorDate; it begins
        /// with union so it can be appended straight after MAINSQL.
        /// </summary>
        private string sAbsenteeism = @"
union
select 
    tblErrorType.ErrorTypeID,
	tblLanvatiaEmployeeError.ErrorDate as [Date], 
	[Description] as Reason, 
	FirstnameAndSurname, 
	(
		select top 1 DisplayName from tblLanvatiaDepartmentLanvatiaEmployee
		left outer join tblLanvatiaDepartment on tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
		where 
			tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID 
			and tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		order by Date_From 

	) as Department,
	ClockSystemCode as Code,
	VIPEmployeeID 
	
	from tblErrorType 
		inner join tblLanvatiaEmployeeError on tblLanvatiaEmployeeError.ErrorTypeID = tblErrorType.ErrorTypeID
		inner join tblLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployeeError.LanvatiaEmployeeID
		
	where 
		tblLanvatiaEmployeeError.ErrorTypeID > 0
		and ErrorDate >= '{2}' and ErrorDate <='{3}'
        {5}
";

    }
}
