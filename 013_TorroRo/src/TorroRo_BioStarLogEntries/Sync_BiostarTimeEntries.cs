/*
 * Copies departments, users and event logs from the TB_ tables into the tbl tables, and can then
 * run time-entry calculations, all driven from a BackgroundWorker. SyncBiostar first runs
 * SyncDepartments and then SyncUsers. It then loads unsynced event rows through LoadData and turns
 * up to iTotalRun of them into CLogEntry objects. Those entries are saved, and their source rows
 * are flagged with isSyncToNAKO so later loads skip them. Progress goes out through
 * ReportProgress: negative values mark phases, and SyncBiosterProgress tags the department and
 * user counts. When more rows remain than one pass takes, SyncBiostar calls itself, and
 * CompleteProcess raises SyncCompleted on the empty, in-loop-cancel and finished paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.DataBaseUpdate;
using System.ComponentModel;
using IXLEVEX.Class.Global;
using IXLEVEX.General;
using IXLEVEX.TimeEntryFactory;
using System.Threading;
using System.Linq;

namespace TorroRo_BioStarLogEntries
{
    /// <summary>
    /// Keeps LogEntryList and the Synced flags on the instance, so they carry over into the
    /// recursive calls SyncBiostar makes on itself.
    /// </summary>
    public class Sync_BiostarTimeEntries
    {
        /// <summary>
        /// Passed as the userState of ReportProgress by SyncDepartments and SyncUsers, so a handler
        /// can tell a total from a running count; SyncBiostar's own reports carry no state.
        /// </summary>
        public enum SyncBiosterProgress
        {
            DepartmentsTotal,
            DepartmentsProgress,
            UsersTotal,
            UsersProgress
        }

        /// <summary>
        /// Takes no arguments, so a listener cannot tell from the event alone whether the run was
        /// cancelled, empty or finished.
        /// </summary>
        public event Action SyncCompleted;

        /// <summary>
        /// Cap on the event rows one SyncBiostar pass handles; with 12000 unsynced rows the first
        /// pass takes 7500, and the recursive call loads whatever is still unflagged, about 4500 if
        /// every row of the first pass was flagged.
        /// </summary>
        int iTotalRun = 7500;

        /// <summary>
        /// Created in SyncBiostar only when the load returns rows; the save loop and
        /// Set255LogEntryEventID search it for entries already held.
        /// </summary>
        CLogEntryList LogEntryList;
        bool SyncedDepartments = false;
        bool SyncedEmployees = false;

        public Sync_BiostarTimeEntries()
        {
        }

        /// <summary>
        /// Returns true after a pass that processed rows. Returns false when the user lacks the
        /// access flag, when cancellation is seen, or when nothing is loaded. ReportProgress throws
        /// unless bwMain has WorkerReportsProgress set.
        /// </summary>
        public bool SyncBiostar(BackgroundWorker bwMain)
        {
            if (IXLEVEX.Class.CustomEntities.g_Login.CurrentUser != null && IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Access_Synchronize_BioStarEmployeesTimeEntries == true)
            {

                // Negative values act as phase markers (-1 to -7, and -100 for an empty load);
                // positive values are row counts, not percentages.
                bwMain.ReportProgress(-1);
                System.Threading.Thread.Sleep(1000);


                // Cancellation seen before the row loop returns false without raising
                // SyncCompleted.
                if (bwMain.CancellationPending) { return false; }
                // Departments go first because SyncUsers links employees to departments loaded
                // after this call. Users go before events because the event loop reads
                // LanvatiaEmployeeID from the employee found by nUserIdn.
                if (this.SyncedDepartments == false)
                {
                    SyncDepartments(bwMain);
                }

                if (bwMain.CancellationPending) { return false; }
                if (this.SyncedEmployees == false)
                {
                    SyncUsers(bwMain);
                }
                if (bwMain.CancellationPending) { return false; }


                System.Threading.Thread.Sleep(200);

                CAccess objAccess = new CAccess();
                List<CLogEntry> nEventLogIdns = null;
                // LoadData fills objAccess with every unsynced event row; its RowCount sets the
                // pass size and decides whether another pass follows.
                LoadData(objAccess);


                bwMain.ReportProgress(objAccess.RowCount);
                System.Threading.Thread.Sleep(200);

                if (objAccess.RowCount > 0)
                {
                    // Only created when null, so the same list serves every recursive pass.
                    if (LogEntryList == null) LogEntryList = new CLogEntryList();
                }

                int totalRun = 0;
                // totalRun is the smaller of RowCount and iTotalRun; 300 rows give 300, and 9000
                // give 7500.
                if (objAccess.RowCount < iTotalRun) { totalRun = objAccess.RowCount; }
                else { totalRun = iTotalRun; }
                // The handler gets marker -2, then totalRun as the size of the coming loop.
                bwMain.ReportProgress(-2);
                System.Threading.Thread.Sleep(200);

                DataTable dtMain = objAccess.GetDataTable();

                // An empty load ends here with -100 and SyncCompleted, and returns false although
                // nothing failed.
                if (dtMain.Rows.Count == 0)
                {
                    bwMain.ReportProgress(-100);
                    System.Threading.Thread.Sleep(200);
                    this.CompleteProcess();
                    return false; 
                }

                bwMain.ReportProgress(totalRun);
                System.Threading.Thread.Sleep(200);


                bwMain.ReportProgress(-3);
                System.Threading.Thread.Sleep(200);

                nEventLogIdns = new List<CLogEntry>();

                // Employee cache for this pass, filled from tblLanvatiaEmployee as rows name
                // users; it is later handed to ExecuteCalculations as the employees to calculate.
                CLanvatiaEmployeeList objNakoEmployeeList = new CLanvatiaEmployeeList(false);
         
                // Both ends start at the current time and only widen, so the range always includes
                // now; entries logged three days ago give From three days ago and To now.
                DateTime dtLogsFrom = DateTime.Now;
                DateTime dtLogsTo = DateTime.Now;

                // Reader rows are read once per pass and searched by Set255LogEntryEventID for
                // each nTNAEvent 255 entry.
                CAccess objAccessNakoReaders = new CAccess();
                objAccessNakoReaders.ExecuteSelect("Select * from tblLanvatiaReader");

                for (int i = 0; i < totalRun; i++)
                {
                    // Entries built so far are dropped on cancel; none of them were saved or
                    // flagged, so they load again on the next run.
                    if (bwMain.CancellationPending) { CompleteProcess(); return false; }

                    // Any exception in one row, such as a parse failure or an unknown user, is
                    // shown in a MessageBox and the loop goes on. That row is not added to
                    // nEventLogIdns, so it is neither saved nor flagged.
                    try
                    {
                        CAccess objSyncQuery = new CAccess();
                        // A row already present and active in tblLogEntry is not imported again;
                        // the else branch only flags its source rows as synced.
                        objSyncQuery.ExecuteSelect("select * from tblLogEntry where ClockSystemID = '" + dtMain.Rows[i]["nEventLogIdn"].ToString() + "' and IsDisabled = 0");
                        if (objSyncQuery.RowCount == 0)
                        {
                            CLogEntry objLogEntry = new CLogEntry();
                            objLogEntry.ClockSystemID = int.Parse(dtMain.Rows[i]["nEventLogIdn"].ToString());
                            objLogEntry.IsDisabled = false;

                            string dt = dtMain.Rows[i]["LoggedTime"].ToString();
                            // LoggedTime arrives as text in the yyyy/MM/dd HH:mm:ss form built by
                            // LoadData's query.
                            objLogEntry.LoggedTime = LogDate(dt);
                            objLogEntry.nReaderIdn = int.Parse(dtMain.Rows[i]["nReaderIdn"].ToString());

                            if (objLogEntry.LoggedTime < dtLogsFrom)
                            {
                                dtLogsFrom = objLogEntry.LoggedTime;
                            }
                            if (objLogEntry.LoggedTime > dtLogsTo)
                            {
                                dtLogsTo = objLogEntry.LoggedTime;
                            }

                            // ClockSystemID is compared as a string, so nUserIdn is matched as
                            // text.
                            CLanvatiaEmployee objNakoEmployee = objNakoEmployeeList.FirstOrDefault(x => x.ClockSystemID == dtMain.Rows[i]["nUserIdn"].ToString());
                            if (objNakoEmployee == null)
                            {
                                // On a cache miss the employee is read from the database. If none
                                // exists, objNakoEmployee stays null, reading LanvatiaEmployeeID
                                // below throws, and the row catch reports it.
                                objNakoEmployee = CLanvatiaEmployeeList.FirstOrNull("select * from tblLanvatiaEmployee Where ClockSystemID = " + dtMain.Rows[i]["nUserIdn"].ToString());
                            }
                            else
                            {
                                objNakoEmployee = objNakoEmployeeList.FirstOrDefault(x => x.ClockSystemID == dtMain.Rows[i]["nUserIdn"].ToString());
                            }

                            // Adds each employee only once, so the list ends up holding the
                            // distinct employees met in this pass.
                            if (objNakoEmployee != null && !objNakoEmployeeList.Contains(objNakoEmployee))
                            {
                                objNakoEmployeeList.Add(objNakoEmployee);
                            }

                            objLogEntry.LanvatiaEmployeeID = objNakoEmployee.LanvatiaEmployeeID;

                            objLogEntry.ReaderName = dtMain.Rows[i]["ReaderName"].ToString();

                            int nTNAEvent = int.Parse(dtMain.Rows[i]["nTNAEvent"].ToString());
                            int LogEntryEventID = 1;
                            // For nTNAEvent 255 the direction comes from the employee's previous
                            // entry. That entry is taken from tblLogEntry, or from entries built
                            // earlier in this pass and not yet saved.
                            if (nTNAEvent == 255)
                            {
                                CLogEntry PreviousLast = CLogEntryList.FirstOrNull("\r\nselect Top 1 * \r\nfrom tblLogEntry \r\nwhere LoggedTime <= '" + IXLEVEX.Date.GetSQLDate(objLogEntry.LoggedTime) + " " + IXLEVEX.Date.GetSQLTime(objLogEntry.LoggedTime) + "' \r\nand LanvatiaEmployeeID = " + objNakoEmployee.LanvatiaEmployeeID + "\r\norder by LoggedTime desc");
                                CLogEntry PreviousLast_temp = null;
                                
                                // Same as Count > 0; searching the batch lets a second punch in
                                // this pass see the first one.
                                if(nEventLogIdns.Count-1>-1){
                                    PreviousLast_temp = nEventLogIdns.Where(x => x.LanvatiaEmployeeID == objNakoEmployee.LanvatiaEmployeeID)
                                                    .OrderByDescending(x => x.LoggedTime)
                                                    .FirstOrDefault();
                                }

                                //Try to return the current sequence from the temp list in case there are multiple event log entries for a single day....
                                CLogEntry prevLog = null;
                                // When both candidates exist the later one wins, and equal times
                                // pick the batch entry; a saved entry at 08:00 and a batch entry
                                // at 12:30 give the batch entry.
                                if (PreviousLast != null || PreviousLast_temp != null)
                                {
                                    if (PreviousLast != null && PreviousLast_temp == null)
                                    {
                                        prevLog = PreviousLast;
                                    }
                                    else if (PreviousLast == null && PreviousLast_temp != null)
                                    {
                                        prevLog = PreviousLast_temp;
                                    }
                                    else if (PreviousLast.LoggedTime > PreviousLast_temp.LoggedTime)
                                    {
                                        prevLog = PreviousLast;
                                    }
                                    else
                                    {
                                        prevLog = PreviousLast_temp;
                                    }
                                }

                                if (prevLog != null)
                                {
                                    LogEntryEventID = Set255LogEntryEventID(prevLog, objLogEntry, objAccessNakoReaders);
                                }
                                else
                                {
                                    // With no earlier entry anywhere, the punch counts as On.
                                    LogEntryEventID = (int)CTimeEntry.EnumLogEntryEventID.On;  
                                }
                            }
                            else
                            {
                                // Settings are read for every row. LoadData has already stored
                                // defaults if either was empty, and a non-numeric stored value
                                // throws into the row catch.
                                if (nTNAEvent == int.Parse(CSetting.GetValue("ClockInID")))
                                {
                                    LogEntryEventID = (int)CTimeEntry.EnumLogEntryEventID.On;
                                }
                                else if (nTNAEvent == int.Parse(CSetting.GetValue("ClockOutID")))
                                {
                                    LogEntryEventID = (int)CTimeEntry.EnumLogEntryEventID.Off;
                                }
                                else
                                {
                                    // Any other event code counts as On.
                                    LogEntryEventID = (int)CTimeEntry.EnumLogEntryEventID.On;
                                }
                            }


                            objLogEntry.LogEntryEventID = LogEntryEventID;

                            // Entries are only collected here; saving and flagging happen in the
                            // later loops, after the whole batch is built.
                            nEventLogIdns.Add(objLogEntry);

                        }
                        else
                        {
                            // The same nEventLogIdn is flagged in both source tables, since the
                            // loaded row may have come from either.
                            objSyncQuery.ExecuteUpdate("update TB_EVENT_LOG set isSyncToNako = '1' where nEventLogIdn = " + dtMain.Rows[i]["nEventLogIdn"].ToString());
                            objSyncQuery.ExecuteUpdate("update tb_event_log_modify set isSyncToNako = '1' where nEventLogIdn = " + dtMain.Rows[i]["nEventLogIdn"].ToString());
                        }

                        // Reports i + 1, so the count reaches totalRun when the loop ends.
                        bwMain.ReportProgress(i + 1);

                        objSyncQuery = null;

                        System.Threading.Thread.Sleep(1);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }



                }

                // Phase -4: saving the collected entries.
                bwMain.ReportProgress(-4);


                int NewRecords = 0;
                if (bwMain.CancellationPending) { CompleteProcess(); return false; }
                // NewRecords counts every entry, including skipped ones, so the report tracks
                // position in the list rather than saves.
                foreach (CLogEntry logEntry in nEventLogIdns) 
                {
                    if (bwMain.CancellationPending) { CompleteProcess(); return false; }
                    NewRecords++; 
                    // An entry whose ClockSystemID is already in LogEntryList is not saved again,
                    // but it is still flagged by the next loop.
                    if (LogEntryList.FirstOrDefault(x => x.ClockSystemID == logEntry.ClockSystemID) == null)
                        logEntry.Save();
                    bwMain.ReportProgress(NewRecords);
                }


                // Phase -5: flagging source rows of the new entries.
                bwMain.ReportProgress(-5);
                NewRecords = 0;

                string SQL = "";
                CAccess objAccessUpdate = new CAccess();
                int nProcessRecordCount = 0;
                // ClockSystemID holds the source nEventLogIdn. The ids are gathered into a comma
                // list that is flushed every 500 entries, so 1234 entries give two updates inside
                // the loop and one for the last 234 after it.
                foreach (CLogEntry logEntry in nEventLogIdns)
                {
                    if (bwMain.CancellationPending) { CompleteProcess(); return false; }
                    NewRecords++;
                    nProcessRecordCount++;

                    SQL = AddRecordToSQL(logEntry.ClockSystemID, SQL);
                    bwMain.ReportProgress(nProcessRecordCount);
                    if (NewRecords == 500)
                    {
                        UpdateBiostarTables(SQL);
                        SQL = "";
                        NewRecords = 0;
                    }

                    System.Threading.Thread.Sleep(1);
                }

                bwMain.ReportProgress(-6);
                System.Threading.Thread.Sleep(200);

                // Flushes the ids that did not fill a whole batch of 500.
                if (SQL != "")
                {
                    UpdateBiostarTables(SQL);
                }


                bwMain.ReportProgress(-7);
                System.Threading.Thread.Sleep(200);


                if (bwMain.CancellationPending) { CompleteProcess(); return false; }

                // Another pass starts only when this one left rows beyond iTotalRun, so a row that
                // fails in the per-row catch waits for the next sync instead of being read again
                // here. Each level then goes on to the calculation step below with its own date
                // range.
                if (totalRun < objAccess.RowCount)
                {
                    // Releases this pass's table before recursing so two loads are not held at
                    // once; setting dtMain to null also makes the cleanup further down skip this
                    // level.
                    objAccess = null;
                    dtMain.Clear();
                    dtMain = null;
                    nEventLogIdns.Clear();
                    nEventLogIdns = null;

                    GC.Collect();

                    // The result of the nested call is ignored, and that call raises SyncCompleted
                    // on its own exit paths, separately from this level.
                    SyncBiostar(bwMain);
                }

                bool CalculateLazy = false;

                // With AutoBiostarSync_AutomaticallyCalculateRules set, the question is skipped by
                // short-circuit; otherwise a Yes/No box decides.
                if (CSetting.AutoBiostarSync_AutomaticallyCalculateRules || MessageBox.Show("Would you like to perform calculations for the latest time entries?", "Confirm Sync", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    frmBusy frmBusy = new frmBusy();
                    frmBusy.ProgressBarVisibile = true;
                    CalculateLazy = true;

                    
                    // The factory is built from GetDistinctEmployeeList over this pass's range,
                    // while the run below is given objNakoEmployeeList, the employees met in this
                    // pass.
                    CLanvatiaEmployeeList NakoEmployeeList = g_GlobalData.GetDistinctEmployeeList(0, dtLogsFrom, dtLogsTo, 0, false);

                    CTimeEntryFactory objTimeEntryFactory = new CTimeEntryFactory(NakoEmployeeList);
                    objTimeEntryFactory.frmBusy = frmBusy;
                    // The run spans one extra day on each side; entries from one to three days
                    // ago, with To at now, give a run from four days ago to tomorrow.
                    objTimeEntryFactory.ExecuteCalculations(objNakoEmployeeList, dtLogsFrom.AddDays(-1), dtLogsTo.AddDays(1), true, false, true, true, false, false);
                    // On this path SyncCompleted comes from the factory's Completed event, which
                    // closes frmBusy and calls CompleteProcess; CalculateLazy keeps the direct
                    // call at the end from running too.
                    objTimeEntryFactory.Completed += delegate {
                        frmBusy.Close();
                        CompleteProcess();
                    };
                    // ShowDialog blocks here until frmBusy is closed.
                    frmBusy.ShowDialog();

                }

                // dtMain is still set only when this level did not recurse, because the recursive
                // branch already cleared it.
                if(dtMain != null){
                    objAccess = null;
                    dtMain.Clear();
                    dtMain = null;
                    nEventLogIdns.Clear();
                    nEventLogIdns = null;
                }

                GC.Collect();

                // Raises the event here only when no calculation was started.
                if (CalculateLazy == false)CompleteProcess();
                return true;
                

            }
            return false;
        }

        /// <summary>
        /// Checks for subscribers because invoking a null event throws; listeners run on whatever
        /// thread calls this.
        /// </summary>
        private void CompleteProcess()
        {
            if(SyncCompleted != null){
                SyncCompleted();
            }
        }

        /// <summary>
        /// Picks On, Off or Toggle for an nTNAEvent 255 entry, using the previous entry and the
        /// reader's AutoSetMinuteLimit. The gap test comes first: with a limit of 720 minutes, a
        /// previous entry at 08:00 and a new one at 09:00 the next day are 1500 minutes apart, so
        /// the result is On. Otherwise the result follows the previous entry: On gives Off, Off
        /// gives On, any other value gives Toggle, and no previous entry gives On.
        /// </summary>
        private int Set255LogEntryEventID(CLogEntry prevLog, CLogEntry newLog, CAccess objAccessNakoReaders)
        {
            // Both candidates from SyncBiostar are already for this employee. When this branch
            // does run, it searches only LogEntryList and may end with null.
            if (prevLog.LanvatiaEmployeeID != newLog.LanvatiaEmployeeID)
            {
                prevLog = this.LogEntryList.Where(x => x.LanvatiaEmployeeID == newLog.LanvatiaEmployeeID && x.LoggedTime < newLog.LoggedTime).OrderByDescending(x => x.LoggedTime).FirstOrDefault();
            }

            double lAutoSetMinuteLimit = 0;

            // Uses the first tblLanvatiaReader row whose ClockSystemID matches the reader. A row that
            // fails to parse is passed over and the search goes on. If nothing matches, the limit
            // stays 0 and the gap test is off.
            for (int i = 0; i < objAccessNakoReaders.RowCount; i++)
            {
                try
                {

                    if (int.Parse(objAccessNakoReaders.GetCellValue(i, "ClockSystemID")) == newLog.nReaderIdn)
                    {
                        lAutoSetMinuteLimit = double.Parse(objAccessNakoReaders.GetCellValue(i, "AutoSetMinuteLimit"));
                    }
                    else
                    {
                        continue;
                    }
                }
                catch
                {
                    continue;
                }

                // Reached only after a matching row parsed, so the first match ends the search.
                break;
            }

            // A limit of 0, or no previous entry, skips the gap test.
            if (lAutoSetMinuteLimit > 0 && prevLog != null)
            {
                TimeSpan oTimeSpan = newLog.LoggedTime.Subtract(prevLog.LoggedTime);
                if (oTimeSpan.TotalMinutes > lAutoSetMinuteLimit)
                {
                    return Convert.ToInt32(CTimeEntry.EnumLogEntryEventID.On);
                }
            }


            if (prevLog != null)
            {
                if (prevLog.LogEntryEventID == (int)CTimeEntry.EnumLogEntryEventID.On)
                {
                    return (int)CTimeEntry.EnumLogEntryEventID.Off;
                }
                else if (prevLog.LogEntryEventID == (int)CTimeEntry.EnumLogEntryEventID.Off)
                {
                    return (int)CTimeEntry.EnumLogEntryEventID.On;
                }
                else
                {
                    return (int)CTimeEntry.EnumLogEntryEventID.Toggle;
                }
            }
            else
            {
                return (int)CTimeEntry.EnumLogEntryEventID.On;
            }
        }

        /// <summary>
        /// Splits text of the form yyyy/MM/dd HH:mm:ss on the space, slashes and colons into a
        /// DateTime of unspecified Kind. Other shapes throw IndexOutOfRangeException or
        /// FormatException, and out-of-range parts throw ArgumentOutOfRangeException; SyncBiostar's
        /// row catch reports all of these.
        /// </summary>
        private DateTime LogDate(string sDate)
        {
            string[] arDate = sDate.Split(' ');
            string[] ad = arDate[0].Split('/');
            string[] at = arDate[1].Split(':');

            DateTime SaveDate = new DateTime(int.Parse(ad[0]), int.Parse(ad[1]), int.Parse(ad[2]), int.Parse(at[0]), int.Parse(at[1]), int.Parse(at[2]));
            return SaveDate;
        }



        /// <summary>
        /// Copies only departments not yet in tblLanvatiaDepartment and not excluded from sync, ordered
        /// by nParentIdn.
        /// </summary>
        private void SyncDepartments(BackgroundWorker bwMain)
        {
            // New departments are appended here as they are created, for the parent lookup below.
            CLanvatiaDepartmentList objNakoDepartmentList = new CLanvatiaDepartmentList();
            CAccess objBiostarDepartments = new CAccess();
            objBiostarDepartments.ExecuteSelect("select * from tb_user_dept\r\nwhere not exists (select ClockSystemID from tblLanvatiaDepartment where tblLanvatiaDepartment.ClockSystemID = TB_USER_DEPT.nDepartmentIdn)\r\nand (ExcludeFromSync is null or ExcludeFromSync = 0)\r\norder by nParentIdn\r\n");

            // The total goes out with DepartmentsTotal before the per-row DepartmentsProgress
            // counts.
            bwMain.ReportProgress(objBiostarDepartments.RowCount, SyncBiosterProgress.DepartmentsTotal);
            System.Threading.Thread.Sleep(1000);
 
            for (int i = 0; i < objBiostarDepartments.RowCount; i++)
            {
                CAccess objAccess = new CAccess();
                // Checks each row again just before inserting it, although the query already left
                // out stored ids.
                objAccess.ExecuteSelect("Select * from tblLanvatiaDepartment Where ClockSystemID = " + objBiostarDepartments.GetCellValue(i, "nDepartmentIdn"));

                if (objAccess.RowCount == 0)
                {
                    CLanvatiaDepartment objNakoDepartment = new CLanvatiaDepartment();
                    objNakoDepartment.ClockSystemID = objBiostarDepartments.GetCellValue(i, "nDepartmentIdn");
                    objNakoDepartment.Name = objBiostarDepartments.GetCellValue(i, "sName");
                    objNakoDepartment.DisplayName = objBiostarDepartments.GetCellValue(i, "sDepartment");
                    // The first save comes before the department enters the list, and the second
                    // save below stores ParentLanvatiaDepartmentID. A department whose nParentIdn
                    // is "0" is saved twice with no parent.
                    objNakoDepartment.Save();
                    objNakoDepartmentList.Add(objNakoDepartment);
                    if (objBiostarDepartments.GetCellValue(i, "nParentIdn") != "0")
                    {
                        // objNakoDepartmentList holds the departments stored before this call and
                        // those created earlier in it. A parent not among them (one that sorts
                        // after this department, or is not synced) leaves it without a parent.
                        objNakoDepartment.ParentLanvatiaDepartmentID = objNakoDepartmentList.FirstOrDefault(x => x.ClockSystemID == objBiostarDepartments.GetCellValue(i, "nParentIdn"))?.LanvatiaDepartmentID ?? 0;
                    }
                    objNakoDepartment.Save();
                    objNakoDepartment.ClearObjects(); objNakoDepartment = null;
                }

                // Runs after every row, inserted or not, so 40 rows run it 40 times.
                g_DataBaseUpdate.UpdateDepartmentIDs();

                bwMain.ReportProgress(i + 1, SyncBiosterProgress.DepartmentsProgress);
                System.Threading.Thread.Sleep(100);

            }

            objNakoDepartmentList.Clear(); objNakoDepartmentList = null;
            objBiostarDepartments = null;
            GC.Collect();

        }

        private void SyncUsers(BackgroundWorker bwMain)
        {
            // Selects users not yet in tblLanvatiaEmployee by ClockSystemID and outside excluded
            // departments, joined with their custom info. nStartDate and nEndDate are treated as
            // Unix-epoch seconds and split into day, month and year columns.
            CAccess objBiostarEmployees = new CAccess();
            objBiostarEmployees.ExecuteSelect("\r\nselect *,\r\nDay(DATEADD(second, tb_user.nStartDate, convert(datetime, '1970/1/1'))) as StartDay,\r\nMonth(DATEADD(second, tb_user.nStartDate, convert(datetime, '1970/1/1'))) as StartMonth,\r\nYear(DATEADD(second, tb_user.nStartDate, convert(datetime, '1970/1/1'))) as StartYear,\r\nDay(DATEADD(second, tb_user.nEndDate, convert(datetime, '1970/1/1'))) as EndDay,\r\nMonth(DATEADD(second, tb_user.nEndDate, convert(datetime, '1970/1/1'))) as EndMonth,\r\nYear(DATEADD(second, tb_user.nEndDate, convert(datetime, '1970/1/1'))) as EndYear\r\nfrom tb_user \r\nleft outer join TB_USER_CUSTOMINFO on tb_user.nUserIdn = TB_USER_CUSTOMINFO.nUserIdn\r\nwhere not exists (select ClockSystemCode from tblLanvatiaEmployee where tblLanvatiaEmployee.ClockSystemID = TB_USER.nUserIdn)\r\nand not exists (select nDepartmentIdn from TB_USER_DEPT where ExcludeFromSync = 1 and tb_user_dept.nDepartmentIdn = TB_USER.nDepartmentIdn)\r\n");

            // Employees whose nDepartmentIdn matches no department in this list get no department
            // link or employment history.
            CLanvatiaDepartmentList objNakoDepartmentList = new CLanvatiaDepartmentList();

            bwMain.ReportProgress(objBiostarEmployees.RowCount, SyncBiosterProgress.UsersTotal);
            System.Threading.Thread.Sleep(1000);
            

            
            
            CLanvatiaCustomFieldBioStarFieldList NakoCustomFieldBioStarFieldList = new CLanvatiaCustomFieldBioStarFieldList();
            // The setup prompt appears when no field mapping exists or the DEMO setting is "1".
            // After the editor closes, the mapping is read again; answering No keeps the current
            // mapping, which may be empty.
            if (NakoCustomFieldBioStarFieldList.Count == 0 || IXLEVEX.CSetting.GetValue("DEMO") == "1")
            {
                if (MessageBox.Show("You have not yet updated your BioStar Synchronization settings. Would you like to do so now?", "BioStar Sync Setup", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    frmEditUC frmCustomFieldMappingEdit = new frmEditUC(frmEditUC.EditType.BiostarSyncSetup);
                    frmCustomFieldMappingEdit.ShowDialog();
                    NakoCustomFieldBioStarFieldList = new CLanvatiaCustomFieldBioStarFieldList();
                }
            }



            CAccess objAccess = new CAccess();

            for (int i = 0; i < objBiostarEmployees.RowCount; i++)
            {
                string sLabel = "";

                CAccess objFind = new CAccess();
                long lUserID;
                // Finds an existing employee by nUserIdn, or also by ClockSystemCode when sUserID
                // parses as a whole number. A sUserID of "0042" adds "or ClockSystemCode = 42"; a
                // non-numeric sUserID adds nothing.
                string sUserIDCondition = long.TryParse(objBiostarEmployees.GetCellValue(i, "sUserID"), out lUserID) ? " or \r\nClockSystemCode = " + lUserID : "";
                objFind.ExecuteSelect("Select * from tblLanvatiaEmployee Where ClockSystemID = " + objBiostarEmployees.GetCellValue(i, "nUserIdn") + sUserIDCondition);

                CLanvatiaEmployee objNakoEmployee = null;
                // With several matches, the first row is used.
                if (objFind.RowCount > 0)
		        {
			        objNakoEmployee = new CLanvatiaEmployee(int.Parse(objFind.GetCellValue(0,"LanvatiaEmployeeID")));
		        }

                try
                {
                    // sLabel records the last step reached, "1." to "6.", so the outer catch can
                    // say where a user failed.
                    sLabel += "1.";
                    if (objNakoEmployee == null)
                    {
                        objNakoEmployee = new CLanvatiaEmployee();
                    }

                    // Set even on an employee found by ClockSystemCode, which ties that employee
                    // to this nUserIdn.
                    objNakoEmployee.ClockSystemID = objBiostarEmployees.GetCellValue(i, "nUserIdn");

                    CLanvatiaDepartment objNakoDepartment = objNakoDepartmentList.FirstOrDefault(x => x.ClockSystemID == objBiostarEmployees.GetCellValue(i, "nDepartmentIdn"));
                    sLabel += "2.";
                    try
                    {
                        // This first save comes before the department and history rows, which take
                        // objNakoEmployee.LanvatiaEmployeeID.
                        objNakoEmployee.Save();
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("1. Error on employee " + objNakoEmployee.FirstnameAndSurname + ". " + ex1.Message);
                    }

                    sLabel += "3.";
                    if (objNakoDepartment != null)
                    {
                        CLanvatiaDepartmentLanvatiaEmployee objNDNE = null;
                        // Only an employee with no department link gets one; an existing first
                        // link is reused as it is, without comparing it to the source department.
                        if (objNakoEmployee.LanvatiaDepartmentLanvatiaEmployees.Count == 0)
                        {
                            try
                            {
                                objNDNE = new CLanvatiaDepartmentLanvatiaEmployee();
                                objNDNE.Date_From = new DateTime(int.Parse(objBiostarEmployees.GetCellValue(i, "StartYear")), int.Parse(objBiostarEmployees.GetCellValue(i, "StartMonth")), int.Parse(objBiostarEmployees.GetCellValue(i, "StartDay")));
                                string DateTo = objBiostarEmployees.GetCellValue(i, "EndYear") + "/" + objBiostarEmployees.GetCellValue(i, "EndMonth") + "/" + objBiostarEmployees.GetCellValue(i, "EndDay");
                                // An end date equal to the fixed date in this check leaves Date_To
                                // unset; any other end date is stored.
                                if (DateTime.Parse(DateTo).Date != new DateTime(2030, 12, 31))
                                {
                                    objNDNE.Date_To = DateTime.Parse(DateTo);
                                }
                                objNDNE.LanvatiaDepartmentID = objNakoDepartment.LanvatiaDepartmentID;
                                objNDNE.LanvatiaEmployeeID = objNakoEmployee.LanvatiaEmployeeID;
                                objNDNE.Save();
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show("2. Error on employee " + objNakoEmployee.FirstnameAndSurname + ". " + ex2.Message);
                            }

                        }
                        else
                        {
                            objNDNE = objNakoEmployee.LanvatiaDepartmentLanvatiaEmployees.FirstOrDefault();
                        }


                        // Employment history is created only when none exists, and it copies the
                        // dates of the department link held in objNDNE.
                        if (objNakoEmployee.LanvatiaEmployeeEmployementHistories.Count == 0)
                        {
                            CLanvatiaEmployeeEmployementHistory objNEEH = new CLanvatiaEmployeeEmployementHistory();
                            objNEEH.LanvatiaEmployeeID = objNakoEmployee.LanvatiaEmployeeID;
                            objNEEH.Date_FromEmployed = objNDNE.Date_From;
                            objNEEH.Date_ToEmployed = objNDNE.Date_To;
                            try
                            {
                                objNEEH.Save();
                            }
                            catch (Exception ex3)
                            {
                                MessageBox.Show("3. Error on employee " + objNakoEmployee.FirstnameAndSurname + ". " + ex3.Message);
                            }
                        }
                    }

                    sLabel += "4.";


                    foreach (CLanvatiaCustomFieldBioStarField objField in NakoCustomFieldBioStarFieldList)
                    {
                        // The column name is the mapping's Description with "CustomField" replaced
                        // by "sFieldValue", so "CustomField3" reads column "sFieldValue3".
                        string sFieldValue = objBiostarEmployees.GetCellValue(i, objField.BioStarField.Description.Replace("CustomField", "sFieldValue"));
                        // Ids 1 to 16 fill core employee properties, but only while that property
                        // is still empty; Date_BirthDate counts as empty while it equals the
                        // default checked below. A mapped id whose property is already filled
                        // falls through to the final else and is written as a custom field value
                        // instead.
                        if (objField.LanvatiaCustomFieldID == 1 && objNakoEmployee.IDNumber == "")
                        {
                            objNakoEmployee.IDNumber = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 2 && objNakoEmployee.Title == "")
                        {
                            objNakoEmployee.Title = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 3 && objNakoEmployee.Firstname == "")
                        {
                            objNakoEmployee.Firstname = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 4 && objNakoEmployee.Lastname == "")
                        {
                            objNakoEmployee.Lastname = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 5 && objNakoEmployee.KnownAsName == "")
                        {
                            objNakoEmployee.KnownAsName = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 6 && objNakoEmployee.JobGrade == "")
                        {
                            objNakoEmployee.JobGrade = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 7 && objNakoEmployee.JobTitle == "")
                        {
                            objNakoEmployee.JobTitle = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 8 && objNakoEmployee.TelNumber == "")
                        {
                            objNakoEmployee.TelNumber = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 9 && objNakoEmployee.CellNumber == "")
                        {
                            objNakoEmployee.CellNumber = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 10 && objNakoEmployee.FaxNumber == "")
                        {
                            objNakoEmployee.FaxNumber = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 11 && objNakoEmployee.Email == "")
                        {
                            objNakoEmployee.Email = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 12 && objNakoEmployee.Date_BirthDate.Date == new DateTime(1900, 1, 1).Date)
                        {
                            try
                            {
                                // An unparsable date shows a message and leaves the birth date as
                                // it was.
                                objNakoEmployee.Date_BirthDate = DateTime.Parse(sFieldValue);
                            }
                            catch
                            {
                                MessageBox.Show("error on birthdate");
                            }
                        }
                        else if (objField.LanvatiaCustomFieldID == 13 && objNakoEmployee.ClockSystemCode == "")
                        {
                            objNakoEmployee.ClockSystemCode = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 14 && objNakoEmployee.FirstnameAndSurname == "")
                        {
                            objNakoEmployee.FirstnameAndSurname = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 15 && objNakoEmployee.VIPCompanyID == "")
                        {
                            objNakoEmployee.VIPCompanyID = sFieldValue;
                        }
                        else if (objField.LanvatiaCustomFieldID == 16 && objNakoEmployee.VIPEmployeeID == "")
                        {
                            objNakoEmployee.VIPEmployeeID = sFieldValue;
                        }
                        else
                        {
                            // A custom value is written only when the stored one is empty, so this
                            // loop never overwrites a value already set.
                            CLanvatiaEmployeeCustomField objNakoEmployeeCustomField = new CLanvatiaEmployeeCustomField(objNakoEmployee.LanvatiaEmployeeID, objField.LanvatiaCustomFieldID);
                            if (objNakoEmployeeCustomField.Value == "")
                            {
                                objNakoEmployeeCustomField.Value = sFieldValue;
                                try
                                {
                                    objNakoEmployeeCustomField.Save();
                                }
                                catch
                                {
                                    MessageBox.Show("error on field " + objNakoEmployeeCustomField.LanvatiaCustomField.Name);
                                }
                            }
                        }
                    }
                    sLabel += "5.";

                    // Builds the full name from first and last names when no mapped field supplied
                    // one; "Ann" with an empty last name gives "Ann ".
                    if (objNakoEmployee.FirstnameAndSurname == "")
                    {
                        if (objNakoEmployee.Firstname != "" || objNakoEmployee.Lastname != "")
                        {
                            objNakoEmployee.FirstnameAndSurname = objNakoEmployee.Firstname + " " + objNakoEmployee.Lastname;
                        }
                    }
                    try
                    {
                        objNakoEmployee.Save();
                    }
                    catch (Exception ex4)
                    {
                        MessageBox.Show("5. Error on final save " + objNakoEmployee.FirstnameAndSurname + ". " + ex4.Message);
                    }

                    // The user is flagged even when the saves above failed, because those failures
                    // are only reported.
                    objAccess.ExecuteUpdate("Update TB_User set isSyncToNAKO = 1 where nUserIdn = " + objNakoEmployee.ClockSystemID);
                    // Progress is reported inside the try, so a user that throws before this point
                    // gets no report.
                    bwMain.ReportProgress(i + 1, SyncBiosterProgress.UsersProgress);
                    System.Threading.Thread.Sleep(10);



                    sLabel += "6.";


                }
                catch (Exception)
                {
                    // Errors not caught by the inner blocks end this user's processing and leave
                    // it unflagged; the loop goes on with the next user.
                    MessageBox.Show("Error on " + sLabel + " (" + objNakoEmployee.FirstnameAndSurname + ")");
                }
            }
            objBiostarEmployees = null;
            objAccess = null;

            objNakoDepartmentList.Clear(); objNakoDepartmentList = null;
            NakoCustomFieldBioStarFieldList.Clear(); NakoCustomFieldBioStarFieldList = null;
            GC.Collect();
            
        }


        private void LoadData(CAccess objAccess)
        {
            // The window runs from a fixed early start to one minute after now, and both ends are
            // formatted only to the minute in the query.
            DateTime rastart = new DateTime(2000, 1, 1, 0, 0, 0);

            DateTime rafinish = DateTime.Now.AddMinutes(1);


            // Only readers with IsDisabled false are loaded.
            CLanvatiaReaderList NakoReaderList = new CLanvatiaReaderList(false);
            NakoReaderList.AddFilter(CLanvatiaReader.Fields.IsDisabled, FieldComparer.Equal, false);
            NakoReaderList.Reload();

            string stadtadd = "";
            string staddtModify = "";

            // Missing settings are stored as "0" and "1" before use, so the int.Parse calls in
            // SyncBiostar find a value.
            if (string.IsNullOrEmpty(CSetting.GetValue("ClockInID")))
            {
                CSetting.SetValue("ClockInID", "0");
            }
            if (string.IsNullOrEmpty(CSetting.GetValue("ClockOutID")))
            {
                CSetting.SetValue("ClockOutID", "1");
            }
            string ClockInID = CSetting.GetValue("ClockInID");
            string ClockOutID = CSetting.GetValue("ClockOutID");

            // For each enabled reader, both halves of the query also accept nTNAEvent 255 from
            // that reader; TB_EVENT_LOG adds conditions on nIsUseTA and nEventIdn. With no enabled
            // readers, only ClockInID and ClockOutID events are selected.
            foreach (CLanvatiaReader objNakoReader in NakoReaderList)
            {
                stadtadd = stadtadd + " or (nTNAEvent = 255  and (nIsUseTA = 1 or (nIsUseTA = 0 and \r\n(nEventIdn = 55 or \r\nnEventIdn = 47 or\r\nnEventIdn = 43 or\r\nnEventIdn = 44 or\r\nnEventIdn = 45 or\r\nnEventIdn = 46 or\r\nnEventIdn = 47 or\r\nnEventIdn = 48 or\r\nnEventIdn = 49 or\r\nnEventIdn = 39 \r\n\r\n)\r\n)) and TB_EVENT_LOG.nReaderIdn = " + objNakoReader.ClockSystemID + ")";
                staddtModify = staddtModify + " or (nTNAEvent = 255 and TB_EVENT_LOG_MODIFY.nReaderIdn = " + objNakoReader.ClockSystemID + ")";
            }

            // Unions TB_EVENT_LOG rows with TB_EVENT_LOG_MODIFY rows that have nFlag = 1, both
            // limited to unsynced rows of non-excluded departments; a TB_EVENT_LOG row with an
            // unsynced modify row is left out. LoggedTime joins SQL Server styles 111 and 108 into
            // the yyyy/MM/dd HH:mm:ss text that LogDate parses and that sorts by time within each
            // user.
            string sSQL = "SELECT \r\nCAST(sUserID as Int) As UserID,\r\nTB_User.nUserIdn As nUserIdn,\r\nsUsername,\r\n'' as Department,\r\n'' as Shift,\r\n'' as ShiftDay,\r\nCONVERT(VARCHAR,\r\nDATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 111)\r\n+ ' ' +\r\nCONVERT(VARCHAR,\r\nDATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) , 108)\r\nas LoggedTime,\r\n'' as Computed_Time,\r\n'' as Duration,\r\n'' as CumulativeDuration,\r\n'' as Shift_TotalHours,\r\n'' as Overtime,\r\n'' as CumulativeOvertime,\r\nnTNAEvent,\r\nTB_EVENT_LOG.nReaderIdn,\r\nTB_READER.sName as ReaderName,\r\n'0' as Deleted,\r\nTB_EVENT_LOG.nEventLogIdn\r\nFROM TB_EVENT_LOG\r\ninner join TB_User on TB_EVENT_LOG.nUserId = TB_User.sUserId\r\nleft outer join TB_READER on TB_EVENT_LOG.nReaderIdn = TB_READER.nReaderIdn\r\nWHERE\r\n(  \r\n    not exists (select nDepartmentIdn from TB_USER_DEPT where ExcludeFromSync = 1 and tb_user_dept.nDepartmentIdn = TB_USER.nDepartmentIdn) and \r\n\t(nTNAEvent=" + ClockOutID + " or nTNAEvent=" + ClockInID + stadtadd + ") and\r\n\tDATEADD(second, TB_EVENT_LOG.nDateTime, convert(datetime, '1970/1/1')) between '" + rastart.Year + "/" + rastart.Month + "/" + rastart.Day + " " + rastart.Hour + ":" + rastart.Minute + "' and '" + rafinish.Year + "/" + rafinish.Month + "/" + rafinish.Day + " " + rafinish.Hour + ":" + rafinish.Minute + "'\r\n\tand not exists (select * from TB_EVENT_LOG_MODIFY where TB_EVENT_LOG.nEventLogIdn = TB_EVENT_LOG_MODIFY.nEventLogIdn and (isSyncToNAKO = 0 or isSyncToNAKO is null))\r\n    and (TB_EVENT_LOG.isSyncToNAKO = 0 or TB_EVENT_LOG.isSyncToNAKO is null)\r\n)\r\nUNION ALL\r\nSELECT \r\nCAST(sUserID as Int) As UserID,  \r\nTB_User.nUserIdn As nUserIdn,\r\nsUsername,\r\n'' as Department,\r\n'' as Shift,\r\n'' as ShiftDay,\r\nCONVERT(VARCHAR,\r\nDATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) , 111) \r\n+ ' ' + \r\nCONVERT(VARCHAR,\r\nDATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) , 108) \r\nas LoggedTime,\r\n'' as Computed_Time,\r\n'' as Duration,\r\n'' as CumulativeDuration,\r\n'' as Shift_TotalHours,\r\n'' as Overtime,\r\n'' as CumulativeOvertime,\r\nnTNAEvent, \r\nTB_EVENT_LOG_MODIFY.nReaderIdn,\r\nTB_READER.sName as ReaderName,\r\n'0' as Deleted,\r\nTB_EVENT_LOG_MODIFY.nEventLogIdn\r\nFROM TB_EVENT_LOG_MODIFY\r\ninner join TB_User on TB_EVENT_LOG_MODIFY.nUserId = TB_User.sUserId\r\nleft outer join TB_READER on TB_EVENT_LOG_MODIFY.nReaderIdn = TB_READER.nReaderIdn\r\nWHERE\r\n(\r\n    not exists (select nDepartmentIdn from TB_USER_DEPT where ExcludeFromSync = 1 and tb_user_dept.nDepartmentIdn = TB_USER.nDepartmentIdn) and \r\n\t(nTNAEvent=" + ClockOutID + " or nTNAEvent=" + ClockInID + staddtModify + ") and\r\n\tDATEADD(second, TB_EVENT_LOG_MODIFY.nDateTime, convert(datetime, '1970/1/1')) between '" + rastart.Year + "/" + rastart.Month + "/" + rastart.Day + " " + rastart.Hour + ":" + rastart.Minute + "' and '" + rafinish.Year + "/" + rafinish.Month + "/" + rafinish.Day + " " + rafinish.Hour + ":" + rafinish.Minute + "'\r\n    And nFlag = 1\r\n    and (TB_EVENT_LOG_MODIFY.isSyncToNAKO = 0 or TB_EVENT_LOG_MODIFY.isSyncToNAKO is null)\r\n)\r\nOrder By CAST(sUserID as Int), LoggedTime\r\n";
            objAccess.ExecuteSelect(sSQL);
        }



        /// <summary>
        /// Appends one id to a comma list: "" with 5 gives "5", then "5" with 9 gives "5, 9".
        /// </summary>
        private string AddRecordToSQL(int ID, string SQL)
        {
            if (SQL != "") { SQL += ", "; }
            SQL += ID;
            return SQL;
        }

        /// <summary>
        /// Sends the same id list to both source tables; an id found in only one of them updates
        /// rows there only.
        /// </summary>
        private void UpdateBiostarTables(string SQL)
        {
            ExecuteUpdateSyncSettings("tb_event_log", SQL);
            ExecuteUpdateSyncSettings("tb_event_log_modify", SQL);
        }

        /// <summary>
        /// The list goes into an IN clause, and the shown callers pass it only when it is
        /// non-empty; each call uses its own CAccess.
        /// </summary>
        private void ExecuteUpdateSyncSettings(string sTable, string SQLList)
        {
            CAccess objAccessUpdate = new CAccess();
            objAccessUpdate.ExecuteUpdate("update " + sTable + " set isSyncToNAKO =  1 where nEventLogIdn in (" + SQLList + ")");
        }



    }
}
