/*
 * Builds per-employee report rows and keeps per-column totals across them. The table creates each
 * LanvatiaEmployeeRecord with one LanvatiaEmployeeColumn per configured report column, prefilling
 * identity, department and date text, and subscribes to the row's DoubleValueAdded event. Callers
 * then push text (clock times, sites, descriptions) and numeric amounts (leave, shift time, lunch,
 * breaks, bonus, totals) into a row. Each row method picks its target cells by the standard, leave
 * or shift mappings of their report column. Every numeric add raises the event, so the table's
 * grand and daily sums grow together. ClearDailyTotals resets only the daily sums.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class;
using Class = IXLEVEX.Class;

namespace BelnoVel
{
    public class LanvatiaEmployeeTable
    {
        /// <summary>
        /// Supplies the ordered column list that each new row is built from.
        /// </summary>
        private CUserReportSetup m_objUserReportSetup;
        public CLanvatiaEmployee LanvatiaEmployee { get; set; }

        /// <summary>
        /// Keyed by the report column object and fed only through
        /// objLanvatiaEmployeeRecord_DoubleValueAdded. ClearDailyTotals empties it, while
        /// GrandTotals keeps accumulating for the table's lifetime.
        /// </summary>
        private Dictionary<CUserReportColumn, Double> DailyTotals = new Dictionary<CUserReportColumn,Double>();
        private Dictionary<CUserReportColumn, Double> GrandTotals = new Dictionary<CUserReportColumn,Double>();

        /// <summary>
        /// Rows in creation order, including any the caller flags as daily or grand total rows.
        /// </summary>
        public List<LanvatiaEmployeeRecord> LanvatiaEmployeeRecords = new List<LanvatiaEmployeeRecord>();

        public LanvatiaEmployeeTable(CUserReportSetup objUserReportSetup, CLanvatiaEmployee objLanvatiaEmployee)
        {
            m_objUserReportSetup = objUserReportSetup;
            LanvatiaEmployee = objLanvatiaEmployee;
        }

        /// <summary>
        /// Replaces the dictionary instead of zeroing its entries, so every column reads 0 again on
        /// its next lookup.
        /// </summary>
        public void ClearDailyTotals()
        {
            DailyTotals = new Dictionary<CUserReportColumn, Double>();
        }

        /// <summary>
        /// Never throws for an unseen column: it inserts a 0 entry first, so reading a total also
        /// creates its key.
        /// </summary>
        public Double GrandTotalByColumn(CUserReportColumn objUserReportColumn)
        {
            if (!GrandTotals.ContainsKey(objUserReportColumn))
            {
                GrandTotals.Add(objUserReportColumn, 0);
            }
            return GrandTotals[objUserReportColumn];
        }

        /// <summary>
        /// Same lazy 0 entry as GrandTotalByColumn, but it reads the sums that ClearDailyTotals
        /// resets.
        /// </summary>
        public Double DailyTotalByColumn(CUserReportColumn objUserReportColumn)
        {
            if (!DailyTotals.ContainsKey(objUserReportColumn))
            {
                DailyTotals.Add(objUserReportColumn, 0);
            }
            return DailyTotals[objUserReportColumn];
        }

        public LanvatiaEmployeeRecord AddLanvatiaEmployeeRecord()
        {
            return AddLanvatiaEmployeeRecord(null);
        }

        /// <summary>
        /// Cells follow the order of m_objUserReportSetup.UserReportColumns, so cell i of every row
        /// belongs to report column i. A null dtCurrent makes the Department, Date and Day cells
        /// show "-".
        /// </summary>
        public LanvatiaEmployeeRecord AddLanvatiaEmployeeRecord(DateTime? dtCurrent)
        {
            LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = new LanvatiaEmployeeRecord(this.LanvatiaEmployee);
            foreach (CUserReportColumn objUserReportColumn in m_objUserReportSetup.UserReportColumns)
            {
                objLanvatiaEmployeeRecord.AddColumn(objUserReportColumn, dtCurrent);
            }
            LanvatiaEmployeeRecords.Add(objLanvatiaEmployeeRecord);
            // AddColumn only writes text, so subscribing after the loop loses no numeric values.
            // Every later numeric add on this row reaches the table's totals through this handler.
            objLanvatiaEmployeeRecord.DoubleValueAdded += new Action<LanvatiaEmployeeColumn, Double>(objLanvatiaEmployeeRecord_DoubleValueAdded);
            return objLanvatiaEmployeeRecord;
        }

        /// <summary>
        /// Adds the same amount to both sums for the cell's report column. For example, two rows
        /// adding 30 and 45 to one column leave 75 in each sum, until ClearDailyTotals drops the
        /// daily one.
        /// </summary>
        void objLanvatiaEmployeeRecord_DoubleValueAdded(LanvatiaEmployeeColumn objLanvatiaEmployeeColumn, Double dValue)
        {
            if (!GrandTotals.ContainsKey(objLanvatiaEmployeeColumn.UserReportColumn))
                GrandTotals.Add(objLanvatiaEmployeeColumn.UserReportColumn, 0);
            GrandTotals[objLanvatiaEmployeeColumn.UserReportColumn] += dValue;

            if (!DailyTotals.ContainsKey(objLanvatiaEmployeeColumn.UserReportColumn))
                DailyTotals.Add(objLanvatiaEmployeeColumn.UserReportColumn, 0);
            DailyTotals[objLanvatiaEmployeeColumn.UserReportColumn] += dValue;
        }
    }

    /// <summary>
    /// One report row for an employee, made of ordered cells plus row-level totals. Text goes into
    /// cells through AddStringValue. Numbers go through AddDoubleValue, which updates the cell and
    /// also notifies the owning table.
    /// </summary>
    public class LanvatiaEmployeeRecord
    {
        public List<LanvatiaEmployeeColumn> ColumnRecords { get; set; }
        public CLanvatiaEmployee LanvatiaEmployee { get; set; }
        /// <summary>
        /// Carries the cell and the amount just added, not the cell's new running value.
        /// </summary>
        public event Action<LanvatiaEmployeeColumn, Double> DoubleValueAdded;

        public bool IsDailyTotal { get; set; }
        public bool IsGrandTotal { get; set; }

        /// <summary>
        /// Per-leave-type sums for this row, filled only by AddLeaveByType.
        /// </summary>
        public Dictionary<CLeaveType, Double> TotalLeaveByType = new Dictionary<CLeaveType,double>();

        public LanvatiaEmployeeRecord(CLanvatiaEmployee objLanvatiaEmployee)
        {
            this.ColumnRecords = new List<LanvatiaEmployeeColumn>();
            this.LanvatiaEmployee = objLanvatiaEmployee;
        }

        /// <summary>
        /// A cell is targeted when any standard column mapped to its report column has the
        /// Description ID. A report column mapped to several standard types can get several texts,
        /// joined by AddStringValue. The other Set methods below use the same matching with a
        /// different type ID.
        /// </summary>
        public void SetDescription(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.Description) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetEmplooyeeName(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.EmployeeName) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        /// <summary>
        /// Fills up to six cells from one log entry. ClockIn and ClockOut use the instance's
        /// StartTime and EndTime, and the Original columns use the LoggedTime of the start and end
        /// log entries. The site cells use the reader names, so both log entries must be present.
        /// </summary>
        public void SetInOutEntry(CLogEntryInstance objLogEntryInstance)
        {
            this.SetClockInDescription(Time.GetTimeDisplay_HourMinute(objLogEntryInstance.StartTime));
            this.SetSiteInDescriptions(objLogEntryInstance.StartLogEntry.ReaderName);
            this.SetClockOutDescription(Time.GetTimeDisplay_HourMinute(objLogEntryInstance.EndTime));
            this.SetSiteOutDescriptions(objLogEntryInstance.EndLogEntry.ReaderName);
            this.SetOriginalClockInDescription(Time.GetTimeDisplay_HourMinute(objLogEntryInstance.StartLogEntry.LoggedTime));
            this.SetOriginalClockOutDescription(Time.GetTimeDisplay_HourMinute(objLogEntryInstance.EndLogEntry.LoggedTime));
        }

        public void SetClockInDescription(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.ClockIn) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetOriginalClockInDescription(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.OriginalClockIn) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetSiteInDescriptions(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.SiteIn) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetClockOutDescription(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.ClockOut) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetOriginalClockOutDescription(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.OriginalClockOut) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void SetSiteOutDescriptions(String sText)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.SiteOut) != null))
            {
                AddStringValue(objLanvatiaEmployeeColumn, sText);
            }
        }

        public void AddColumn(CUserReportColumn objUserReportColumn)
        {
            AddColumn(objUserReportColumn, null);
        }

        /// <summary>
        /// Prefills the new cell by matching each mapped standard column's Name text, unlike the
        /// Set methods, which match by ID. Names other than the five handled here add nothing; the
        /// cell waits for later Set or Add calls.
        /// </summary>
        public void AddColumn(CUserReportColumn objUserReportColumn, DateTime? dtCurrent)
        {
            LanvatiaEmployeeColumn objLanvatiaEmployeeColumn = new LanvatiaEmployeeColumn(objUserReportColumn);
            ColumnRecords.Add(objLanvatiaEmployeeColumn);

            foreach (CUserReportStandardColumn objUserReportStandardColumn in objUserReportColumn.UserReportStandardColumns)
            {
                switch (objUserReportStandardColumn.StandardReportColumn.Name)
                {
                    case "User ID":
                        AddStringValue(objLanvatiaEmployeeColumn, LanvatiaEmployee.ActiveCode);
                        break;
                    case "Name":
                        AddStringValue(objLanvatiaEmployeeColumn, LanvatiaEmployee.FirstnameAndSurname);
                        break;
                    case "Department":
                        // Without a date, "-" is added. AddStringValue ignores "-" once the cell
                        // already has text, so the dash only shows in an otherwise empty cell.
                        if (dtCurrent != null)
                            AddStringValue(objLanvatiaEmployeeColumn, LanvatiaEmployee.DepartmentNameAtDate(dtCurrent.Value));
                        else
                            AddStringValue(objLanvatiaEmployeeColumn, "-");
                        break;
                    case "Date":
                        if (dtCurrent != null)
                            AddStringValue(objLanvatiaEmployeeColumn, Class.Global.g_GlobalData.CorrectDateTime(dtCurrent.Value));
                        else
                            AddStringValue(objLanvatiaEmployeeColumn, "-");
                        break;
                    case "Day":
                        if (dtCurrent != null)
                            AddStringValue(objLanvatiaEmployeeColumn, dtCurrent.Value.DayOfWeek.ToString().Substring(0, 3));
                        else
                            AddStringValue(objLanvatiaEmployeeColumn, "-");
                        break;
                }
            }
        }

        /// <summary>
        /// Appends text after the column's divider, turning a lone "," divider into ", ". For
        /// example, "08:00" plus "12:30" gives "08:00, 12:30". A "-" is dropped when text already
        /// exists, but real text that arrives after an earlier "-" is still appended after it.
        /// </summary>
        private void AddStringValue(LanvatiaEmployeeColumn objLanvatiaEmployeeColumn, String sText)
        {
            if (sText == "-" && objLanvatiaEmployeeColumn.sDisplayValue != "")
                return;

            String sDivider = objLanvatiaEmployeeColumn.UserReportColumn.TextDivider;
            if (sDivider == ",")
                sDivider += " ";

            if (objLanvatiaEmployeeColumn.sDisplayValue == "")
                objLanvatiaEmployeeColumn.sDisplayValue += sText;
            else
                objLanvatiaEmployeeColumn.sDisplayValue = objLanvatiaEmployeeColumn.sDisplayValue + sDivider + sText;
        }

        /// <summary>
        /// Raises DoubleValueAdded with no null check, so a row made outside
        /// AddLanvatiaEmployeeRecord throws here on its first numeric add.
        /// </summary>
        private void AddDoubleValue(LanvatiaEmployeeColumn objLanvatiaEmployeeColumn, Double dValue)
        {
            objLanvatiaEmployeeColumn.dCalculatedValue += dValue;
            DoubleValueAdded(objLanvatiaEmployeeColumn, dValue);
        }


        #region Totals
        /// <summary>
        /// Row-level sums kept beside the cell values. They grow even when no cell is mapped to the
        /// matching type.
        /// </summary>
        public double TotalLeave { get; set; }
        public double TotalTime { get; set; }
        public double TotalLunch { get; set; }
        public double TotalBreak { get; set; }
        public double TotalBonus { get; set; }

        /// <summary>
        /// Leave is recorded in three places: the per-type dictionary, TotalLeave, and every cell
        /// mapped to AllLeaveTypes or to this specific leave type.
        /// </summary>
        public void AddLeaveByType(CLeaveType objLeaveType, Double dTotal)
        {
            if (!TotalLeaveByType.ContainsKey(objLeaveType))
                TotalLeaveByType.Add(objLeaveType, 0);
            TotalLeaveByType[objLeaveType] += dTotal;

            TotalLeave += dTotal;

            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.AllLeaveTypes) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }

            // Second pass matches on the leave type ID in the report column's leave mappings.
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportLeaveColumns.FirstOrDefault(y => y.LeaveTypeID == objLeaveType.LeaveTypeID) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        /// <summary>
        /// Normal time and overtime share AddTime and differ only in the IsNormalRate flag they
        /// match.
        /// </summary>
        public void AddNormalTime(CShift objShift, Double dTotal)
        {
            AddTime(objShift, dTotal, true);
        }

        public void AddBonusTime(Double dTotal)
        {
            TotalBonus += dTotal;
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.Bonus) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        public void AddOvertimeTime(CShift objShift, Double dTotal)
        {
            AddTime(objShift, dTotal, false);
        }

        /// <summary>
        /// Targets cells whose shift mappings name this shift with the matching rate flag. Unlike
        /// the other Add methods, it updates no row-level total property.
        /// </summary>
        public void AddTime(CShift objShift, Double dTotal, bool isNormalTime)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportShiftColumns.FirstOrDefault(y => y.ShiftID == objShift.ShiftID && y.IsNormalRate == isNormalTime) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        /// <summary>
        /// Feeds HoursTotal cells. The amount is not derived from the shift amounts, so the caller
        /// supplies it separately.
        /// </summary>
        public void AddTotalTime(Double dTotal)
        {
            TotalTime += dTotal;

            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.HoursTotal) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        public void AddLunchTime(Double dTotal)
        {
            TotalLunch += dTotal;
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.Lunch) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        public void AddBreakTime(Double dTotal)
        {
            TotalBreak += dTotal;
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportStandardColumns.FirstOrDefault(y => y.StandardReportColumnID == (Int32)CUserReportStandardColumn.StandardReportColumnType.Breaks) != null))
            {
                AddDoubleValue(objLanvatiaEmployeeColumn, dTotal);
            }
        }

        /// <summary>
        /// Overwrites instead of adding and matches by UserReportColumnID instead of by object. It
        /// raises no event, so the table's grand and daily totals stay unchanged; this suits
        /// writing precomputed totals into total rows.
        /// </summary>
        public void SetTotalByColumn(CUserReportColumn objUserReportColumn, Double dTotal)
        {
            foreach (LanvatiaEmployeeColumn objLanvatiaEmployeeColumn in ColumnRecords.Where(x => x.UserReportColumn.UserReportColumnID == objUserReportColumn.UserReportColumnID))
            {
                objLanvatiaEmployeeColumn.dCalculatedValue = dTotal;
            }
        }

        #endregion
    }
}
