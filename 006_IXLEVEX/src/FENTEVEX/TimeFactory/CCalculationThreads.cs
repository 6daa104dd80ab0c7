/*
 * Holds the working state of a calculation run, one employee at a time, for code driven by a
 * BackgroundWorker. RenewEmployee loads the employee's unlocked daily summaries, log entry
 * instances and errors for a date range, or starts empty lists when IncludeTimeRuleCalculation is
 * false. It also resets the pair lists, export columns and export log buffer, and CloseEmployee
 * drops them again. Between those two calls, the find-or-create methods return a cached entry or
 * add a new one, so repeated lookups for the same day and shift share one object. When export
 * logging is on, the Log_Export methods build marked-up text that Log_RegisterExportBatch moves
 * into LanvatiaEmployeeExportBatchRunLogEntryList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using IXLEVEX;

namespace FENTEVEX.TimeFactory
{
    public class CCalculationThreads
    {
        #region Class
        /// <summary>
        /// Pairs a daily summary with a leave and the hours booked for it; instances are created
        /// only through AddDailySummaryLeaveItem.
        /// </summary>
        public class CDailySummaryLeave
        {
            public CLogEntryDailySummary LogEntryDailySummary { get; set; }
            public CLeave Leave { get; set; }
            public double TotalHours { get; set; }
            /// <summary>
            /// Derived on each read and never stored, so changing TotalHours changes it too; for
            /// example 7.5 hours gives 450 minutes.
            /// </summary>
            public double TotalMinutes { get { return TotalHours * 60; } }
            public CDailySummaryLeave(CLogEntryDailySummary objLogEntryDailySummary, CLeave objLeave, double dTotalHours)
            {
                TotalHours = dTotalHours;
                LogEntryDailySummary = objLogEntryDailySummary;
                Leave = objLeave;
            }
        }

        /// <summary>
        /// Pairs a daily summary with one log entry instance; instances are created through
        /// AddDailySummaryInstanceItem.
        /// </summary>
        public class CDailySummaryInstance
        {
            public CLogEntryDailySummary LogEntryDailySummary { get; set; }
            public CLogEntryInstance LogEntryInstance { get; set; }

            public CDailySummaryInstance(CLogEntryDailySummary objLogEntryDailySummary, CLogEntryInstance objLogEntryInstance)
            {
                LogEntryInstance = objLogEntryInstance;
                LogEntryDailySummary = objLogEntryDailySummary;
            }
        }

        public class CExportBatchRunColumnDailySummary
        {
            public CExportBatchRunExportBatchColumn ExportBatchRunExportBatchColumn { get; set; }
            /// <summary>
            /// Despite its name, this holds a CLogEntryDailySummary, not a CLogEntryInstance.
            /// </summary>
            public CLogEntryDailySummary DailySummaryInstance { get; set; }

            public CExportBatchRunColumnDailySummary(CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn, CLogEntryDailySummary objDailySummaryInstance)
            {
                ExportBatchRunExportBatchColumn = objExportBatchRunExportBatchColumn;
                DailySummaryInstance = objDailySummaryInstance;
            }
        }

        /// <summary>
        /// One block of export log text for an employee and batch run, stamped with the time it was
        /// registered; Log_RegisterExportBatch creates these from the log buffer.
        /// </summary>
        public class CLanvatiaEmployeeExportBatchRunLogEntry
        {
            public CLanvatiaEmployee LanvatiaEmployee { get; set; }
            public CExportBatchRun ExportBatchRun { get; set; }
            public string MyLog { get; set; }
            public DateTime DateLogged { get; set; }
            public CLanvatiaEmployeeExportBatchRunLogEntry(CLanvatiaEmployee m_LanvatiaEmployee, CExportBatchRun m_ExportBatchRun, string sMyLog, DateTime dtDateLogged)
            {
                LanvatiaEmployee = m_LanvatiaEmployee;
                ExportBatchRun = m_ExportBatchRun;
                MyLog = sMyLog;
                DateLogged = dtDateLogged;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// IsBusy reads this worker directly, so it must not be null when IsBusy is read.
        /// </summary>
        public BackgroundWorker BackgroundWorker { get; set; }
        public int LanvatiaEmployeeFrom { get; set; }
        public int LanvatiaEmployeeTo { get; set; }

        public CLogEntryDailySummaryList LogEntryDailySummaryList { get; set; }
        public CLogEntryInstanceList LogEntryInstanceList { get; set; }
        public CLanvatiaEmployeeErrorList LanvatiaEmployeeErrorList { get; set; }
        public CLanvatiaEmployeeCalculationLogList LanvatiaEmployeeCalculationLog { get; set; }
        public List<IXLEVEX.TimeEntryFactory.CTimeEntryFactory.CErrorMessage> ErrorMessages { get; set; }

        public CExportBatchRunExportBatchColumnList ExportBatchRunExportBatchColumnList { get; set; }
        public List<CDailySummaryLeave> DailySummaryLeaveList { get; set; }
        public List<CDailySummaryInstance> DailySummaryInstanceList { get; set; }
        public List<CLanvatiaEmployeeExportBatchRunLogEntry> LanvatiaEmployeeExportBatchRunLogEntryList { get; set; }
        public List<CExportBatchRunColumnDailySummary> ExportBatchRunColumnLogEntryDailySummaryList { get; set; }

        public CLanvatiaEmployeeList LanvatiaEmployeeList { get; set; }
        public CLanvatiaEmployee LanvatiaEmployee { get; set; }
        /// <summary>
        /// Set to null by both RenewEmployee and CloseEmployee, so it never carries over from one
        /// employee to the next.
        /// </summary>
        public CLogEntryInstance PreviousLogEntryInstance { get; set; }

        public int EmployeeCount { get; set; }
        public int EmployeeProgress { get; set; }
        /// <summary>
        /// Gives "N/A" whenever no employee is current, which is the case before the first
        /// RenewEmployee and after each CloseEmployee.
        /// </summary>
        public string sCurrentEmployee 
        { 
            get
            {
                if (LanvatiaEmployee != null)
                {
                    return LanvatiaEmployee.ActiveCode;
                }
                return "N/A";
            }
        }

        public bool Completed { get; set; }
        public bool Log_ExportActive { get; set; }

        /// <summary>
        /// RenewEmployee reads this flag to choose between database queries and empty lists, so it
        /// must be set before that call; the constructor leaves it false.
        /// </summary>
        public bool IncludeTimeRuleCalculation { get; set; }
        public bool IncludeExportRuleCalculation { get; set; }

        public bool IsBusy { get { return BackgroundWorker.IsBusy; } }
        #endregion

        #region ControlFunctions
        /// <summary>
        /// Only the worker, the employee range and the export-log flag are set here; both Include
        /// flags stay false until the caller sets them.
        /// </summary>
        public CCalculationThreads(BackgroundWorker bwCalculate, int iLanvatiaEmployeeFrom, int iLanvatiaEmployeeTo, bool isIncludeExportLog)
        {
            BackgroundWorker = bwCalculate;
            LanvatiaEmployeeFrom = iLanvatiaEmployeeFrom;
            LanvatiaEmployeeTo = iLanvatiaEmployeeTo;
            LanvatiaEmployeeList = new CLanvatiaEmployeeList(false);

            Log_ExportActive = isIncludeExportLog;
        }

        public void RenewEmployee(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            // Runs first so that each employee starts with a fresh log buffer; any text not yet
            // registered for the previous employee is discarded.
            Log_ExportStart();
            LanvatiaEmployee = objLanvatiaEmployee;
            PreviousLogEntryInstance = null;
            if (IncludeTimeRuleCalculation)
            {
                // Loads summaries whose RegistryDate falls between the start of dtFrom and
                // 23:59:59 on dtTo, and skips locked rows. For example, a range from the 3rd to
                // the 5th covers the 3rd 00:00:00 through the 5th 23:59:59. The inner join leaves
                // out any summary whose ShiftID has no matching tblShift row.
                LogEntryDailySummaryList = new CLogEntryDailySummaryList(@"
select tblLogEntryDailySummary.* from tblLogEntryDailySummary
inner join tblShift on tblLogEntryDailySummary.ShiftID = tblShift.ShiftID
where (IsLocked is null or IsLocked = 0) and
RegistryDate >= '" + Date.GetSQLDate(dtFrom) + @" 00:00:00' and 
RegistryDate <= '" + Date.GetSQLDate(dtTo) + @" 23:59:59' and
LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + @"
");

                // InstanceDate is converted to its style-111 date text (yyyy/mm/dd), which drops
                // the time of day; the result is then compared as a string with the bounds, so the
                // whole of the last day is kept.
                LogEntryInstanceList = new CLogEntryInstanceList(@"
select * from tblLogEntryInstance
Where  (IsLocked is null or IsLocked = 0)
and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + @"
and CONVERT(VARCHAR(10),InstanceDate,111) >= '" + Date.GetSQLDate(dtFrom) + @"'
and CONVERT(VARCHAR(10),InstanceDate,111) <= '" + Date.GetSQLDate(dtTo) + @"'
");
                // Uses the same date-text comparison as the instance query, applied to ErrorDate.
                LanvatiaEmployeeErrorList = new CLanvatiaEmployeeErrorList(@"
select * from tblLanvatiaEmployeeError
Where  (IsLocked is null or IsLocked = 0)
and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + @"
and CONVERT(VARCHAR(10),ErrorDate,111) >= '" + Date.GetSQLDate(dtFrom) + @"'
and CONVERT(VARCHAR(10),ErrorDate,111) <= '" + Date.GetSQLDate(dtTo) + @"'
");
            }
            else
            {
                // With time rules off, the lists start empty, so every GetDaysLogEntryDailySummary
                // call for this employee creates a new summary.
                LogEntryDailySummaryList = new CLogEntryDailySummaryList(false);
                LogEntryInstanceList = new CLogEntryInstanceList(false);
                LanvatiaEmployeeErrorList = new CLanvatiaEmployeeErrorList(false);
            }

            // These lists are replaced for each employee, so pairs recorded for the previous
            // employee are gone after this call.
            DailySummaryLeaveList = new List<CCalculationThreads.CDailySummaryLeave>();
            DailySummaryInstanceList = new List<CCalculationThreads.CDailySummaryInstance>();

            ExportBatchRunExportBatchColumnList = new CExportBatchRunExportBatchColumnList(false);
            ExportBatchRunColumnLogEntryDailySummaryList = new List<CCalculationThreads.CExportBatchRunColumnDailySummary>();
            // The employee log list is also replaced here, so any logs from the previous employee
            // must be read before RenewEmployee is called again.
            LanvatiaEmployeeExportBatchRunLogEntryList = new List<CCalculationThreads.CLanvatiaEmployeeExportBatchRunLogEntry>();

            LanvatiaEmployeeCalculationLog = new CLanvatiaEmployeeCalculationLogList(false);
        }

        /// <summary>
        /// LanvatiaEmployeeExportBatchRunLogEntryList is not cleared here, so logs registered for
        /// this employee are still there after the call, until the next RenewEmployee.
        /// </summary>
        public void CloseEmployee()
        {
            // After this call, the Add, Verify, Exists and GetDays methods would dereference null
            // lists, so RenewEmployee must come before any further use of them.
            LanvatiaEmployee = null;
            PreviousLogEntryInstance = null;
            LogEntryDailySummaryList = null;
            LogEntryInstanceList = null;
            LanvatiaEmployeeErrorList = null;

            ExportBatchRunExportBatchColumnList = null;
            DailySummaryLeaveList = null;
            DailySummaryInstanceList = null;
            ExportBatchRunColumnLogEntryDailySummaryList = null;

            LanvatiaEmployeeCalculationLog = null;
        }

        /// <summary>
        /// Needs RenewEmployee to have run, and makes no duplicate check, so the same summary and
        /// leave can be added twice.
        /// </summary>
        public void AddDailySummaryLeaveItem(CLogEntryDailySummary objLogEntryDailySummary, CLeave objLeave, double dTotalHours)
        {
            DailySummaryLeaveList.Add(new CDailySummaryLeave(objLogEntryDailySummary, objLeave, dTotalHours));
        }

        public void AddDailySummaryInstanceItem(CLogEntryDailySummary objLogEntryDailySummary, CLogEntryInstance objLogEntryInstance)
        {
            DailySummaryInstanceList.Add(new CDailySummaryInstance(objLogEntryDailySummary, objLogEntryInstance));
        }

        /// <summary>
        /// Skips a column that the list already holds, as judged by the list's own Contains.
        /// </summary>
        public void AddExportBatchRunColumn(CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn)
        {
            if (!ExportBatchRunExportBatchColumnList.Contains(objExportBatchRunExportBatchColumn))
            {
                ExportBatchRunExportBatchColumnList.Add(objExportBatchRunExportBatchColumn);
            }
        }

        /// <summary>
        /// Appends without any duplicate check; the list survives CloseEmployee and is replaced
        /// only by RenewEmployee.
        /// </summary>
        public void AddLanvatiaEmployeeExportBatchRunLog(CLanvatiaEmployee objLanvatiaEmployee, CExportBatchRun objExportBatchRun, string sMyLog, DateTime dtDateLogged)
        {
            LanvatiaEmployeeExportBatchRunLogEntryList.Add(new CLanvatiaEmployeeExportBatchRunLogEntry(
                objLanvatiaEmployee,
                objExportBatchRun,
                sMyLog,
                dtDateLogged));
        }

        /// <summary>
        /// Adds the entry only when no entry with the same ID is already held. New entries have
        /// ID 0 and are added unless the same object is already held.
        /// </summary>
        public void VerifyLogEntryInstance(CLogEntryInstance objLogEntryInstance)
        {
            // For example, if an instance with ID 42 is held, another object with ID 42 is not
            // added, while two separate objects with ID 0 are both added.
            if (
                LogEntryInstanceList.FirstOrDefault(x => x == objLogEntryInstance || (objLogEntryInstance.LogEntryInstanceID != 0 && x.LogEntryInstanceID == objLogEntryInstance.LogEntryInstanceID)) == null
                )
            {
                LogEntryInstanceList.Add(objLogEntryInstance);
            }
        }

        /// <summary>
        /// An unsaved instance (ID 0) returns false without a query. Otherwise the database, not
        /// the cached list, is searched for any row with the same employee, start and end; the
        /// match uses only those fields and not the ID.
        /// </summary>
        public bool ExistsLogEntryInstance(CLanvatiaEmployee objLanvatiaEmployee, CLogEntryInstance objLogEntryInstance)
        {
            if (objLogEntryInstance.LogEntryInstanceID == 0)
            {
                return false;
            }
            CAccess objAccessTemp = new CAccess();
            objAccessTemp.ExecuteSelect(@"select * from tblLogEntryInstance
Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + @"
and StartTime = '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTimeWithTime(objLogEntryInstance.StartTime) + @"' and EndTime = '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTimeWithTime(objLogEntryInstance.EndTime) + "'");

            return objAccessTemp.RowCount > 0;
        }

        /// <summary>
        /// Searches the database and always returns an instance that has also been added to
        /// LogEntryInstanceList. It is added directly rather than through VerifyLogEntryInstance,
        /// so no duplicate check is made against entries already held.
        /// </summary>
        public CLogEntryInstance ExistsLogEntryInstance(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtStart, DateTime dtEnd)
        {
            CAccess objAccessTemp = new CAccess();
            objAccessTemp.ExecuteSelect(@"select * from tblLogEntryInstance
Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + @"
and StartTime = '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTimeWithTime(dtStart) + @"' and EndTime = '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTimeWithTime(dtEnd) + "'");

            if (objAccessTemp.RowCount > 0)
            {
                // Only the first matching row is used when several rows share the same start and
                // end.
                CLogEntryInstance objReturn = new CLogEntryInstance(int.Parse(objAccessTemp.GetCellValue(0, "LogEntryInstanceID")));
                LogEntryInstanceList.Add(objReturn);
                return objReturn;
            }
            // When no row matches, the new instance carries only the employee ID; all other fields
            // are left at their constructor values.
            CLogEntryInstance objReturnNew = new CLogEntryInstance();
            objReturnNew.LanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
            LogEntryInstanceList.Add(objReturnNew);
            return objReturnNew;
        }

        /// <summary>
        /// Find-or-create for the summary of one employee, date and shift; a null shift matches
        /// summaries with ShiftID 0. The dates are compared by date part only, so 14:30 on a day
        /// finds that day's summary. The multiplier, normal-time and required-hours arguments apply
        /// only when a summary is created; an existing one keeps its own values.
        /// </summary>
        public CLogEntryDailySummary GetDaysLogEntryDailySummary(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtDate, CShift objShift, double MultiplierNormalTime, double MultiplierOvertime, bool IncludeAsNormalTime, double ShiftRequiredHours)
        {
            CLogEntryDailySummary objReturn;
            if (objShift != null)
            {
                objReturn = LogEntryDailySummaryList.FirstOrDefault(x => x.RegistryDate.Date == dtDate.Date && x.ShiftID == objShift.ShiftID && x.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID);
            }
            else
            {
                objReturn = LogEntryDailySummaryList.FirstOrDefault(x => x.RegistryDate.Date == dtDate.Date && x.ShiftID == 0 && x.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID);
            }
            if (objReturn == null)
            {
                objReturn = new CLogEntryDailySummary();
                objReturn.Overtime = 0;
                objReturn.LanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
                objReturn.RegistryDate = dtDate;
                if (objShift != null)
                {
                    objReturn.ShiftID = objShift.ShiftID;
                }
                objReturn.Multiplier_NormalTime = MultiplierNormalTime;
                objReturn.Multiplier_Overtime = MultiplierOvertime;
                objReturn.IncludeAsNormalTime = IncludeAsNormalTime;
                objReturn.ShiftRequiredHours = ShiftRequiredHours;
                // Adding the new summary to the list means the next call for the same date and
                // shift returns this same object.
                LogEntryDailySummaryList.Add(objReturn);
            }
            return objReturn;
        }

        /// <summary>
        /// Takes the multipliers and required hours from the instance, so objLogEntryInstance must
        /// not be null.
        /// </summary>
        public CLogEntryDailySummary GetDaysLogEntryDailySummary(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtDate, CShift objShift, CLogEntryInstance objLogEntryInstance)
        {
            return GetDaysLogEntryDailySummary(
                objLanvatiaEmployee,
                dtDate,
                objShift,
                objLogEntryInstance.Multiplier_NormalTime,
                objLogEntryInstance.Multiplier_Overtime,
                objLogEntryInstance.IncludeAsNormalTime,
                objLogEntryInstance.ShiftRequiredHours);
        }

        /// <summary>
        /// A summary created through this overload gets both multipliers set to 1,
        /// IncludeAsNormalTime set to false and required hours set to 0.
        /// </summary>
        public CLogEntryDailySummary GetDaysLogEntryDailySummary(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtDate, CShift objShift)
        {
            return GetDaysLogEntryDailySummary(
                objLanvatiaEmployee,
                dtDate,
                objShift,
                1,
                1,
                false,
                0);
        }

        /// <summary>
        /// Looks up a summary by ID in the cached list; if none is found, it constructs one with
        /// that ID and adds it, so later calls with the same ID return that object.
        /// </summary>
        public CLogEntryDailySummary GetDaysLogEntryDailySummary(int LogEntryDailySummaryID)
        {
            if (LogEntryDailySummaryList.FirstOrDefault(x => x.LogEntryDailySummaryID == LogEntryDailySummaryID) != null)
            {
                return LogEntryDailySummaryList.FirstOrDefault(x => x.LogEntryDailySummaryID == LogEntryDailySummaryID);
            }
            else
            {
                CLogEntryDailySummary objReturnNew = new CLogEntryDailySummary(LogEntryDailySummaryID);
                LogEntryDailySummaryList.Add(objReturnNew);
                return objReturnNew;
            }
        }
        #endregion

        #region Log Functions
        /// <summary>
        /// Stays null until Log_ExportStart runs with export logging active; while it is null, the
        /// guarded log methods do nothing.
        /// </summary>
        System.Text.StringBuilder sbExportLog;
        /// <summary>
        /// Replaces the buffer, so any text not yet passed to Log_RegisterExportBatch is lost.
        /// </summary>
        protected void Log_ExportStart()
        {
            if (Log_ExportActive)
            {
                sbExportLog = new System.Text.StringBuilder();
            }
        }

        /// <summary>
        /// The entry text is inserted as given, wrapped in a paragraph tag.
        /// </summary>
        public void Log_ExportAddEntry(string sLogEntry)
        {
            if (Log_ExportActive)
            {
                if (sbExportLog != null)
                {
                    sbExportLog.Append("<p>" + sLogEntry + "</p>");
                }
            }
        }

        /// <summary>
        /// Uses the same guards as Log_ExportAddEntry; the H1, H2 and H3 variants differ only in
        /// the heading tag.
        /// </summary>
        public void Log_ExportAddH1Entry(string sLogEntry)
        {
            if (Log_ExportActive)
            {
                if (sbExportLog != null)
                {
                    sbExportLog.Append("<h1>" + sLogEntry + "</h1>");
                }
            }
        }

        public void Log_ExportAddH2Entry(string sLogEntry)
        {
            if (Log_ExportActive)
            {
                if (sbExportLog != null)
                {
                    sbExportLog.Append("<h2>" + sLogEntry + "</h2>");
                }
            }
        }

        public void Log_ExportAddH3Entry(string sLogEntry)
        {
            if (Log_ExportActive)
            {
                if (sbExportLog != null)
                {
                    sbExportLog.Append("<h3>" + sLogEntry + "</h3>");
                }
            }
        }

        /// <summary>
        /// Nothing is written for zero or negative minutes. Minutes are shown as hours rounded to
        /// two places, so 135 minutes shows as 2.25. The column Total is read when the line is
        /// written, so the caller must update it first for the line to show the new value.
        /// </summary>
        public void Log_ExportAddColumnTotal(CLogEntryDailySummary objDailyLogEntry, CExportBatchRunExportBatchColumn objExportBatchRunColumn, double dTotalMinutes)
        {
            if (
                Log_ExportActive &&
                sbExportLog != null &&
                dTotalMinutes > 0
                )
            {
                sbExportLog.Append(
                        Date.GetDateDisplay(objDailyLogEntry.RegistryDate) +
                        ": " +
                        Math.Round(dTotalMinutes / 60, 2) +
                        " added to " +
                        objExportBatchRunColumn.ExportBatchColumn.ColumnName +
                        " = " +
                        objExportBatchRunColumn.Total
                        + "<br />"
                        );
            }
        }

        /// <summary>
        /// Writes the same line as the add variant with "subtracted from"; Total is again read at
        /// call time.
        /// </summary>
        public void Log_ExportMinusColumnTotal(CLogEntryDailySummary objDailyLogEntry, CExportBatchRunExportBatchColumn objExportBatchRunColumn, double dTotalMinutes)
        {
            if (
                Log_ExportActive &&
                sbExportLog != null &&
                dTotalMinutes > 0
                )
            {
                sbExportLog.Append(
                        Date.GetDateDisplay(objDailyLogEntry.RegistryDate) +
                        ": " +
                        Math.Round(dTotalMinutes / 60, 2) +
                        " subtracted from " +
                        objExportBatchRunColumn.ExportBatchColumn.ColumnName +
                        " = " +
                        objExportBatchRunColumn.Total
                        + "<br />"
                        );
            }
        }

        /// <summary>
        /// This overload takes hours and writes them unrounded, after a caller-supplied description
        /// instead of a date.
        /// </summary>
        public void Log_ExportAddColumnTotal(string sDescription, CExportBatchRunExportBatchColumn objExportBatchRunColumn, double dTotalHours)
        {
            if (
                Log_ExportActive &&
                sbExportLog != null &&
                dTotalHours > 0
                )
            {
                sbExportLog.Append(
                        sDescription +
                        ": " +
                        dTotalHours +
                        " added to " +
                        objExportBatchRunColumn.ExportBatchColumn.ColumnName +
                        " = " +
                        objExportBatchRunColumn.Total
                        + "<br />"
                        );
            }
        }

        public void Log_ExportMinusColumnTotal(string sDescription, CExportBatchRunExportBatchColumn objExportBatchRunColumn, double dTotalHours)
        {
            if (
                Log_ExportActive &&
                sbExportLog != null &&
                dTotalHours > 0
                )
            {
                sbExportLog.Append(
                        sDescription +
                        ": " +
                        dTotalHours +
                        " subtracted from " +
                        objExportBatchRunColumn.ExportBatchColumn.ColumnName +
                        " = " +
                        objExportBatchRunColumn.Total
                        + "<br />"
                        );
            }
        }

        /// <summary>
        /// Appends the description with a line break only, with no paragraph or heading tag.
        /// </summary>
        public void Log_ExportAddRecord(string sDescription)
        {
            if (Log_ExportActive)
            {
                sbExportLog.Append(sDescription + "<br />");
            }
        }

        /// <summary>
        /// Copies the buffer into a new log entry stamped with DateTime.Now and then starts an
        /// empty buffer, so each registered batch run gets only the text written since the previous
        /// registration.
        /// </summary>
        public void Log_RegisterExportBatch(CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee)
        {
            if (
                Log_ExportActive &&
                sbExportLog != null
                )
            {
                AddLanvatiaEmployeeExportBatchRunLog(objLanvatiaEmployee, objExportBatchRun, sbExportLog.ToString(), DateTime.Now);
                sbExportLog = new System.Text.StringBuilder();
            }
        }
        #endregion
    }
}
