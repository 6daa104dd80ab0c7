/*
 * Turns clock log entries, leave and shift rules into daily time summaries and export column
 * totals for a set of employees, and stores the results. An ExecuteCalculations overload fixes the
 * employee list and date range, cuts the list into consecutive blocks and starts one
 * BackgroundWorker per block. Each worker goes through its employees: it deletes earlier results
 * unless UpdateNewOnly is set, pairs log entries into instances, folds leave and shift roundings
 * into the daily summaries, optionally runs the export rules from the partial class, and saves
 * through SaveCalculationObject. Run settings sit in instance fields that every worker reads,
 * while per-employee working data sits in each worker's CCalculationThreads record. A static lock
 * serializes removal and saving across workers. Progress goes to an optional busy form or control,
 * and the Completed events fire when the last worker ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using System.ComponentModel;
using CExportBatchRunExportBatchColumn_Lib = IXLEVEX.CExportBatchRunExportBatchColumn;
using CExportBatchRunExportBatchColumnList = IXLEVEX.CExportBatchRunExportBatchColumnList;
using CExportBatchColumnShift = IXLEVEX.CExportBatchColumnShift;
using Date = IXLEVEX.Date;
using System.Management;
using System.Data;


namespace IXLEVEX.TimeEntryFactory
{
    public partial class CTimeEntryFactory
    {
        public event Action<CLanvatiaDepartment, int> ShowLogBrowserEvent;
        /// <summary>
        /// Shift that DetermineSplitOnSaturday finds for the part after midnight. ApplyShiftRules
        /// clears it before each pair. There is one such field per factory, not one per worker.
        /// </summary>
        private CShift objSplitToNormalShift = null;
        /// <summary>
        /// Set by the main ExecuteCalculations overload. When true, bwWorker_DoWork adds holiday
        /// and missing-day entries after the time instances are built, and it does so only when
        /// time rules also run.
        /// </summary>
        private bool IncludeCustomEntriesCalculation { get; set; }
        /// <summary>
        /// Optional busy form. Progress goes here only when no ucBusy control was given. The
        /// export-run overload of ExecuteCalculations assigns it.
        /// </summary>
        public General.frmBusy frmBusy = null;
        /// <summary>
        /// Start of the current run's range. Every worker reads it when removing, rebuilding and
        /// exporting.
        /// </summary>
        private DateTime DateStart { get; set; }
        /// <summary>
        /// End of the current run's range. Every worker reads it together with DateStart.
        /// </summary>
        private DateTime DateEnd { get; set; }
        /// <summary>
        /// Busy control passed to ExecuteCalculations. In bwWorker_ProgressChanged it takes
        /// precedence over frmBusy.
        /// </summary>
        private forms_general.ucBusy m_ucBusy = null;
        #region Constructors
        /// <summary>
        /// Uses the given list as the employee set for later ExecuteCalculations calls that do not
        /// supply their own.
        /// </summary>
        public CTimeEntryFactory(CLanvatiaEmployeeList lstEmployees)
        {
            m_lstEmployees = lstEmployees;
            SubConstruct();
        }
        /// <summary>
        /// Wraps a single employee in a new list, which becomes the employee set.
        /// </summary>
        public CTimeEntryFactory(CLanvatiaEmployee objLanvatiaEmployee)
        {
            m_lstEmployees = new CLanvatiaEmployeeList(false);
            m_lstEmployees.Add(objLanvatiaEmployee);

            SubConstruct();
        }
        /// <summary>
        /// Starts with an empty employee list. The overloads that take an employee or a list
        /// replace it.
        /// </summary>
        public CTimeEntryFactory()
        {
            m_lstEmployees = new CLanvatiaEmployeeList(false);
            SubConstruct();
        }
        /// <summary>
        /// If a busy form is already assigned, turns on its cancel button and progress bar and
        /// routes its Cancel event to CancelWorker.
        /// </summary>
        private void SubConstruct()
        {
            if (frmBusy != null)
            {
                frmBusy.ShowCancel = true;
                frmBusy.ProgressBarVisibile = true;
                frmBusy.Cancel += () =>
                {
                    CancelWorker();
                };
            }
        }
        /// <summary>
        /// Requests cancellation on every worker of the latest run. Cancellation is cooperative:
        /// DoWork checks it before each employee, and the pairing, custom-entry and export steps
        /// check it at their own points. The employee in progress therefore still reaches
        /// SaveCalculationObject.
        /// </summary>
        public void CancelWorker()
        {
            foreach (FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread in lstCalculationThreads)
            {
                objCalculationThread.BackgroundWorker.CancelAsync();
            }
        }
        /// <summary>
        /// Raised from bwWorker_RunWorkerCompleted once no worker record reports IsBusy. Completed2
        /// is raised right after it.
        /// </summary>
        public event Action Completed;
        public event Action Completed2;
        #endregion

        #region Variables Declaration
        List<CGroupAllocation> lstGroupAllocationsMain = new CGroupAllocationList();

        /// <summary>
        /// Employees of the current run. Workers index this list directly, using their 1-based
        /// block bounds minus one.
        /// </summary>
        CLanvatiaEmployeeList m_lstEmployees;
        /// <summary>
        /// When true, stored results are kept. Only log entries changed since their last
        /// calculation and not yet used by an instance are read.
        /// </summary>
        bool UpdateNewOnly;
        /// <summary>
        /// Employee count at the start of the run. The progress text and the bar maximum use it.
        /// </summary>
        int m_iTotalEmployees;
        /// <summary>
        /// Rebuilt in bwWorker_ProgressChanged from every worker record's current employee each
        /// time a worker finishes an employee.
        /// </summary>
        String sEmployees = "";
        /// <summary>
        /// Sum of the finished-employee counts of all worker records. It is recalculated, not
        /// incremented, in bwWorker_ProgressChanged.
        /// </summary>
        int iProgress = 0;
        /// <summary>
        /// One record per worker of the latest run. The event handlers find their own record by
        /// comparing its BackgroundWorker with the event sender.
        /// </summary>
        List<FENTEVEX.TimeFactory.CCalculationThreads> lstCalculationThreads;

        #endregion

        #region Global Entry Point Functions
        /// <summary>
        /// Runs the full calculation for one employee, with custom entries included. This replaces
        /// the factory's employee list for this run and for later ones.
        /// </summary>
        public void ExecuteCalculations(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtStart, DateTime dtEnd, bool showBusy, bool showLog, bool isUpdateNewOnly, bool blnIncludeTimeCalculation, bool blnIncludeExportCalculation, bool isActivateLog = false)
        {
            m_lstEmployees = new CLanvatiaEmployeeList(false);
            m_lstEmployees.Add(objLanvatiaEmployee);

            ExecuteCalculations(dtStart, dtEnd, showBusy, showLog, isUpdateNewOnly, true, blnIncludeTimeCalculation, blnIncludeExportCalculation, null, isActivateLog);
        }
        /// <summary>
        /// Replaces the employee list with the given one and runs with custom entries included.
        /// </summary>
        public void ExecuteCalculations(CLanvatiaEmployeeList lstLanvatiaEmployees, DateTime dtStart, DateTime dtEnd, bool showBusy, bool showLog, bool isUpdateNewOnly, bool blnIncludeTimeCalculation, bool blnIncludeExportCalculation, bool isActivateLog = false)
        {
            m_lstEmployees = lstLanvatiaEmployees;

            ExecuteCalculations(dtStart, dtEnd, showBusy, showLog, isUpdateNewOnly, true, blnIncludeTimeCalculation, blnIncludeExportCalculation, null, isActivateLog);
        }
        /// <summary>
        /// Runs over the current employee list with custom entries included, and passes the
        /// optional busy control on.
        /// </summary>
        public void ExecuteCalculations(DateTime dtStart, DateTime dtEnd, bool showBusy, bool showLog, bool isUpdateNewOnly, bool blnIncludeTimeCalculation, bool blnIncludeExportCalculation, forms_general.ucBusy ucBusy = null, bool isActivateLog = false)
        {
            ExecuteCalculations(dtStart, dtEnd, showBusy, showLog, isUpdateNewOnly, true, blnIncludeTimeCalculation, blnIncludeExportCalculation, ucBusy, isActivateLog);
        }
        /// <summary>
        /// Stores the run settings in fields shared by all workers, splits the employee list into
        /// consecutive blocks, one per worker, and starts them all. It returns without waiting; the
        /// Completed events mark the end of the run. A second call on the same factory while
        /// workers are still running replaces these fields and lstCalculationThreads.
        /// </summary>
        public void ExecuteCalculations(DateTime dtStart, DateTime dtEnd, bool showBusy, bool showLog, bool isUpdateNewOnly, bool isIncludeCustomEntries, bool blnIncludeTimeCalculation, bool blnIncludeExportCalculation, forms_general.ucBusy ucBusy = null, bool isActivateLog = false)
        {
            // A null control is stored as well, so a control left from an earlier run is dropped.
            m_ucBusy = ucBusy;

            // These four values are read by every worker of the run rather than being passed to
            // it.
            this.IncludeCustomEntriesCalculation = isIncludeCustomEntries;
            this.DateStart = dtStart;
            this.DateEnd = dtEnd;
            this.UpdateNewOnly = isUpdateNewOnly;

            // Both progress bars count finished employees, not records or days.
            if (frmBusy != null) frmBusy.ProgressBarMaximum = m_lstEmployees.Count;
            if (m_ucBusy != null) m_ucBusy.ProgressBarMaximum = m_lstEmployees.Count;

            // The number of workers comes from the setting, even when there are fewer employees
            // than workers.
            int iSetting = CSetting.CalculateTimeEntries_MultipleThreads;

            // Both operands are ints, so the block size is the truncated quotient: 10 employees
            // over 3 workers gives 3. With fewer employees than workers the size is 0. Then every
            // block is empty except the last, which the remainder step below stretches to cover
            // everyone.
            double fEmployeeCount = m_lstEmployees.Count / iSetting;
            fEmployeeCount = Math.Ceiling(fEmployeeCount);
            m_iTotalEmployees = m_lstEmployees.Count;

            int iTotalCounter = 0;
            // Replaces the records of any earlier run on this factory.
            lstCalculationThreads = new List<FENTEVEX.TimeFactory.CCalculationThreads>();
            for (int j = 1; j <= iSetting; j++)
            {
                // One worker per block. The record built below, not the worker, carries the block
                // bounds.
                BackgroundWorker bwWorker = new BackgroundWorker();

                // Block bounds are 1-based and inclusive: block j covers (j-1)*size+1 to j*size.
                int iFrom = (j - 1) * System.Convert.ToInt32(fEmployeeCount) + 1;
                int iTo = j * System.Convert.ToInt32(fEmployeeCount);
                // Running count of employees covered by the blocks so far, used to detect a
                // remainder.
                iTotalCounter += iTo - iFrom + 1;

                // Employees left over by the truncated size go to the last worker. For example, 10
                // over 3 covers 9 with blocks 1-3, 4-6 and 7-9, so the last block becomes 7 to 10.
                if(j == iSetting && m_iTotalEmployees - iTotalCounter > 0)
                {
                    iTo = m_iTotalEmployees;
                }

                // The record keeps the worker, its bounds and the log flag. DoWork,
                // ProgressChanged and RunWorkerCompleted look it up later by worker.
                FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread = new FENTEVEX.TimeFactory.CCalculationThreads(bwWorker, iFrom, iTo, isActivateLog);


                // These flags decide which build steps DoWork runs and which stored results
                // RemovePreviousEntries deletes.
                objCalculationThread.IncludeTimeRuleCalculation = blnIncludeTimeCalculation;
                objCalculationThread.IncludeExportRuleCalculation = blnIncludeExportCalculation;
                // Fills LanvatiaEmployeeList from iFrom-1 up to iTo-2, so the worker's own list
                // stops one short of its range. bwWorker_DoWork reads m_lstEmployees by index
                // instead and does not use this list.
                for (int i = iFrom - 1; i < iTo - 1; i++)
                {
                    objCalculationThread.LanvatiaEmployeeList.Add(m_lstEmployees[i]);
                }
                lstCalculationThreads.Add(objCalculationThread);

                // BackgroundWorker throws on ReportProgress and CancelAsync unless these two flags
                // are set.
                bwWorker.WorkerReportsProgress = true;
                bwWorker.WorkerSupportsCancellation = true;

                // All workers share the same three handlers. Each handler finds its own record
                // from the sender.
                bwWorker.DoWork += new DoWorkEventHandler(bwWorker_DoWork);
                bwWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwWorker_RunWorkerCompleted);
                bwWorker.ProgressChanged += new ProgressChangedEventHandler(bwWorker_ProgressChanged);
            }
            // Workers start only after every record is in lstCalculationThreads, because DoWork
            // searches that list for its own record.
            foreach (FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread in lstCalculationThreads)
            {
                objCalculationThread.BackgroundWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Recalculates time entries around one leave period for its employee, using time rules
        /// only, with no busy display and with earlier results deleted. The range starts 12 hours
        /// before the leave and ends 12 hours after it. It is then widened to take in the nearest
        /// enabled log entry on each side, and that entry's pair, when the entry lies within 24
        /// hours of the leave.
        /// </summary>
        public void ExecuteCalculations(CLeave objLeave)
        {
            //// Store current times
            DateTime dtLeaveStart = objLeave.LeaveTakenFrom.AddHours(-12);
            DateTime dtLeaveEnd = objLeave.LeaveTakenTo.AddHours(12);

            // Latest enabled entry for this employee before the range start.
            CLogEntryList lstLogEntriesBefore = new CLogEntryList("select top 1 * from tblLogEntry" + Environment.NewLine +
                "where loggedtime < '" + IXLEVEX.Date.GetSQLDate(dtLeaveStart) + " " + IXLEVEX.Date.GetSQLTime(dtLeaveStart) + "'" + Environment.NewLine +
                "and LanvatiaEmployeeID = " + objLeave.LanvatiaEmployeeID + Environment.NewLine + "and IsDisabled = 0" +
                Environment.NewLine + "order by LoggedTime desc");

            // Earliest enabled entry for this employee after the range end.
            CLogEntryList lstLogEntriesAfter = new CLogEntryList("select top 1 * from tblLogEntry" + Environment.NewLine +
                "where loggedtime > '" + IXLEVEX.Date.GetSQLDate(dtLeaveEnd) + " " + IXLEVEX.Date.GetSQLTime(dtLeaveEnd) + "'" + Environment.NewLine +
                "and LanvatiaEmployeeID = " + objLeave.LanvatiaEmployeeID + Environment.NewLine + "and IsDisabled = 0" + 
                Environment.NewLine + "order by LoggedTime");

            // Example: leave starting at 08:00 gives a range start of 20:00 the day before. An
            // entry at 17:00 is 15 hours before the leave, so GetStartTimeForLogEntries returns
            // 16:59 and the step below makes it 16:58.
            if (lstLogEntriesBefore.Count > 0)
            {
                //// Only check if under 24 hours period
                if (objLeave.LeaveTakenFrom.Subtract(lstLogEntriesBefore[0].LoggedTime).TotalHours < 24)
                {
                    //// Check paired entries
                    DateTime dtBefore = GetStartTimeForLogEntries(lstLogEntriesBefore[0], dtLeaveStart);

                    //// Set Start Time
                    dtLeaveStart = dtBefore.AddMinutes(-1);
                }
            }

            // The end side mirrors this: the entry and its pair are taken in,
            // GetEndTimeForLogEntries adds one minute and the step below adds another.
            if (lstLogEntriesAfter.Count > 0)
            {
                //// Only check if under 24 hours period
                DateTime dtTemp = lstLogEntriesAfter[0].LoggedTime;
                if (dtTemp.Subtract(objLeave.LeaveTakenTo).TotalHours < 24)
                {
                    //// How to get end time
                    DateTime dtCheckLogEnd = GetEndTimeForLogEntries(lstLogEntriesAfter[0], dtLeaveEnd);
                    dtLeaveEnd = dtCheckLogEnd.AddMinutes(1);
                }
            }

            //// Time Entries
            ExecuteCalculations(objLeave.LanvatiaEmployee, dtLeaveStart, dtLeaveEnd, false, false, false, true, false, false);
        }
        /// <summary>
        /// Recalculates around a single log entry by passing it on as a one-item list.
        /// </summary>
        public void ExecuteCalculations(CLogEntry objLogEntry)
        {
            CLogEntryList lstLogEntries = new CLogEntryList(false);
            lstLogEntries.Add(objLogEntry);

            ExecuteCalculations(objLogEntry.LanvatiaEmployee, lstLogEntries);
        }
        /// <summary>
        /// Recalculates one employee's time entries, with time rules only, no busy display and
        /// earlier results deleted, over a range built around the given entries. The list needs at
        /// least one entry, because the first one seeds the range at 12 hours on either side. The
        /// range then grows to take in every listed entry and its pair, and the nearest enabled
        /// entry beyond each end with its pair. Unlike the leave overload, there is no 24-hour
        /// limit here.
        /// </summary>
        public void ExecuteCalculations(CLanvatiaEmployee objLanvatiaEmployee, CLogEntryList lstLogEntries)
        {
            //// Store current times
            DateTime dtCurrentStart = lstLogEntries.FirstOrDefault().LoggedTime.AddHours(-12);
            // The end bound is seeded from the same first entry, 12 hours after it.
            DateTime dtCurrentEnd = lstLogEntries.FirstOrDefault().LoggedTime.AddHours(12);


            // Entries are handled one after another, and each one can widen the range set by those
            // before it.
            foreach (CLogEntry objLogEntryMain in lstLogEntries)
            {
                // An entry outside the range becomes the bound itself. The helper below then moves
                // the bound further only when the entry's pair lies further out.
                if (objLogEntryMain.LoggedTime < dtCurrentStart)
                {
                    dtCurrentStart = objLogEntryMain.LoggedTime;
                }

                if (objLogEntryMain.LoggedTime > dtCurrentEnd)
                {
                    dtCurrentEnd = objLogEntryMain.LoggedTime;
                }
                //// How to get start time
                dtCurrentStart = GetStartTimeForLogEntries(objLogEntryMain, dtCurrentStart);

                //// How to get end time
                dtCurrentEnd = GetEndTimeForLogEntries(objLogEntryMain, dtCurrentEnd);

                // Neighbour lookups use the range as widened so far, so every listed entry can
                // push the range further out.
                CLogEntryList lstLogEntriesBefore = new CLogEntryList("select top 1 * from tblLogEntry"+Environment.NewLine + 
                    "where loggedtime < '" + IXLEVEX.Date.GetSQLDate(dtCurrentStart) + " " + IXLEVEX.Date.GetSQLTime(dtCurrentStart) + "'" + Environment.NewLine +  
                    "and LanvatiaEmployeeID = " + objLogEntryMain.LanvatiaEmployeeID + Environment.NewLine + "and IsDisabled = 0" +
                    Environment.NewLine + "order by LoggedTime desc");

                CLogEntryList lstLogEntriesAfter = new CLogEntryList("select top 1 * from tblLogEntry" + Environment.NewLine +
                "where loggedtime > '" + IXLEVEX.Date.GetSQLDate(dtCurrentEnd) + " " + IXLEVEX.Date.GetSQLTime(dtCurrentEnd) + "'" + Environment.NewLine +
                "and LanvatiaEmployeeID = " + objLogEntryMain.LanvatiaEmployeeID + Environment.NewLine + "and IsDisabled = 0" +
                Environment.NewLine + "order by LoggedTime");

                // Example: a neighbour at 23:10 the evening before becomes 23:09 in the helper and
                // 23:08 here.
                if (lstLogEntriesBefore.Count > 0)
                {
                    //// Check paired entries
                    DateTime dtBefore = GetStartTimeForLogEntries(lstLogEntriesBefore[0], dtCurrentStart);

                    //// Set Start Time
                    dtCurrentStart = dtBefore.AddMinutes(-1);
                }

                if (lstLogEntriesAfter.Count  > 0)
                {
                    DateTime dtCheckLogEnd = GetEndTimeForLogEntries(lstLogEntriesAfter[0], dtCurrentEnd);

                    dtCurrentEnd = dtCheckLogEnd.AddMinutes(1);
                }
            }

            //// Time Entries
            ExecuteCalculations(objLanvatiaEmployee, dtCurrentStart, dtCurrentEnd, false, false, false, true, false, false);
        }
        /// <summary>
        /// Recalculates export values only, over the run's dates, for every employee who is linked
        /// to a batch department matching the run's department filter, who belongs to a department
        /// the current user may approve, and whose membership overlaps the run. Because
        /// UpdateNewOnly is false, earlier export results are deleted first. Progress goes to the
        /// given busy form.
        /// </summary>
        public void ExecuteCalculations(CExportBatchRun objExportBatchRun, General.frmBusy objBusy)
        {
            // The form is assigned after construction, so SubConstruct's cancel wiring has already
            // run without it.
            this.frmBusy = objBusy;
            //// Calculate for department group
            CLanvatiaEmployeeList lstEmployees = new CLanvatiaEmployeeList("" + System.Environment.NewLine
                                                                   + "select * from tblLanvatiaEmployee" + System.Environment.NewLine
                                                                   + "where LanvatiaEmployeeID in " + System.Environment.NewLine
                                                                   + "(" + System.Environment.NewLine
                                                                   + "	select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee" + System.Environment.NewLine
                                                                   + "	where LanvatiaDepartmentID in " + System.Environment.NewLine
                                                                   + "		(" + System.Environment.NewLine
                                                                   + "			select LanvatiaDepartmentID from tblExportBatchLanvatiaDepartment" + System.Environment.NewLine
                                                                   + "			" + System.Environment.NewLine
                                                                   + "			where ExportBatchID = " + objExportBatchRun.ExportBatchID + System.Environment.NewLine + "			and (" + objExportBatchRun.GetDepartmentWhereOrs() + ")" + System.Environment.NewLine
                                                                   + "		)	" + System.Environment.NewLine
                                                                   + "	and LanvatiaDepartmentID in" + System.Environment.NewLine
                                                                   + "		(" + System.Environment.NewLine
                                                                   + "			select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove" + System.Environment.NewLine
                                                                   + "			where LanvatiaUserID = " + Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + System.Environment.NewLine
                                                                   + "		)" + System.Environment.NewLine
                                                                   + "	and Date_From <= '" + IXLEVEX.Date.GetSQLDate(objExportBatchRun.DateTo) + " " + IXLEVEX.Date.GetSQLTime(objExportBatchRun.DateTo) + "'" + System.Environment.NewLine
                                                                   + "    and (IsTerminated is null or IsTerminated = 0 or Date_To >= '" + IXLEVEX.Date.GetSQLDate(objExportBatchRun.DateFrom) + " " + IXLEVEX.Date.GetSQLTime(objExportBatchRun.DateFrom) + "')" + System.Environment.NewLine
                                                                   + ")" + System.Environment.NewLine);


            // Time rules are off here, so PerformExportCalculations reads the stored daily
            // summaries instead of rebuilding them.
            ExecuteCalculations(lstEmployees, objExportBatchRun.DateFrom, objExportBatchRun.DateTo, false, false, false, false, true);
        }
        #endregion

        #region ¤ Partial Functions to Determine Entries For Time Calculation
        /// <summary>
        /// Moves a start bound earlier so it lies one minute before the log entry and one minute
        /// before its loaded pair. A bound that is already earlier is returned unchanged, and the
        /// bound never moves later. Example: bound 08:00 and an entry at 07:30 paired with 06:00
        /// gives 05:59.
        /// </summary>
        private DateTime GetStartTimeForLogEntries(CLogEntry objLogEntryMain, DateTime dtCurrentStart)
        {
            if (objLogEntryMain.LoggedTime < dtCurrentStart)
            {
                dtCurrentStart = objLogEntryMain.LoggedTime.AddMinutes(-1);
            }
            // The pair counts only when it has an ID and loads. Otherwise only the entry itself is
            // used.
            if (objLogEntryMain.PairedLogEntryID > 0 && objLogEntryMain.PairedLogEntry != null)
            {
                CLogEntry objPair = objLogEntryMain.PairedLogEntry;
                if (objPair.LoggedTime < dtCurrentStart)
                {
                    dtCurrentStart = objPair.LoggedTime.AddMinutes(-1);
                }
            }

            return dtCurrentStart;
        }
        /// <summary>
        /// Mirror of GetStartTimeForLogEntries: moves an end bound later, to one minute after the
        /// entry and after its pair, and never earlier.
        /// </summary>
        private DateTime GetEndTimeForLogEntries(CLogEntry objLogEntryMain, DateTime dtCurrentEnd)
        {
            if (objLogEntryMain.LoggedTime > dtCurrentEnd)
            {
                dtCurrentEnd = objLogEntryMain.LoggedTime.AddMinutes(1);
            }
            if (objLogEntryMain.PairedLogEntryID > 0 && objLogEntryMain.PairedLogEntry != null)
            {
                CLogEntry objPair = objLogEntryMain.PairedLogEntry;
                if (objPair.LoggedTime > dtCurrentEnd)
                {
                    dtCurrentEnd = objPair.LoggedTime.AddMinutes(1);
                }
            }

            return dtCurrentEnd;
        }
        #endregion

        #region Background Worker Functions
        /// <summary>
        /// Runs on the worker thread for one block of employees. For each employee it deletes
        /// earlier results unless UpdateNewOnly is set, prepares the record through RenewEmployee,
        /// builds instances and custom entries when time rules are on, computes export columns when
        /// export rules are on, saves, and reports progress. The record is found by sender, so it
        /// must already be in lstCalculationThreads when the worker starts.
        /// </summary>
        private void bwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread = lstCalculationThreads.FirstOrDefault(x => x.BackgroundWorker == (sender as BackgroundWorker));
            
            BackgroundWorker myworker = objCalculationThread.BackgroundWorker;
            // A cancel request made before the first employee skips the whole block.
            if (myworker.CancellationPending == true)
            {
                return;
            }
            int i = 0;
            // Bounds are 1-based in the record, so a block of 1 to 3 reads list indices 0 to 2.
            for (int j = objCalculationThread.LanvatiaEmployeeFrom - 1; j <= objCalculationThread.LanvatiaEmployeeTo - 1; j++)
            {
                // Checked before each employee. An employee already started runs to the end of its
                // steps and is saved.
                if (myworker.CancellationPending == true)
                {
                    return;
                }
                else
                {
                    CLanvatiaEmployee objLanvatiaEmployee = m_lstEmployees[j];
                    int iLanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
                    // Codes -50 and -51 carry the employee's code and name.
                    // bwWorker_ProgressChanged acts only on -2 and on the "Employees" state, so
                    // these two reports just redraw the current totals.
                    myworker.ReportProgress(-50, objLanvatiaEmployee.ActiveCode);
                    myworker.ReportProgress(-51, objLanvatiaEmployee.FirstnameAndSurname);
                    //// Remove any previous entries
                    //// If we are not doing an "Update New Only", delete all previous entries

                    if (UpdateNewOnly == false)
                    {
                        // Earlier results in the range are removed before anything is rebuilt.
                        // With UpdateNewOnly they stay, and only new or changed log entries are
                        // read by the build step.
                        RemovePreviousEntries(objCalculationThread, objLanvatiaEmployee, DateStart, DateEnd);
                    }
                    // Called for every employee, with the run's dates, before any build step. The
                    // build steps then work on the record's lists, which SaveCalculationObject
                    // reads.
                    objCalculationThread.RenewEmployee(objLanvatiaEmployee, this.DateStart, this.DateEnd);

                    //// Build Entries
                    if (objCalculationThread.IncludeTimeRuleCalculation == true)
                    {
                        // Custom entries look at the instances built here, which is why they are
                        // made only when time rules run.
                        BuildEmployeeTimeEntryInstances(objCalculationThread, objLanvatiaEmployee, this.DateStart, this.DateEnd);
                        //// Add Custom Instances
                        if (this.IncludeCustomEntriesCalculation == true)
                        {
                            PerformCreateCustomEntries(objCalculationThread, objLanvatiaEmployee, DateStart, DateEnd);
                        }
                    }

                    //// Calculate Export Values
                    if (objCalculationThread.IncludeExportRuleCalculation == true)
                    {
                        // Export rules run after the time steps, so with time rules on they can
                        // use the summaries just built in the record.
                        PerformExportCalculations(objCalculationThread, objLanvatiaEmployee, this.DateStart, this.DateEnd);
                    }
                    // Saving happens per employee under the static lock, and it also runs when
                    // cancellation was requested during this employee's steps.
                    SaveCalculationObject(objCalculationThread);
                    i++;
                    // The number passed here is not used. bwWorker_ProgressChanged reacts to the
                    // "Employees" state by adding one to this record's count.
                    myworker.ReportProgress(i, "Employees");
                    // After saving, the objects loaded on the employee are released before the
                    // next employee.
                    objLanvatiaEmployee.ClearObjects();
                    objLanvatiaEmployee = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Runs for every ReportProgress call and updates whichever busy display is present, with
        /// ucBusy taking precedence. Code -2 produces a "Calculating Export Values" text, which
        /// only frmBusy shows. The "Employees" state adds one to the sending worker's count and
        /// rebuilds the overall total and the list of current employees from all records. Other
        /// reports redraw with the current totals.
        /// </summary>
        private void bwWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (m_ucBusy != null || frmBusy != null)
            {
                string sProgress = "";
                // Code -2 comes from PerformExportCalculations together with the employee's code.
                if (e.ProgressPercentage == -2)
                {
                    sProgress = "Calculating Export Values: " + e.UserState.ToString();
                }
                else
                {
                    if (e.UserState.ToString() == "Employees")
                    {
                        sEmployees = "";
                        // Counts are kept per record and then summed, so a worker only ever
                        // increments its own count.
                        lstCalculationThreads.FirstOrDefault(x => x.BackgroundWorker == (sender as BackgroundWorker)).EmployeeProgress++;
                        iProgress = 0;
                        foreach(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread in lstCalculationThreads)
                        {
                            iProgress += objCalculationThread.EmployeeProgress;
                            sEmployees += objCalculationThread.sCurrentEmployee + ";";
                        }
                    }
                }

                // When both displays are present, only ucBusy is updated.
                if (m_ucBusy != null)
                {
                    m_ucBusy.Progress = iProgress + " of " + m_iTotalEmployees + " employees finished.";
                    m_ucBusy.ProgressBarValue = iProgress;
                    m_ucBusy.ProgressBarMaximum = m_iTotalEmployees;
                    m_ucBusy.AdditionalProgress = sEmployees;
                }
                else if (frmBusy != null)
                {
                    if (sProgress != "")
                    {
                        frmBusy.Progress = sProgress;
                    }
                    else
                    {
                        frmBusy.Progress = iProgress + " of " + m_iTotalEmployees + " employees finished.";
                    }
                    frmBusy.ProgressBarValue = iProgress;
                    frmBusy.ProgressBarMaximum = m_iTotalEmployees;
                }
            }
        }

        /// <summary>
        /// Raised once for each worker as it ends. The Completed events fire only on the call where
        /// no record reports IsBusy. This worker's error, if any, is shown after the events.
        /// </summary>
        private void bwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool blnAllFinished = true;
            foreach(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread in lstCalculationThreads)
            {
                if(objCalculationThread.IsBusy == true)
                {
                    blnAllFinished = false;
                }
            }

            if(blnAllFinished == true)
            {
                if (Completed != null)
                {
                    Completed();
                }
                if (Completed2 != null)
                {
                    Completed2();
                }
            }

            if (e.Error != null)
            {
                // Only the message text is shown. The other workers carry on with their blocks.
                Class.Global.g_GlobalData.ShowMessageBox("Calculation Error", e.Error.Message);
            }
        }
        #endregion

        #region Import the final values into generic tables
        /// <summary>
        /// Static, so SaveCalculationObject and RemovePreviousEntries are serialized across all
        /// workers and all factory instances in the process.
        /// </summary>
        private static object lockThis = new object();
        private static object lockRenew = new object();
        /// <summary>
        /// Writes everything a worker built for the current employee. The order makes sure each
        /// link row is created after the objects whose IDs it reads have been saved: daily
        /// summaries, their leave links, instances, summary-instance links, export columns,
        /// column-summary links and finally the employee export logs.
        /// </summary>
        public static void SaveCalculationObject(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread)
        {
            lock (lockThis)
            {
                foreach (CLogEntryDailySummary objLogEntryDailySummary in objCalculationThread.LogEntryDailySummaryList)
                {
                    objLogEntryDailySummary.Save();
                }
                foreach (FENTEVEX.TimeFactory.CCalculationThreads.CDailySummaryLeave objDailyLeaveLink in objCalculationThread.DailySummaryLeaveList)
                {
                    // The link reads the summary's ID, so it is created after the summary loop
                    // above.
                    CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave = new CLogEntryDailySummaryLeave(objDailyLeaveLink.LogEntryDailySummary.LogEntryDailySummaryID, objDailyLeaveLink.Leave.LeaveID);
                    objLogEntryDailySummaryLeave.TotalHours = objDailyLeaveLink.TotalHours;
                    objLogEntryDailySummaryLeave.Save();
                }
                foreach (CLogEntryInstance objLogEntryInstance in objCalculationThread.LogEntryInstanceList)
                {
                    objLogEntryInstance.Save();
                }
                foreach (FENTEVEX.TimeFactory.CCalculationThreads.CDailySummaryInstance objDailySummaryInstance in objCalculationThread.DailySummaryInstanceList)
                {
                    // Uses both the summary ID and the instance ID, and both sets are saved above.
                    CLogEntryDailySummaryInstance objLogEntryDailySummaryInstance = new CLogEntryDailySummaryInstance(objDailySummaryInstance.LogEntryDailySummary.LogEntryDailySummaryID, objDailySummaryInstance.LogEntryInstance.LogEntryInstanceID);
                    objLogEntryDailySummaryInstance.Save();
                }
                foreach(CExportBatchRunExportBatchColumn_Lib objColumn in objCalculationThread.ExportBatchRunExportBatchColumnList)
                {
                    objColumn.Save();
                }
                foreach(FENTEVEX.TimeFactory.CCalculationThreads.CExportBatchRunColumnDailySummary objColumnDailySummary in objCalculationThread.ExportBatchRunColumnLogEntryDailySummaryList)
                {
                    // Reads the column ID saved in the column loop just above, and the summary ID
                    // saved at the start.
                    CExportBatchRunColumnLogEntryDailySummary objColumnLogEntry = new CExportBatchRunColumnLogEntryDailySummary(objColumnDailySummary.ExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID, objColumnDailySummary.DailySummaryInstance.LogEntryDailySummaryID);
                    objColumnLogEntry.Save();
                }
                foreach (FENTEVEX.TimeFactory.CCalculationThreads.CLanvatiaEmployeeExportBatchRunLogEntry objEmployeeExportBatchRunLogEntry in objCalculationThread.LanvatiaEmployeeExportBatchRunLogEntryList)
                {
                    CLanvatiaEmployeeExportBatchRunLog objExportRunLog = new CLanvatiaEmployeeExportBatchRunLog(objEmployeeExportBatchRunLogEntry.LanvatiaEmployee.LanvatiaEmployeeID, objEmployeeExportBatchRunLogEntry.ExportBatchRun.ExportBatchRunID);
                    objExportRunLog.MyLog = objEmployeeExportBatchRunLogEntry.MyLog;
                    objExportRunLog.DateLogged = objEmployeeExportBatchRunLogEntry.DateLogged;
                    objExportRunLog.Save();
                }
            }
        }
        #endregion

        #region Functions to Build Time Instances
        /// <summary>
        /// Removes one employee's stored time and export results in a range outside a calculation
        /// run. The temporary record has both flags on, so all three removals run.
        /// </summary>
        public static void RemovePreviousEntries(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread = new FENTEVEX.TimeFactory.CCalculationThreads(null, 0, 0, false);

            objCalculationThread.IncludeTimeRuleCalculation = true;
            objCalculationThread.IncludeExportRuleCalculation = true;

            RemovePreviousEntries(objCalculationThread, objLanvatiaEmployee, dtFrom, dtTo);
        }
        /// <summary>
        /// Deletes stored results through the employee object, chosen by the record's flags: the
        /// export-time values whenever either flag is on, the time values with time rules, and the
        /// export values with export rules. It runs under the same lock as saving.
        /// </summary>
        public static void RemovePreviousEntries(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            lock (lockThis)
            {
                CAccess objDataAccess = new CAccess();
                // Example: an export-only run deletes the export-time and export values but keeps
                // the time values.
                if (objCalculationThread.IncludeTimeRuleCalculation || objCalculationThread.IncludeExportRuleCalculation)
                {
                    objLanvatiaEmployee.RemoveExportTimeValues(dtFrom, dtTo);
                }
                if (objCalculationThread.IncludeTimeRuleCalculation)
                {
                    objLanvatiaEmployee.RemoveTimeValues(dtFrom, dtTo);
                }
                if (objCalculationThread.IncludeExportRuleCalculation)
                {
                    objLanvatiaEmployee.RemoveExportValues(dtFrom, dtTo);
                }
            }
        }
        /// <summary>
        /// Builds the employee's instances from clock pairs, then adds leave days to the daily
        /// summaries, then applies the shift total roundings. The roundings come last, so they act
        /// on totals that already include both the pairs and the leave.
        /// </summary>
        public void BuildEmployeeTimeEntryInstances(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee,
            DateTime dtFrom, DateTime dtTo)
        {
            CAccess objLogEntryListAll = GetEmployeeTimeEntries(objCalculationThread.BackgroundWorker, objLanvatiaEmployee, dtFrom, dtTo, this.UpdateNewOnly);
            // Pairs and instances are built from the rows just read, in their time order.
            BuildLogEntryPairs(objCalculationThread, objLanvatiaEmployee, objLogEntryListAll);

            //// Add Leave to Daily Summary for Instances, where no Log Entry Instance Active
            BuildLeaveIntoDailySummaries(objCalculationThread, objLanvatiaEmployee, dtFrom, dtTo);

            //// Apply Shift Rounding Rules for Normal Hour totals
            PerformShiftTotalRoundings(objCalculationThread, objLanvatiaEmployee, dtFrom, dtTo);

            // Empties the query result once pairing is done. Only BuildLogEntryPairs needs the
            // rows.
            objLogEntryListAll.GetDataTable().Clear();
            objLogEntryListAll = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Loads the employee's unlocked, enabled log entries whose LoggedTime lies within the
        /// range, both ends included. The rows are ordered by time, which BuildLogEntryPairs relies
        /// on to pair neighbours. The row count is reported with the state "TotalRecords", which
        /// bwWorker_ProgressChanged only redraws for.
        /// </summary>
        private CAccess GetEmployeeTimeEntries(BackgroundWorker bwRunner, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo, bool UpdateNewOnly)
        {
            String strSQL = "" + Environment.NewLine + "select * from tblLogEntry" + Environment.NewLine + "Where LanvatiaEmployeeID = "
                            + objLanvatiaEmployee.LanvatiaEmployeeID + " and" + Environment.NewLine + "(IsLocked is null or IsLocked = 0) and" +
                            Environment.NewLine + "(IsDisabled is null or IsDisabled = 0) and" + Environment.NewLine +
                            "(   LoggedTime >= '" + IXLEVEX.Date.GetSQLDate(dtFrom) + " " + IXLEVEX.Date.GetSQLTime(dtFrom) + "' and " +
                            Environment.NewLine + "    LoggedTime <= '" + IXLEVEX.Date.GetSQLDate(dtTo) + " " + IXLEVEX.Date.GetSQLTime(dtTo) + "')" +
                            Environment.NewLine + "Order by LoggedTime" + Environment.NewLine;

            // Update-new-only adds two filters. The entry must lack a modification or calculation
            // date or have been calculated at or before its last modification, and it must not yet
            // be the start or end of any stored instance.
            if (UpdateNewOnly == true)
            {
                strSQL = "" + Environment.NewLine + "select * from tblLogEntry" + Environment.NewLine
                         + "Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + " and" + Environment.NewLine
                         + "(LastDateModified is null or LastDateCalculated is null or LastDateCalculated <= LastDateModified) and" +
                         Environment.NewLine + "(IsLocked is null or IsLocked = 0) and" + Environment.NewLine +
                         "(IsDisabled is null or IsDisabled = 0) and" + Environment.NewLine +
                         "(   LoggedTime >= '" + IXLEVEX.Date.GetSQLDate(dtFrom) + " " + IXLEVEX.Date.GetSQLTime(dtFrom) + "' and " +
                         Environment.NewLine + "    LoggedTime <= '" + IXLEVEX.Date.GetSQLDate(dtTo) + " " + IXLEVEX.Date.GetSQLTime(dtTo) + "')" +
                         Environment.NewLine + "and " + Environment.NewLine + "	(" + Environment.NewLine +
                         "		not exists (select StartLogEntryID from tblLogEntryInstance where tblLogEntry.LogEntryID = tblLogEntryInstance.StartLogEntryID)" +
                         Environment.NewLine +
                         "		and not exists (select EndLogEntryID from tblLogEntryInstance where tblLogEntry.LogEntryID = tblLogEntryInstance.EndLogEntryID)" +
                         Environment.NewLine + "	)" + Environment.NewLine + "Order by LoggedTime" + Environment.NewLine;
            }

            CAccess objLogEntryListAll = new CAccess();
            objLogEntryListAll.ExecuteSelect(strSQL);
            bwRunner.ReportProgress(objLogEntryListAll.RowCount, "TotalRecords");
            return objLogEntryListAll;
        }
        /// <summary>
        /// Walks the time-ordered rows and pairs each event 1 entry with an event 2 entry that
        /// immediately follows it. Each row is reloaded as a CLogEntry by ID and saved with its
        /// pairing or error code. The last instance built is stored in the record as
        /// PreviousLogEntryInstance, so shift choice and break rules for the next pair, and later
        /// calls on the same record, can see it.
        /// </summary>
        private void BuildLogEntryPairs(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, CAccess lstLogEntries)
        {
            //// Get preceeding entries before start entry, to move paired entries
            CLogEntryInstance objLogEntryInstancePrevious = objCalculationThread.PreviousLogEntryInstance;

            //// Get Employee log entries

            for (int i = 0; i < lstLogEntries.RowCount; i++)
            {
                // Cancellation stops pairing immediately. Rows not yet reached keep whatever
                // pairing they had stored.
                if (objCalculationThread.BackgroundWorker.CancellationPending == true)
                {
                    return;
                }
                // Each row is reloaded by ID, so the saves below go through full CLogEntry objects
                // rather than the query row.
                CLogEntry objLogEntryFirst = new CLogEntry(int.Parse(lstLogEntries.GetCellValue(i, "LogEntryID")));
                CLogEntry objLogEntrySecond = null;
                DateTime dtLogEntryFirst = objLogEntryFirst.LoggedTime;
                if (i + 1 < lstLogEntries.RowCount)
                {
                    objLogEntrySecond = new CLogEntry(int.Parse(lstLogEntries.GetCellValue(i + 1, "LogEntryID")));
                }

                // Example: events 1,2,1,1,2 give a pair from rows 1-2, error 1 on row 3 because
                // its next row is not event 2, and a pair from rows 4-5. A final event 1 with no
                // next row also gets error 1.
                if (objLogEntryFirst.LogEntryEventID == 1 && (objLogEntrySecond == null || objLogEntrySecond.LogEntryEventID != 2))
                {
                    objLogEntryFirst.ErrorTypeID = 1;
                    objLogEntryFirst.PairedLogEntryID = 0;
                    objLogEntryFirst.Save();
                    continue;
                }
                else if (objLogEntryFirst.LogEntryEventID == 2)
                {
                    objLogEntryFirst.ErrorTypeID = 2;
                    objLogEntryFirst.PairedLogEntryID = 0;
                    objLogEntryFirst.Save();
                }
                else if (objLogEntryFirst.LogEntryEventID == 1 && objLogEntrySecond.LogEntryEventID == 2)
                {
                    objLogEntryFirst.PairedLogEntryID = objLogEntrySecond.LogEntryID;
                    objLogEntrySecond.PairedLogEntryID = objLogEntryFirst.LogEntryID;

                    CShift objShift = null;
                    // A fixed shift on either entry overrides the lookup. When both have one, the
                    // first entry's fixed shift is used.
                    if (objLogEntryFirst.FixedShiftID == 0 && objLogEntrySecond.FixedShiftID == 0)
                    {
                        objShift = DetermineShift(objLanvatiaEmployee, objLogEntryFirst, objLogEntrySecond, objLogEntryInstancePrevious);
                    }
                    else
                    {
                        objShift = objLogEntryFirst.FixedShiftID > 0 ? objLogEntryFirst.FixedShift : objLogEntrySecond.FixedShift;
                    }
                    // With no usable shift the pair stays linked, the second entry gets error 3,
                    // and no instance is made.
                    if (objShift != null && objShift.ShiftID > 0)
                    {
                        // The returned instance becomes the previous one for the next pair. A
                        // same-day split returns null, which clears it.
                        objLogEntryInstancePrevious = ApplyShiftRules(objCalculationThread, objShift, objLanvatiaEmployee, objLogEntryInstancePrevious, objLogEntryFirst, objLogEntrySecond);
                        objCalculationThread.PreviousLogEntryInstance = objLogEntryInstancePrevious;
                    }
                    else
                    {
                        objLogEntrySecond.ErrorTypeID = 3;
                        objLogEntrySecond.Save();
                    }

                    // Both entries are saved after the shift step, which set their calculation
                    // date and cleared their error when an instance was made.
                    objLogEntryFirst.Save();
                    objLogEntrySecond.Save();

                    // Skips the second entry of the pair, so it is not handled again as an
                    // unpaired event 2.
                    i++;
                }
            }
        }
        /// <summary>
        /// Spreads each overlapping leave of the employee over the days of the range and adds its
        /// hours to that day's summary through the record. Only leave with no row yet in
        /// tblLogEntryDailySummaryLeave is read, so a leave linked by an earlier run is not added
        /// again. Public holidays are skipped unless the leave includes them.
        /// </summary>
        private void BuildLeaveIntoDailySummaries(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            CLeaveList lstLeaves = new CLeaveList("" + Environment.NewLine + "select * from tblLeave " + Environment.NewLine + "where not exists" +
                                                  Environment.NewLine + "	(" + Environment.NewLine + "	select LeaveID from tblLogEntryDailySummaryLeave " +
                                                  Environment.NewLine + "	where tblLogEntryDailySummaryLeave.LeaveID = tblLeave.LeaveID" + Environment.NewLine + "	)" +
                                                  Environment.NewLine + "and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine +
                                                  "and LeaveTakenFrom <= '" + Class.Global.g_GlobalData.CorrectDateTime(dtTo) + " 23:59:59'" +
                                                  Environment.NewLine + "and LeaveTakenTo >= '" + Class.Global.g_GlobalData.CorrectDateTime(dtFrom) + " 00:00:00'" +
                                                  Environment.NewLine + "");


            //// Add all applied leave to the time summaries, will calculate player payments / deductions later
            //// Go Through all leave
            foreach (CLeave objLeave in lstLeaves.Where(x => x.LeaveTakenFrom.Date <= dtTo.Date && x.LeaveTakenTo.Date >= dtFrom.Date))
            {
                // The leave is clipped to the range by date. Example: a range from the 10th to the
                // 20th with leave from the 5th to the 12th gives days 10 to 12, and leave from the
                // 15th to the 25th gives days 15 to 20.
                DateTime dtLeaveStart = dtFrom;
                if (dtLeaveStart.Date < objLeave.LeaveTakenFrom.Date)
                {
                    dtLeaveStart = objLeave.LeaveTakenFrom;
                }
                DateTime dtLeaveEnd = objLeave.LeaveTakenTo;
                if (dtLeaveEnd.Date > dtTo.Date)
                {
                    dtLeaveEnd = dtTo;
                }

                DateTime dtLeaveLoop = dtLeaveStart;
                // Only dates are compared, so a partial first or last day still counts as a whole
                // leave day.
                while (dtLeaveLoop.Date <= dtLeaveEnd.Date)
                {
                    //// This will automatically find the proper registry and shift to use
                    CLogEntryDailySummary objDailySummary = objCalculationThread.GetDaysLogEntryDailySummary(
                        objLanvatiaEmployee, dtLeaveLoop, null);

                    //// Dont' bother to add to entry for a holiday, unless include public holiday has been set on leave
                    bool blnPublicHoliday = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupHoliday(objLanvatiaEmployee, dtLeaveLoop);
                    if (blnPublicHoliday == true)
                    {
                        if (objLeave.IsIncludePublicHolidays == false)
                        {
                            dtLeaveLoop = dtLeaveLoop.AddDays(1);
                            continue;
                        }
                    }

                    //// Calculation Hours
                    double dHours = objLeave.HoursTaken;
                    // HoursTaken covers the whole leave, so with DaysTaken set each day gets its
                    // share: 16 hours over 2 days gives 8 a day.
                    if (objLeave.DaysTaken > 0)
                    {
                        dHours = objLeave.HoursPerDay;
                    }


                    // The record keeps the leave, the day's summary and the hours together.
                    // SaveCalculationObject later writes DailySummaryLeaveList as link rows.
                    objCalculationThread.AddDailySummaryLeaveItem(objDailySummary, objLeave, dHours);

                    dtLeaveLoop = dtLeaveLoop.AddDays(1);
                }
            }
        }
        #endregion

        #region Shift Rule Functions
        /// <summary>
        /// Turns one log entry pair into one or two instances. When a split rule applies and the
        /// pair crosses midnight, the part before midnight keeps the given shift, the part from
        /// midnight gets a shift looked up for its own span, and the two are linked. When a split
        /// rule applies within one day, only the looked-up instance is made and null is returned.
        /// The return value becomes the previous instance for the next pair.
        /// </summary>
        private CLogEntryInstance ApplyShiftRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CShift objShift, CLanvatiaEmployee objLanvatiaEmployee,
            CLogEntryInstance objLogEntryInstancePrevious, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond)
        {
            bool blnSplit = false;
            bool blnSplitOnSaturday = false;
            bool blnSplitOnSunday = false;
            bool blnSplitOnHoliday = false;
            objSplitToNormalShift = null;
            CLogEntryInstance objLogEntryInstance = null;
            CLogEntryInstance objLogEntryInstanceSplit = null;
            // Times come straight from the log entries. Rounding happens later, in
            // CreateLogEntryInstance.
            DateTime dtStart = objLogEntryFirst.LoggedTime;
            DateTime dtEnd = objLogEntrySecond.LoggedTime;
            DateTime dtSplitStart = dtStart;
            DateTime dtSplitEnd = dtEnd;
            bool blnCreateMain = true;
            bool blnSameDay = true;
            if (objLogEntrySecond != null)
            {
                // Only the day of the month is compared, not the whole date.
                blnSameDay = dtStart.Day == dtEnd.Day;
            }

            bool blnSplitOnStandard = false;
            blnSplitOnSaturday = DetermineSplitOnSaturday(objShift, objLogEntryFirst, objLogEntrySecond, out blnSplitOnStandard, objLogEntryInstancePrevious);
            blnSplitOnSunday = DetermineSplitOnSunday(objShift, objLogEntryFirst, objLogEntrySecond);
            blnSplitOnHoliday = DetermineSplitOnHoliday(objShift, objLogEntryFirst, objLogEntrySecond);
            // Any one of the four conditions is enough to split.
            if (blnSplitOnSaturday || blnSplitOnSunday || blnSplitOnHoliday || blnSplitOnStandard)
            {
                blnSplit = true;
            }

            CShift objSplitShift = null;
            // Example: Friday 22:00 to Saturday 06:00 with Saturday splitting gives a main part
            // from Friday 22:00 to 23:59:59 and a split part from Saturday 00:00 to 06:00.
            if (!blnSameDay && blnSplit)
            {
                //// Second part starts at midnight, first part ends just before midnight
                dtSplitStart = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 0, 0, 0);
                // Ending at 23:59:59 keeps the first part entirely on its own day.
                dtEnd = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);
            }
            else if (blnSplit)
            {
                // Same-day split: the main instance is not made, and the split instance below
                // covers the whole pair.
                blnCreateMain = false;
            }

            if (blnSplit)
            {
                // The split part's shift is looked up for its own times, and the previous instance
                // is passed on to the lookup.
                objSplitShift = Class.Global.g_ShiftFunctions.DetermineShift(objLanvatiaEmployee, dtSplitStart, dtSplitEnd, objLogEntryInstancePrevious);
                objLogEntryInstanceSplit = CreateLogEntryInstance(objCalculationThread, objLanvatiaEmployee, objSplitShift, dtSplitStart, dtSplitEnd, objLogEntryInstancePrevious, objLogEntryFirst, objLogEntrySecond);
            }

            if (!blnCreateMain)
            {
                return null;
            }

            // The main part keeps the shift chosen for the pair.
            objLogEntryInstance = CreateLogEntryInstance(objCalculationThread, objLanvatiaEmployee, objShift, dtStart, dtEnd, objLogEntryInstancePrevious, objLogEntryFirst, objLogEntrySecond);

            // Each part stores the other's ID and object, and both are passed to
            // VerifyLogEntryInstance after the link is set.
            if (objLogEntryInstanceSplit != null && objLogEntryInstance != null)
            {
                objLogEntryInstance.SplitLogEntryInstanceID = objLogEntryInstanceSplit.LogEntryInstanceID;
                objLogEntryInstance.SplitLogEntryInstance = objLogEntryInstanceSplit;
                objCalculationThread.VerifyLogEntryInstance(objLogEntryInstance);

                objLogEntryInstanceSplit.SplitLogEntryInstanceID = objLogEntryInstance.LogEntryInstanceID;
                objLogEntryInstanceSplit.SplitLogEntryInstance = objLogEntryInstance;
                objCalculationThread.VerifyLogEntryInstance(objLogEntryInstanceSplit);
            }

            // The later part is returned, so break rules for the next pair compare against the
            // part that ends last.
            if (blnSplit && objLogEntryInstanceSplit != null)
            {
                ApplySplitLunchRules(objLogEntryInstance, objLogEntryInstanceSplit, objShift);
                return objLogEntryInstanceSplit;
            }

            return objLogEntryInstance;
        }
        /// <summary>
        /// Gets the record's instance for this employee and span, fills it from the log entries and
        /// the shift, attaches it to the day's summary, and runs the time rules in a fixed order.
        /// Rounding and added time settle the start, end and TotalDuration; NormalTime is then set
        /// from TotalDuration; break gaps against the previous instance are added; lunch rules move
        /// minutes from normal time to lunch; and ApplyGlobalOvertimeCalculations splits off
        /// overtime and adds the instance's totals to the summary. Lunch and overtime read the
        /// summary's totals from before this instance.
        /// </summary>
        private CLogEntryInstance CreateLogEntryInstance(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objEmployee, CShift objShift,
            DateTime dtStartTime, DateTime dtEndTime, CLogEntryInstance objLogEntryInstancePrevious, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond)
        {
            CLogEntryInstance objLogEntryInstance = objCalculationThread.ExistsLogEntryInstance(objEmployee, dtStartTime, dtEndTime);
            if (objLogEntryFirst != null)
            {
                objLogEntryInstance.StartLogEntryID = objLogEntryFirst.LogEntryID;
                objLogEntryInstance.StartLogEntry = objLogEntryFirst;
            }
            if (objLogEntrySecond != null)
            {
                objLogEntryInstance.EndLogEntryID = objLogEntrySecond.LogEntryID;
                objLogEntryInstance.EndLogEntry = objLogEntrySecond;
            }
            // With no log entries at all, the instance comes from PerformCreateCustomEntries and
            // is marked custom.
            if (objLogEntryFirst == null && objLogEntrySecond == null)
            {
                objLogEntryInstance.IsCustomRecord = true;
            }
            objLogEntryInstance.StartTime = dtStartTime;
            objLogEntryInstance.EndTime = dtEndTime;

            // ShiftRequiredHours receives minutes from GetShiftTotalMinutes. The lunch and
            // overtime steps compare it with minute totals.
            if (objShift != null)
            {
                objLogEntryInstance.ShiftID = objShift.ShiftID;
                objLogEntryInstance.InstanceDate = dtStartTime;
                objLogEntryInstance.Multiplier_NormalTime = double.Parse(objShift.SalaryMultiplier.ToString());
                objLogEntryInstance.Multiplier_Overtime = double.Parse(objShift.SalaryMultiplier_Overtime.ToString());
                objLogEntryInstance.IncludeAsNormalTime = objShift.CountAsNormalShift;
                objLogEntryInstance.ShiftRequiredHours = objShift.GetShiftTotalMinutes();
            }
            else
            {
                // Without a shift, the instance date keeps the start hour and minute but drops the
                // seconds.
                objLogEntryInstance.InstanceDate = new DateTime(dtStartTime.Year, dtStartTime.Month, dtStartTime.Day, objLogEntryInstance.StartTime.Hour, objLogEntryInstance.StartTime.Minute, 0);
            }

            CLogEntryDailySummary objDailySummary = objCalculationThread.GetDaysLogEntryDailySummary(objLogEntryInstance.LanvatiaEmployee, objLogEntryInstance.InstanceDate, objShift, objLogEntryInstance);
            // The instance is added only if the summary does not already hold this object.
            if (!objDailySummary.ListLogEntryInstances.Contains(objLogEntryInstance))
            {
                objDailySummary.ListLogEntryInstances.Add(objLogEntryInstance);
            }

            ApplyRoundStartEndTimes(objLogEntryInstance);
            ApplyAddTimeRules(objLogEntryInstance);
            ApplyTimeCalculations(objLogEntryInstance);
            DetermineBreakTimes(objLogEntryInstance, objLogEntryInstancePrevious);
            ApplyLunchRules(objCalculationThread, objLogEntryInstance);
            ApplyGlobalOvertimeCalculations(objCalculationThread, objLogEntryInstance);

            // When the summary holds another instance, the one listed just before this one is
            // checked. If it has the same date and shift, ApplyBreakTimes books the gap since its
            // end as lunch or break. This runs after this instance's totals were added to the
            // summary.
            if (objDailySummary != null && objDailySummary.ListLogEntryInstances.Count > 1)
            {
                CLogEntryInstance objPreviousDayInstance = objDailySummary.ListLogEntryInstances[objDailySummary.ListLogEntryInstances.Count - 2];
                if (objPreviousDayInstance.InstanceDate.Date == objLogEntryInstance.InstanceDate.Date && objLogEntryInstance.ShiftID == objPreviousDayInstance.ShiftID)
                {
                    ApplyBreakTimes(objCalculationThread, objLogEntryInstance, true, objPreviousDayInstance.EndTime, false);
                }
            }

            if (objLogEntryFirst != null)
            {
                objLogEntryFirst.LastDateCalculated = DateTime.Now;
                // Clears any earlier error on both entries now that they belong to an instance.
                // The caller saves them.
                objLogEntryFirst.ErrorTypeID = 0;
            }
            if (objLogEntrySecond != null)
            {
                objLogEntrySecond.LastDateCalculated = DateTime.Now;
                objLogEntrySecond.ErrorTypeID = 0;
            }

            // Counts the summary's existing link rows that carry its own ID, and queues a
            // summary-instance link through the record only when there are none.
            if (objDailySummary.LogEntryDailySummaryInstances.Count(x => x.LogEntryDailySummaryID == objDailySummary.LogEntryDailySummaryID) == 0)
            {
                objCalculationThread.AddDailySummaryInstanceItem(objDailySummary, objLogEntryInstance);
            }

            //// Warn when the shift is longer than allowed
            if (objShift != null && objShift.WarnHourLevel > 0 && objLogEntryInstance.TotalHours > objShift.WarnHourLevel)
            {
                objLogEntryInstance.ErrorTypeID = 4;
            }
            //// Employee not active at the date
            if (!objEmployee.IsActiveAtDate(objLogEntryInstance.InstanceDate.Date))
            {
                // Assigned after the warning check, so error 5 replaces error 4 when both apply.
                objLogEntryInstance.ErrorTypeID = 5;
            }

            return objLogEntryInstance;
        }
        /// <summary>
        /// Applies each summary's shift rounding to its normal and overtime totals, in minutes, and
        /// after each change recalculates TotalTime as normal plus lunch plus overtime plus break.
        /// A rounding ID of 1 or less leaves that total alone. It covers every summary held by the
        /// record.
        /// </summary>
        private void PerformShiftTotalRoundings(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            CLogEntryDailySummaryList lstDailySummaries = objCalculationThread.LogEntryDailySummaryList;
            foreach (CLogEntryDailySummary objDailySummary in lstDailySummaries)
            {
                // A summary whose shift has no normal rounding above 1 keeps its normal total.
                if (objDailySummary.Shift.NormalTotalRoundingID > 1)
                {
                    int iRoundingID = objDailySummary.Shift.NormalTotalRoundingID;
                    int iRoundingValue = objDailySummary.Shift.NormalTotalRoundingValue;
                    if (iRoundingID == 2) //// Up
                    {
                        // Example: 525 minutes with a step of 20 is 8 h 45 min. The 45 rounds up
                        // to 60, which carries into 9 h, giving 540.
                        objDailySummary.NormalTime = RoundUpMinutes(objDailySummary.NormalTime, iRoundingValue);
                    }
                    else if (iRoundingID == 3) //// Down
                    {
                        objDailySummary.NormalTime = RoundDownMinutes(objDailySummary.NormalTime, iRoundingValue);
                    }
                    else if (iRoundingID == 4) //// Fixed
                    {
                        // Fixed sets the total to the rounding value itself, in minutes, whatever
                        // was worked.
                        objDailySummary.NormalTime = System.Convert.ToDouble(iRoundingValue);
                    }
                    // Recalculated straight away, so the overtime rounding below starts from a
                    // TotalTime that matches the rounded normal time.
                    objDailySummary.TotalTime = objDailySummary.NormalTime + objDailySummary.LunchTime + objDailySummary.Overtime + objDailySummary.BreakTime;
                }

                if (objDailySummary.Shift.OvertimeTotalRoundingID > 1)
                {
                    int iRoundingID = objDailySummary.Shift.OvertimeTotalRoundingID;
                    int iRoundingValue = objDailySummary.Shift.OvertimeTotalRoundingValue;
                    if (iRoundingID == 2) //// Up
                    {
                        objDailySummary.Overtime = RoundUpMinutes(objDailySummary.Overtime, iRoundingValue);
                    }
                    else if (iRoundingID == 3) //// Down
                    {
                        objDailySummary.Overtime = RoundDownMinutes(objDailySummary.Overtime, iRoundingValue);
                    }
                    else if (iRoundingID == 4) //// Fixed
                    {
                        objDailySummary.Overtime = System.Convert.ToDouble(iRoundingValue);
                    }
                    objDailySummary.TotalTime = objDailySummary.NormalTime + objDailySummary.LunchTime + objDailySummary.Overtime + objDailySummary.BreakTime;
                }
            }
        }
        /// <summary>
        /// Drops the seconds from both times, classifies each against the shift with
        /// DetermineTimeType, rounds it with the rule for that class, and then sets TotalDuration.
        /// A start that classifies as an end or lunch end, or an end that classifies as a start or
        /// lunch start, is left unrounded.
        /// </summary>
        private void ApplyRoundStartEndTimes(CLogEntryInstance objLogEntryInstance)
        {
            DateTime dtStart = objLogEntryInstance.StartTime;
            DateTime dtEnd = objLogEntryInstance.EndTime;

            // Seconds are dropped before classifying, so 07:59:45 is treated as 07:59.
            DateTime dtNewStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, 0);
            CShift objShift = objLogEntryInstance.Shift;
            TimeType ttStart = DetermineTimeType(objShift, dtNewStart);
            if (ttStart == TimeType.ShiftStart_Early)
            {
                // Example: shift start 08:00 and a start of 07:52 inside the early window, with
                // rounding up by 15, gives 08:00.
                dtNewStart = RoundTime(objShift.From_ShiftRoundingID, dtNewStart, objShift.Time_ShiftStart, true, objShift.From_ShiftRoundingMinutes);
            }
            else if (ttStart == TimeType.ShiftStart_Late)
            {
                dtNewStart = RoundTime(objShift.From_Late_ShiftRoundingID, dtNewStart, objShift.Time_ShiftStart, true, objShift.From_Late_ShiftRoundingMinutes);
            }
            else if (ttStart == TimeType.LunchStart)
            {
                dtNewStart = RoundTime(objShift.From_LunchRoundingID, dtNewStart, objShift.Time_LunchStart, true, objShift.From_LunchRoundingMinutes);
            }
            objLogEntryInstance.StartTime = dtNewStart;

            DateTime dtNewEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, dtEnd.Hour, dtEnd.Minute, 0);
            // The end is classified on its own, so a start and an end of the same instance can
            // fall into different classes.
            TimeType ttEnd = DetermineTimeType(objShift, dtNewEnd);
            if (ttEnd == TimeType.ShiftEnd_Early)
            {
                dtNewEnd = RoundTime(objShift.To_ShiftRoundingID, dtNewEnd, objShift.Time_ShiftEnd, false, objShift.To_ShiftRoundingMinutes);
            }
            else if (ttEnd == TimeType.ShiftEnd_Late)
            {
                dtNewEnd = RoundTime(objShift.To_Late_ShiftRoundingID, dtNewEnd, objShift.Time_ShiftEnd, false, objShift.To_Late_ShiftRoundingMinutes);
            }
            else if (ttEnd == TimeType.LunchEnd)
            {
                dtNewEnd = RoundTime(objShift.To_LunchRoundingID, dtNewEnd, objShift.Time_LunchEnd, false, objShift.To_LunchRoundingMinutes);
            }
            objLogEntryInstance.EndTime = dtNewEnd;

            // TotalDuration is set here and set again after ApplyAddTimeRules.
            objLogEntryInstance.TotalDuration = GetDuration(objLogEntryInstance.StartTime, objLogEntryInstance.EndTime);
        }
        /// <summary>
        /// Moves the start and end by the shift's add minutes when they fall in the windows from
        /// DetermineAddTimeType. An end gets the early-out or late-out minutes added, and a start
        /// gets the early-in or late-in minutes taken off, so positive settings lengthen the
        /// instance. Example: shift start 08:00, an early-in border of 30 and early-in minutes of
        /// 10 turn a 07:40 start into 07:30.
        /// </summary>
        private void ApplyAddTimeRules(CLogEntryInstance objLogEntryInstance)
        {
            CShift objShift = objLogEntryInstance.Shift;
            DateTime dtStart = objLogEntryInstance.StartTime;
            DateTime dtEnd = objLogEntryInstance.EndTime;
            TimeType ttStart = DetermineAddTimeType(objShift, dtStart);
            TimeType ttEnd = DetermineAddTimeType(objShift, dtEnd);

            if (ttEnd == TimeType.ShiftEnd_Early)
            {
                objLogEntryInstance.EndTime = dtEnd.AddMinutes(objShift.Add_EarlyOut_Minutes);
            }
            else if (ttEnd == TimeType.ShiftEnd_Late)
            {
                objLogEntryInstance.EndTime = dtEnd.AddMinutes(objShift.Add_LateOut_Minutes);
            }

            if (ttStart == TimeType.ShiftStart_Early)
            {
                objLogEntryInstance.StartTime = dtStart.AddMinutes(-objShift.Add_EarlyIn_Minutes);
            }
            else if (ttStart == TimeType.ShiftStart_Late)
            {
                objLogEntryInstance.StartTime = dtStart.AddMinutes(-objShift.Add_LateIn_Minutes);
            }

            objLogEntryInstance.TotalDuration = GetDuration(objLogEntryInstance.StartTime, objLogEntryInstance.EndTime);
        }
        /// <summary>
        /// Everything starts as normal time. The lunch and overtime steps later carve their minutes
        /// out of it.
        /// </summary>
        private void ApplyTimeCalculations(CLogEntryInstance objLogEntryInstance)
        {
            objLogEntryInstance.NormalTime = objLogEntryInstance.TotalDuration;
        }
        /// <summary>
        /// Moves minutes from the instance's NormalTime to LunchTime under three shift rules,
        /// judged against the day's summary for the same date and shift before this instance is
        /// added: a fixed lunch once the day has enough time, extra fixed lunch for each further
        /// block worked, and a minimum lunch.
        /// </summary>
        private void ApplyLunchRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLogEntryInstance objLogEntryInstance)
        {
            CShift objShift = objLogEntryInstance.Shift;
            CLogEntryDailySummary objDailySummary = GetDailyActiveRegistry(objCalculationThread, objLogEntryInstance);
            double dTotalTime = objDailySummary.TotalTime + objLogEntryInstance.NormalTime;
            double dLunchTime = objDailySummary.LunchTime + objLogEntryInstance.LunchTime;

            //// Fixed lunch
            if (objShift.isFixedLunch && dTotalTime >= objShift.IncludeFixedLunchIfLessThanMinutes && dLunchTime < System.Convert.ToDouble(objShift.FixedLunch_Hours * 60 + objShift.FixedLunch_Minutes))
            {
                // Example: a fixed lunch of 0 h 30, a threshold of 300 minutes, an empty summary
                // and 480 normal minutes give lunch 30 and normal 450. The whole fixed lunch is
                // added, not just the part that is missing.
                double dFixedLunch = System.Convert.ToDouble(objShift.FixedLunch_Hours) * 60 + System.Convert.ToDouble(objShift.FixedLunch_Minutes);
                objLogEntryInstance.LunchTime += dFixedLunch;
                objLogEntryInstance.NormalTime -= dFixedLunch;
            }

            //// Additional fixed lunch for additional minutes worked
            if (objShift.isFixedLunch && objShift.FixedLunch_AdditionalMinutesWorked > 0)
            {
                // Each pass raises both the lunch required and the worked-time threshold. Example:
                // fixed 30 with 15 extra per 120 after 300 starts at 45 required from 420 worked.
                // With a summary total of 540, the loop checks 45 at 420 and 60 at 540, then stops
                // at 660.
                double dLunchRequired = System.Convert.ToDouble(objShift.FixedLunch_Hours * 60 + objShift.FixedLunch_Minutes) + objShift.FixedLunch_AdditionalHours * 60 + objShift.FixedLunch_AdditionalMinutes;
                double dMinutesWorked = objShift.IncludeFixedLunchIfLessThanMinutes + objShift.FixedLunch_AdditionalMinutesWorked;
                while (dMinutesWorked <= objDailySummary.TotalTime)
                {
                    if (objDailySummary.LunchTime < dLunchRequired)
                    {
                        double dAdditionalLunch = dLunchRequired - objDailySummary.LunchTime;
                        objLogEntryInstance.LunchTime += dAdditionalLunch;
                        // Takes away only the amount just added.
                        objLogEntryInstance.NormalTime -= dAdditionalLunch;
                    }
                    dLunchRequired += objShift.FixedLunch_AdditionalHours * 60 + objShift.FixedLunch_AdditionalMinutes;
                    dMinutesWorked += objShift.FixedLunch_AdditionalMinutesWorked;
                }
            }

            //// Minimum lunch
            if (objShift.LunchMinimumRule_IsActive && objDailySummary.LunchTime + objLogEntryInstance.LunchTime < objShift.LunchMinimumRule_IfLessThanMinutes
                && objDailySummary.TotalTime + objLogEntryInstance.TotalDuration > objShift.LunchMinimumRule_IfTotalTimeMoreThan)
            {
                // Brings the instance's lunch up to the minimum by adding the difference. Example:
                // an instance lunch of 10 with a minimum of 30 adds 20, which is taken off normal
                // time.
                double dLunchToAdd = objShift.LunchMinimumRule_SetEqualToMinutes - objLogEntryInstance.LunchTime;
                objLogEntryInstance.LunchTime += dLunchToAdd;
                objLogEntryInstance.NormalTime -= dLunchToAdd;
            }
        }
        /// <summary>
        /// Splits the instance's normal minutes into normal time and overtime against the shift's
        /// required minutes, counting what the day's summary already holds. It then adds the
        /// instance totals to the summary and updates the summary's lost time. Overtime from
        /// earlier in the day lowers the requirement, so it is not counted twice.
        /// </summary>
        private void ApplyGlobalOvertimeCalculations(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLogEntryInstance objLogEntryInstance)
        {
            CLogEntryDailySummary objDailySummary = GetDailyActiveRegistry(objCalculationThread, objLogEntryInstance);
            // Minutes the summary already holds beyond the requirement, from earlier instances on
            // the same day. Floored at 0.
            double dPreviousOvertime = objDailySummary.TotalTime - objLogEntryInstance.ShiftRequiredHours;
            if (dPreviousOvertime < 0)
            {
                dPreviousOvertime = 0;
            }
            // Example: required 480, an empty summary and normal 510 give overtime 30 and normal
            // 480. A second instance that day with normal 60, after the first left a total of 510,
            // has 30 earlier overtime, a requirement of 450 and a total of 570, so all 60 become
            // overtime.
            double dTotalTime = objDailySummary.TotalTime + objLogEntryInstance.NormalTime;
            // The day's lunch so far raises the requirement by the same amount.
            double dRequiredTime = objLogEntryInstance.ShiftRequiredHours + objDailySummary.LunchTime - dPreviousOvertime;
            if (dRequiredTime < 0)
            {
                dRequiredTime = 0;
            }

            double dOvertime;
            if (dTotalTime > dRequiredTime)
            {
                dOvertime = dTotalTime - dRequiredTime;
                // An instance never gets more overtime than its own normal minutes.
                if (dOvertime > objLogEntryInstance.NormalTime)
                {
                    dOvertime = objLogEntryInstance.NormalTime;
                }
                if (dOvertime < 0 && objLogEntryInstance.LunchTime > 0)
                {
                    objDailySummary.LunchTime -= dOvertime;
                    dOvertime = 0;
                }
                // With NoOvertime the overtime is not stored on the instance, but it is still
                // taken off NormalTime below.
                if (!objLogEntryInstance.Shift.NoOvertime)
                {
                    objLogEntryInstance.Overtime = dOvertime;
                }
                objLogEntryInstance.NormalTime -= dOvertime;
                // Normal time is floored at 0.
                if (objLogEntryInstance.NormalTime < 0)
                {
                    objLogEntryInstance.NormalTime = 0;
                }
            }

            // The summary totals grow here, after this instance's lunch and overtime were worked
            // out. TotalTime takes the full duration, lunch included.
            objDailySummary.Overtime += objLogEntryInstance.Overtime;
            objDailySummary.NormalTime += objLogEntryInstance.NormalTime;
            objDailySummary.LunchTime += objLogEntryInstance.LunchTime;
            objDailySummary.TotalTime += objLogEntryInstance.TotalDuration;

            // Lost time is the part of the summary's required minutes not yet covered, and it is
            // never negative.
            double dLostTime = objDailySummary.ShiftRequiredHours - objDailySummary.TotalTime;
            if (dLostTime < 0)
            {
                dLostTime = 0;
            }
            objDailySummary.LostTime = dLostTime > 0 ? dLostTime : 0;
        }
        /// <summary>
        /// Books the gap between the previous instance's end and this instance's start, within the
        /// same shift, as lunch when it lies within the shift's lunch length plus or minus
        /// Lunch_IncludeLimit, and otherwise as break. With AddBreakTimeToNormaltime, break is also
        /// paid as normal time in the day's summary, up to the shift's TotalBreakMinutes per day.
        /// Nothing happens without a last end time or when sameShift is false.
        /// </summary>
        private void ApplyBreakTimes(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLogEntryInstance objLogEntryInstance, bool sameShift, DateTime? dtLastEnd, bool ispublicholiday = false)
        {
            CShift objShift = objLogEntryInstance.Shift;

            TimeSpan ts = objShift.Time_LunchEnd.Subtract(objShift.Time_LunchStart);
            // Example: a lunch of 12:00-12:30 with a limit of 10 accepts gaps of 20 to 40 minutes
            // as lunch.
            double dBreakLunchStart = ts.TotalMinutes - objShift.Lunch_IncludeLimit;
            double dBreakLunchEnd = ts.TotalMinutes + objShift.Lunch_IncludeLimit;

            if (dtLastEnd.HasValue)
            {
                if (sameShift)
                {
                    // Gap from the previous end to this start. It is negative when the two
                    // overlap.
                    TimeSpan tsLunchBreak = objLogEntryInstance.StartTime.Subtract(dtLastEnd.Value);
                    if ((tsLunchBreak.TotalMinutes >= dBreakLunchStart) && (tsLunchBreak.TotalMinutes <= dBreakLunchEnd))
                    {
                        if (objShift.isLunch == true)
                        {
                            objLogEntryInstance.LunchTime = objLogEntryInstance.LunchTime + tsLunchBreak.TotalMinutes;
                            return;
                        }
                    }
                    else
                    {
                        if (objShift.isBreak == true)
                        {
                            objLogEntryInstance.BreakTime = objLogEntryInstance.BreakTime + tsLunchBreak.TotalMinutes;

                            //// Part of the break may be paid as normal time, up to the shift total break minutes
                            if (objShift.AddBreakTimeToNormaltime == true)
                            {
                                CLogEntryDailySummary objDailySummary = GetDailyActiveRegistry(objCalculationThread, objLogEntryInstance);
                                int iTotalBreakMinutes = objShift.TotalBreakMinutes;
                                if (objDailySummary.BreakTimeForNormalTime < iTotalBreakMinutes)
                                {
                                    // Example: 30 break minutes allowed, 20 already paid today and
                                    // a break of 15 give 10 more paid minutes.
                                    int iBreakToAdd = iTotalBreakMinutes - System.Convert.ToInt32(objDailySummary.BreakTimeForNormalTime);
                                    if (iBreakToAdd > objLogEntryInstance.BreakTime)
                                    {
                                        iBreakToAdd = System.Convert.ToInt32(objLogEntryInstance.BreakTime);
                                    }
                                    objDailySummary.BreakTimeForNormalTime += iBreakToAdd;
                                    objDailySummary.NormalTime += iBreakToAdd;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shares the combined lunch of both parts of a split instance between them, either by each
        /// part's share of the combined duration or by the shift's two percentages. Other options
        /// leave each part's lunch as it was.
        /// </summary>
        private void ApplySplitLunchRules(CLogEntryInstance objLogEntryInstanceStart, CLogEntryInstance objLogEntryInstanceEnd, CShift objShift)
        {
            double dLunchTotal = objLogEntryInstanceStart.LunchTime + objLogEntryInstanceEnd.LunchTime;
            double dDurationTotal = objLogEntryInstanceStart.TotalDuration + objLogEntryInstanceEnd.TotalDuration;

            if (objShift.SplitLunch_Option.SplitLunch_OptionID == 2) //// Split by time worked
            {
                // Example: parts of 240 and 120 minutes with 30 minutes of lunch in all get 20 and
                // 10.
                double dStartRatio = objLogEntryInstanceStart.TotalDuration / dDurationTotal;
                double dEndRatio = objLogEntryInstanceEnd.TotalDuration / dDurationTotal;
                objLogEntryInstanceStart.LunchTime = dLunchTotal * dStartRatio;
                objLogEntryInstanceEnd.LunchTime = dLunchTotal * dEndRatio;
                return;
            }

            if (objShift.SplitLunch_Option.SplitLunch_OptionID == 3) //// Split by percentage
            {
                objLogEntryInstanceStart.LunchTime = dLunchTotal * (System.Convert.ToDouble(objShift.SplitLunch_PercentageOne) / 100);
                objLogEntryInstanceEnd.LunchTime = dLunchTotal * (System.Convert.ToDouble(objShift.SplitLunch_PercentageTwo) / 100);
            }
        }
        #endregion

        #region Basic Shift Functions
        /// <summary>
        /// Returns true when the shift splits on Saturdays and either entry falls on a Saturday.
        /// Otherwise, for shifts that split on standard days, a pair that crosses midnight sets
        /// SplitOnStandard when the shift found for midnight up to the end is a standard shift.
        /// That shift is kept in objSplitToNormalShift.
        /// </summary>
        private bool DetermineSplitOnSaturday(CShift objShift, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond,
            out bool SplitOnStandard, CLogEntryInstance objLogEntryInstancePrevious)
        {
            SplitOnStandard = false;
            bool blnSplitOnSaturday = false;
            if (objShift.Split_OnSaturdays == true && ((objLogEntryFirst.LoggedTime.DayOfWeek == DayOfWeek.Saturday) || (objLogEntrySecond.LoggedTime.DayOfWeek == DayOfWeek.Saturday)))
            {
                blnSplitOnSaturday = true;
            }

            //// Check Standard, to see if for example it starts on friday, but continues till saturday. 
            if (blnSplitOnSaturday == false)
            {
                if (objShift.Split_OnStandardDays == true)
                {
                    // An end time of day before the start time of day means the pair crosses
                    // midnight, for example 22:00 to 06:00.
                    if (objLogEntrySecond.LoggedTime.TimeOfDay < objLogEntryFirst.LoggedTime.TimeOfDay)
                    {
                        DateTime dtFirst = new DateTime(objLogEntrySecond.LoggedTime.Year, objLogEntrySecond.LoggedTime.Month, objLogEntrySecond.LoggedTime.Day, 0, 0, 0);
                        objSplitToNormalShift = Class.Global.g_ShiftFunctions.DetermineShift(objLogEntryFirst.LanvatiaEmployee, dtFirst, objLogEntrySecond.LoggedTime, objLogEntryInstancePrevious);
                        if (objSplitToNormalShift != null && objSplitToNormalShift.IsStandardShift == true)
                        {
                            SplitOnStandard = true;
                        }
                    }
                }
            }

            return blnSplitOnSaturday;
        }
        /// <summary>
        /// True when the shift splits on Sundays and either entry falls on a Sunday.
        /// </summary>
        private bool DetermineSplitOnSunday(CShift objShift, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond)
        {
            bool blnSplitOnSunday = false;
            if (objShift.Split_OnSundays == true && ((objLogEntryFirst.LoggedTime.DayOfWeek == DayOfWeek.Sunday) || (objLogEntrySecond.LoggedTime.DayOfWeek == DayOfWeek.Sunday)))
            {
                blnSplitOnSunday = true;
            }

            return blnSplitOnSunday;
        }
        /// <summary>
        /// True when the shift splits on holidays and either entry's date is in the shift's holiday
        /// list.
        /// </summary>
        private bool DetermineSplitOnHoliday(CShift objShift, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond)
        {
            bool blnSplitOnHoliday = false;
            if (objShift.Split_OnHolidays == true && (objShift.HolidayDaysList.Contains(objLogEntryFirst.LoggedTime.Date) || objShift.HolidayDaysList.Contains(objLogEntrySecond.LoggedTime.Date)))
            {
                blnSplitOnHoliday = true;
            }

            return blnSplitOnHoliday;
        }
        /// <summary>
        /// Looks up the shift for the pair's span, passing the previous instance on to the shared
        /// shift functions.
        /// </summary>
        private CShift DetermineShift(CLanvatiaEmployee objLanvatiaEmployee, CLogEntry objLogEntryFirst, CLogEntry objLogEntrySecond, CLogEntryInstance objLogEntryInstancePrevious)
        {
            CShift objShift = Class.Global.g_ShiftFunctions.DetermineShift(objLanvatiaEmployee, objLogEntryFirst.LoggedTime, objLogEntrySecond.LoggedTime, objLogEntryInstancePrevious);

            return objShift;
        }

        /// <summary>
        /// Adds the gap since the previous instance to this one when both have the same shift and
        /// date: as lunch when its length fits the shift's lunch window, otherwise as break if the
        /// shift allows breaks. The gap also goes into TotalDuration, but NormalTime was already
        /// set from the duration before this step, so the gap does not count as normal time.
        /// </summary>
        public void DetermineBreakTimes(CLogEntryInstance objLogEntryInstanceNew, CLogEntryInstance objLogEntryInstancePrevious)
        {
            // A null previous instance means no gap is booked.
            bool sameShift = objLogEntryInstancePrevious != null && objLogEntryInstanceNew.ShiftID == objLogEntryInstancePrevious.ShiftID;

            CShift objShift = objLogEntryInstanceNew.Shift;

            ///// Determine Lunch/Break Times
            TimeSpan ts = objShift.Time_LunchEnd.Subtract(objShift.Time_LunchStart);
            double dBreakLunchStart = ts.TotalMinutes - objShift.Lunch_IncludeLimit;
            double dBreakLunchEnd = ts.TotalMinutes + objShift.Lunch_IncludeLimit;

            if (objLogEntryInstancePrevious != null)
            {
                if (sameShift)
                {
                    // Only gaps within the same instance date count.
                    if (objLogEntryInstancePrevious.InstanceDate.Date == objLogEntryInstanceNew.InstanceDate.Date)
                    {
                        TimeSpan tsLunchBreak = objLogEntryInstanceNew.StartTime.Subtract(objLogEntryInstancePrevious.EndTime);
                        if ((tsLunchBreak.TotalMinutes >= dBreakLunchStart) && (tsLunchBreak.TotalMinutes <= dBreakLunchEnd))
                        {
                            if (objShift.isLunch == true)
                            {

                                objLogEntryInstanceNew.LunchTime = objLogEntryInstanceNew.LunchTime + tsLunchBreak.TotalMinutes;
                                objLogEntryInstanceNew.TotalDuration = objLogEntryInstanceNew.TotalDuration + tsLunchBreak.TotalMinutes;

                                return;
                            }
                        }
                        else
                        {
                            if (objShift.isBreak == true)
                            {
                                objLogEntryInstanceNew.BreakTime = objLogEntryInstanceNew.BreakTime + tsLunchBreak.TotalMinutes;
                                objLogEntryInstanceNew.TotalDuration = objLogEntryInstanceNew.TotalDuration + tsLunchBreak.TotalMinutes;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Classifies a time of day against the shift: early or late around the shift start, then
        /// early or late around the shift end, then lunch start and lunch end within
        /// Lunch_IncludeLimit. The first match in that order wins. Only TimeOfDay is compared, so a
        /// window that crosses midnight never matches.
        /// </summary>
        private TimeType DetermineTimeType(CShift shift, DateTime dtTime)
        {
            DateTime dtLunchStart = shift.Time_LunchStart;
            DateTime dtLunchEnd = shift.Time_LunchEnd;
            DateTime dtShiftStart = shift.Time_ShiftStart;
            DateTime dtShiftEnd = shift.Time_ShiftEnd;

            // The early start window runs from Include_IfMinutesBeforeStart before the start up
            // to, but not including, the start. Example: start 08:00 with 15 minutes gives 07:45
            // to 07:59. A time exactly at the start falls through to the later checks.
            if (dtTime.TimeOfDay >= dtShiftStart.AddMinutes(-shift.Include_IfMinutesBeforeStart).TimeOfDay && dtTime.TimeOfDay < dtShiftStart.TimeOfDay)
            {
                return TimeType.ShiftStart_Early;
            }
            else
            {
                if (dtTime.TimeOfDay > dtShiftStart.TimeOfDay)
                {
                    if (dtTime.TimeOfDay <= dtShiftStart.AddMinutes(shift.Include_Late_IfMinutesBeforeStart).TimeOfDay)
                    {
                        return TimeType.ShiftStart_Late;
                    }
                }
            }
            // The early end window is Include_IfMinutesAfterEnd wide and runs up to, but not
            // including, the shift end.
            if (dtTime.TimeOfDay >= dtShiftEnd.AddMinutes(-shift.Include_IfMinutesAfterEnd).TimeOfDay && dtTime.TimeOfDay < dtShiftEnd.TimeOfDay)
            {
                return TimeType.ShiftEnd_Early;
            }
            else
            {
                if (dtTime.TimeOfDay > dtShiftEnd.TimeOfDay)
                {
                    if (dtTime.TimeOfDay <= dtShiftEnd.AddMinutes(shift.Include_Late_IfMinutesAfterEnd).TimeOfDay)
                    {
                        return TimeType.ShiftEnd_Late;
                    }
                }
            }

            // Lunch windows are checked last, so a time that lies both in an end window and in a
            // lunch window is treated as an end.
            if (dtTime.TimeOfDay >= dtLunchStart.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay)
            {
                if (dtTime.TimeOfDay <= dtLunchStart.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
                {
                    return TimeType.LunchStart;
                }
            }
            if (dtTime.TimeOfDay >= dtLunchEnd.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay)
            {
                if (dtTime.TimeOfDay <= dtLunchEnd.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
                {
                    return TimeType.LunchEnd;
                }
            }

            return TimeType.None;
        }
        /// <summary>
        /// Classifies a time for the add-time rules, using the Add_*_Border widths and inclusive
        /// bounds. A time exactly at the shift start or end counts as early, because the early
        /// check comes first. Lunch is not classified here.
        /// </summary>
        private TimeType DetermineAddTimeType(CShift shift, DateTime dtTime)
        {
            //// Time for shift, calculate added time late in, time early in, time late out, time early out
            DateTime dtLunchStart = shift.Time_LunchStart;
            DateTime dtLunchEnd = shift.Time_LunchEnd;
            DateTime dtShiftStart = shift.Time_ShiftStart;
            DateTime dtShiftEnd = shift.Time_ShiftEnd;

            //// First all Early In and Late In
            if (dtTime.TimeOfDay >= dtShiftStart.AddMinutes(-shift.Add_EarlyIn_Border).TimeOfDay && dtTime.TimeOfDay <= dtShiftStart.TimeOfDay)
            {
                return TimeType.ShiftStart_Early;
            }
            else
            {
                if (dtTime.TimeOfDay >= dtShiftStart.TimeOfDay)
                {
                    if (dtTime.TimeOfDay <= dtShiftStart.AddMinutes(shift.Add_LateIn_Border).TimeOfDay)
                    {
                        return TimeType.ShiftStart_Late;
                    }
                }
            }

            //// Then First Out and Late Out
            if (dtTime.TimeOfDay >= dtShiftEnd.AddMinutes(-shift.Add_EarlyOut_Border).TimeOfDay && dtTime.TimeOfDay <= dtShiftEnd.TimeOfDay)
            {
                return TimeType.ShiftEnd_Early;
            }
            else
            {
                if (dtTime.TimeOfDay >= dtShiftEnd.TimeOfDay)
                {
                    if (dtTime.TimeOfDay <= dtShiftEnd.AddMinutes(shift.Add_LateOut_Border).TimeOfDay)
                    {
                        return TimeType.ShiftEnd_Late;
                    }
                }
            }

            return TimeType.None;
        }
        /// <summary>
        /// Rounds a clock time by rule ID: 2 rounds up and 3 rounds down to a multiple of
        /// RoundingValue minutes within the hour, and 4 takes the shift's time on the same date.
        /// Any other ID returns the time unchanged. Rules 2 and 3 set the seconds to zero.
        /// </summary>
        private DateTime RoundTime(int RoundingID, DateTime dtCurrentTime, DateTime dtShiftTime, bool isStartTime, int RoundingValue = 0)
        {
            DateTime dtCalculatedTime = dtCurrentTime;
            double dMinutes;
            int iHour;
            int iMinutes;

            if (RoundingID == 2) //// Up
            {
                dMinutes = double.Parse(dtCurrentTime.Minute.ToString());
                double dRoundedBy = double.Parse(RoundingValue.ToString());
                double dDifference = dMinutes % (dRoundedBy);
                // Example: 08:07 with value 15 gives 15 - 7 + 7 = 15, so 08:15. A minute already
                // on a multiple stays where it is.
                dMinutes = dDifference == 0 ? dMinutes : dRoundedBy - (dMinutes % (dRoundedBy)) + (dMinutes);

                // Covers a step of 0. The remainder is then NaN, the sum stays NaN and ends up
                // here, so the time goes to the start of its hour.
                if (!(dMinutes > 0) || dMinutes == 0)
                {
                    dMinutes = 0;
                }

                iHour = dtCalculatedTime.Hour;
                // Minute 60 or more carries into the hour; 23:60 rolls over to 00:00 the next day.
                if (dMinutes >= 60)
                {
                    iHour++;
                    dMinutes = 0;
                    if (iHour == 24)
                    {
                        iHour = 0;
                        dtCalculatedTime = dtCalculatedTime.AddDays(1);
                    }
                }
                // A RoundingValue that does not divide 60 evenly can give a minute above 60,
                // for example 52 with a step of 35 gives 70; that carries to the next hour above.
                dtCalculatedTime = new DateTime(dtCalculatedTime.Year, dtCalculatedTime.Month, dtCalculatedTime.Day, iHour, int.Parse(dMinutes.ToString()), 0);
            }
            else if (RoundingID == 3) //// Down
            {
                iMinutes = dtCurrentTime.Minute;
                if (RoundingValue == 0)
                {
                    iMinutes = 0;
                }
                else
                {
                    // Example: 08:52 with a step of 15 gives 08:45. A step of 0 goes to the start
                    // of the hour.
                    iMinutes = iMinutes - (iMinutes % RoundingValue);
                }
                dtCalculatedTime = new DateTime(dtCalculatedTime.Year, dtCalculatedTime.Month, dtCalculatedTime.Day, dtCalculatedTime.Hour, iMinutes, 0);
            }
            else if (RoundingID == 4) //// Calendar
            {
                // The shift's time replaces the clock time, but the date is kept.
                if (isStartTime == true)
                {
                    dtCalculatedTime = new DateTime(dtCalculatedTime.Year, dtCalculatedTime.Month, dtCalculatedTime.Day,
                    dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                }
                else
                {
                    dtCalculatedTime = new DateTime(dtCalculatedTime.Year, dtCalculatedTime.Month, dtCalculatedTime.Day,
                    dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                }
            }

            return dtCalculatedTime;
        }
        /// <summary>
        /// Rounds to the given number of decimals and adds one unit in the last place when the
        /// figure was above the rounded value by more than a tenth of that unit. Example: 2.3412 at
        /// 2 places rounds to 2.34, is 0.0012 above it, which is more than 0.001, so the result is
        /// 2.35.
        /// </summary>
        public double RoundUp(double figure, int precision)
        {
            double rounded = Math.Round(figure, precision);

            double check = figure - rounded;
            double maxPlace = 1 / Math.Pow(10, precision + 1);

            if (check > maxPlace)
            {
                double addition = 1 / Math.Pow(10, precision);
                rounded = rounded + addition;
            }

            return rounded;
        }
        #region Rounding Functions
        /// <summary>
        /// Rounds the minutes part of a minute total up to a multiple of precision and returns
        /// minutes. A minutes part equal to precision is returned unchanged, and a precision of 0
        /// drops the minutes part. A result of exactly 24 hours comes back as 0.
        /// </summary>
        public static double RoundUpMinutes(double TimeAsDouble, int precision)
        {
            //// First we have to divide by 60 to find total hours
            TimeAsDouble = TimeAsDouble / 60;
            double dHours = Math.Floor(TimeAsDouble);
            double dMinutes = (TimeAsDouble - dHours) * 60;

            // A minutes part equal to the step is returned as it is.
            if (dMinutes == precision)
                return (dHours + (dMinutes / 60)) * 60;
            double dRoundedBy = double.Parse(precision.ToString());
            double dDifference = dMinutes % (dRoundedBy);
            dMinutes = dDifference == 0 ? dMinutes : dRoundedBy - (dMinutes % (dRoundedBy)) + (dMinutes);

            if (!(dMinutes > 0) || dMinutes == 0)
            {
                dMinutes = 0;
            }

            if (dMinutes == 60)
            {
                dHours++;
                dMinutes = 0;
                if (dHours == 24)
                {
                    dHours = 0;
                }
            }

            return (dHours + (dMinutes / 60)) * 60;
        }
        /// <summary>
        /// Rounds the minutes part of a minute total down to a multiple of precision. The hours are
        /// first rounded to two decimals, so the minutes part can be off by up to 0.3. Example: 500
        /// minutes is 8.33 hours, or 19.8 minutes past 8 h; rounding down by 15 gives 15, so the
        /// result is 495.
        /// </summary>
        public static double RoundDownMinutes(double TimeAsDouble, int precision)
        {
            TimeAsDouble = Math.Round(TimeAsDouble / 60, 2);
            double dHours = Math.Floor(TimeAsDouble);
            double dMinutes = Math.Round((TimeAsDouble - dHours) * 60, 2);

            if (dMinutes == precision)
                return (dHours + (dMinutes / 60)) * 60;

            if (precision == 0)
                dMinutes = 0;
            else
                dMinutes = dMinutes - (dMinutes % precision);

            return (dHours + (dMinutes / 60)) * 60;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Whole minutes between two times, rounded up: 08:00:00 to 16:00:30 gives 481. A negative
        /// span is rounded toward zero.
        /// </summary>
        private double GetDuration(DateTime dtStart, DateTime dtEnd)
        {
            //// Need to round total time to next minute up
            TimeSpan ts = dtEnd.Subtract(dtStart);
            double d = ts.TotalMinutes;
            return Math.Ceiling(d);
        }
        #endregion
        #endregion

        #region Build Entry Functions
        /// <summary>
        /// Finds the record's summary for the instance's date and shift, or returns null if there
        /// is none.
        /// </summary>
        private CLogEntryDailySummary GetDailyActiveRegistry(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread,  CLogEntryInstance objLogEntryInstance)
        {
            CLogEntryDailySummary objDailySummary = objCalculationThread.LogEntryDailySummaryList.FirstOrDefault(
                x => x.RegistryDate.Date == objLogEntryInstance.InstanceDate.Date && x.ShiftID == objLogEntryInstance.ShiftID);

            return objDailySummary;
        }

        #endregion
        #region Exception Handling
        /// <summary>
        /// Holds an employee ID, a log entry ID, a message and an error type, as given to the
        /// constructor.
        /// </summary>
        public class CErrorMessage
        {
            public int LogEntryID;
            public int ErrorType;
            public int LanvatiaEmployeeID;
            public String ErrorMessage = "";
            public CErrorMessage(int lanvatiaEmployeeID, int logEntryID, string errorMessage, int errorType)
            {
                LogEntryID = logEntryID;
                ErrorMessage = errorMessage;
                ErrorType = errorType;
                LanvatiaEmployeeID = lanvatiaEmployeeID;
            }
        }

        #endregion

        /// <summary>
        /// Classes returned by DetermineTimeType and DetermineAddTimeType. None means no rounding
        /// or added time applies.
        /// </summary>
        public enum TimeType
        {
            None = 0,
            ShiftStart_Early = 1,
            ShiftStart_Late = 2,
            ShiftEnd_Early = 3,
            ShiftEnd_Late = 4,
            LunchStart = 5,
            LunchEnd = 6
        }
    }
}
