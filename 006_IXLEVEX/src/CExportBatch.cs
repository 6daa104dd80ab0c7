/*
 * Holds one row of tblExportBatch as an entity: setting properties that set FnValuesUpdated on
 * every change, a linked CExportBatchType kept in step through its database events, and cached
 * child lists of columns, departments, last-shift rules and runs, each read by ExportBatchID when
 * first used. The overrides at the end serve the base entity. InitializeValues resets the fields,
 * LoadFromDataTable fills them from a row, and the QueryFor methods build SQL text from them.
 * GetExportBatchRun looks for the run that overlaps a day and, for batches with automatic periods,
 * works out the period and passes it to CreateNewExportBatchRun. That method saves the run, copies
 * the batch's last-shift rules onto it and logs its first status. FormatShiftNumber turns an hour
 * total into export text according to a column data type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace IXLEVEX
{
	/// <summary>
	/// A payroll export batch (tblExportBatch): the layout and rules of one export file for one
	/// company, with its columns, linked departments, last-shift rules and the runs made from it.
	/// </summary>
	public class CExportBatch : CEntityBase
	{
		/// <summary>
		/// Cached type object; while it is held, this batch listens to its load, save and delete
		/// events so m_intExportBatchTypeID follows it.
		/// </summary>
		private CExportBatchType m_objExportBatchType;
		/// <summary>
		/// The four child lists below are built on first read from ExportBatchID and kept until
		/// ClearObjects runs or a setter replaces them.
		/// </summary>
		private CExportBatchColumnList m_objExportBatchColumns;
		private CExportBatchLanvatiaDepartmentList m_objExportBatchLanvatiaDepartments;
		private CExportBatchLastShiftList m_objExportBatchLastShifts;
		private CExportBatchRunList m_objExportBatchRuns;
		private int m_intExportBatchID;
		private string m_strBatchNo;
		private string m_strCompanyNo;
		private string m_strDepartmentID;
		/// <summary>
		/// A value of 0 is treated as 1 by FormatShiftNumber, so totals of Units columns are left
		/// unscaled.
		/// </summary>
		private decimal m_dMultiplyNumbersBy;
		private bool m_blnIsDelimeted;
		private string m_strDelimeterValue;
		private bool m_blnLastShiftRuleActive;
		/// <summary>
		/// Copied onto each new run by CreateNewExportBatchRun, together with LastShiftRuleActive;
		/// later changes here do not reach runs that already exist.
		/// </summary>
		private double m_dblLastShiftRuleTotalMinutes;
		private bool m_blnUseAutomaticBatchRunPeriods;
		/// <summary>
		/// GetExportBatchRun checks the three period flags in order (month, then week, then
		/// custom), so when more than one is set, month to month wins.
		/// </summary>
		private bool m_blnAutomaticPeriodMonthToMonth;
		private bool m_blnAutomaticPeriodWeekToWeek;
		private bool m_blnAutomaticPeriodCustomPeriod;
		private DateTime m_dtDateWeekToWeekStart;
		private DateTime m_dtDateCustomPeriodStart;
		/// <summary>
		/// Cast to int before use, so a value of 14.9 gives 14-day periods, and any value below 1
		/// turns off custom periods.
		/// </summary>
		private double m_dblCustomPeriodDurationInDays;
		/// <summary>
		/// When both this and the custom-value flag are set and a department is supplied,
		/// department hours take precedence in CreateNewExportBatchRun.
		/// </summary>
		private bool m_blnCalculateBatchRunHoursByDepartment;
		private bool m_blnCalculateBatchRunHoursByCustomValue;
		private double m_dblCustomBatchRunRequiredHours;
		private string m_strBatchName;
		private int m_intExportBatchTypeID;
		private int m_intMinCompanyNoLength;
		private bool m_blnGroupByDepartment;
		private bool m_blnOrderByEmployeeCode;
		private bool m_blnOrderByFirstnameLastname;
		private bool m_blnShowTotalRow;
		private bool m_blnIsDisabled;

		/// <summary>
		/// One member per stored column, in the same order as the column list of QueryForInsert,
		/// with None = 0 first.
		/// </summary>
		public enum Fields
		{
			None = 0, ExportBatchID, BatchNo, CompanyNo, DepartmentID, MultiplyNumbersBy, IsDelimeted, DelimeterValue, LastShiftRuleActive, LastShiftRuleTotalMinutes, UseAutomaticBatchRunPeriods, AutomaticPeriodMonthToMonth, AutomaticPeriodWeekToWeek, AutomaticPeriodCustomPeriod, DateWeekToWeekStart, DateCustomPeriodStart, CustomPeriodDurationInDays, CalculateBatchRunHoursByDepartment, CalculateBatchRunHoursByCustomValue, CustomBatchRunRequiredHours, BatchName, ExportBatchTypeID, MinCompanyNoLength, GroupByDepartment, OrderByEmployeeCode, OrderByFirstnameLastname, ShowTotalRow, IsDisabled
		}

		public CExportBatchType ExportBatchType
		{
			get
			{
				// Rebuilt whenever ExportBatchTypeID was changed directly; an ID of zero or less
				// gives an empty type.
				if ((this.m_objExportBatchType == null) || (this.m_objExportBatchType.ExportBatchTypeID != ExportBatchTypeID))
				{
					// Handlers are taken off the old object before it is replaced, so a discarded
					// type can no longer change this batch's ID.
					if (this.m_objExportBatchType != null)
					{
						this.m_objExportBatchType.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
						this.m_objExportBatchType.DatabaseSaved -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
						this.m_objExportBatchType.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchType_DatabaseDeleted);
					}
					// The new object loads itself by ID; the handlers are attached only after it
					// is built.
					if (ExportBatchTypeID > 0)
						this.m_objExportBatchType = new CExportBatchType(ExportBatchTypeID);
					else
						this.m_objExportBatchType = new CExportBatchType();
					this.m_objExportBatchType.DatabaseLoaded += new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseSaved += new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseDeleted += new EntityEventHandler(m_objExportBatchType_DatabaseDeleted);
				}
				return this.m_objExportBatchType;
			}
			set
			{
				// Unhooks the previous object first, for the same reason as in the getter.
				if (this.m_objExportBatchType != null)
				{
					this.m_objExportBatchType.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseSaved -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchType_DatabaseDeleted);
				}
				// A null value clears the link: the ID becomes 0, and the next getter read builds
				// an empty type.
				if (value == null)
					this.m_intExportBatchTypeID = 0;
				else
					this.m_intExportBatchTypeID = value.ExportBatchTypeID;
				FnValuesUpdated = true;

				this.m_objExportBatchType = value;
				if (value != null)
				{
					this.m_objExportBatchType.DatabaseLoaded += new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseSaved += new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
					this.m_objExportBatchType.DatabaseDeleted += new EntityEventHandler(m_objExportBatchType_DatabaseDeleted);
				}
			}
		}

		public CExportBatchColumnList ExportBatchColumns
		{
			get
			{
				if (m_objExportBatchColumns == null)
				{
					// Filters on the current ExportBatchID; the result stays cached, so a list
					// read before the ID changes keeps its earlier rows until ClearObjects runs.
					m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, ExportBatchID);
				}
				return m_objExportBatchColumns;
			}
			set
			{
				m_objExportBatchColumns = value;
			}
		}

		public CExportBatchLanvatiaDepartmentList ExportBatchLanvatiaDepartments
		{
			get
			{
				if (m_objExportBatchLanvatiaDepartments == null)
				{
					m_objExportBatchLanvatiaDepartments = new CExportBatchLanvatiaDepartmentList(CExportBatchLanvatiaDepartmentList.FilterBy.ExportBatch, ExportBatchID);
				}
				return m_objExportBatchLanvatiaDepartments;
			}
			set
			{
				m_objExportBatchLanvatiaDepartments = value;
			}
		}

		public CExportBatchLastShiftList ExportBatchLastShifts
		{
			get
			{
				if (m_objExportBatchLastShifts == null)
				{
					m_objExportBatchLastShifts = new CExportBatchLastShiftList(CExportBatchLastShiftList.FilterBy.ExportBatch, ExportBatchID);
				}
				return m_objExportBatchLastShifts;
			}
			set
			{
				m_objExportBatchLastShifts = value;
			}
		}

		public CExportBatchRunList ExportBatchRuns
		{
			get
			{
				if (m_objExportBatchRuns == null)
				{
					m_objExportBatchRuns = new CExportBatchRunList(CExportBatchRunList.FilterBy.ExportBatch, ExportBatchID);
				}
				return m_objExportBatchRuns;
			}
			set
			{
				m_objExportBatchRuns = value;
			}
		}

		/// <summary>
		/// Unhooks the cached type and drops the cached child lists, so they are read again.
		/// </summary>
		public override void ClearObjects()
		{
			// The handlers must come off before the reference is dropped, or the old type would
			// still write into this batch.
			if (this.m_objExportBatchType != null)
			{
				this.m_objExportBatchType.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
				this.m_objExportBatchType.DatabaseSaved -= new EntityEventHandler(m_objExportBatchType_DatabaseCommit);
				this.m_objExportBatchType.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchType_DatabaseDeleted);
				this.m_objExportBatchType = null;
			}
			// Setting the lists to null forces the next property read to query them again.
			m_objExportBatchColumns = null;
			m_objExportBatchLanvatiaDepartments = null;
			m_objExportBatchLastShifts = null;
			m_objExportBatchRuns = null;
			base.ClearObjects();
		}

		/// <summary>
		/// Saves the linked type only when it has been built or assigned; the child lists are not
		/// saved here.
		/// </summary>
		public override void SaveForeign()
		{
			if (this.m_objExportBatchType != null)
				this.m_objExportBatchType.Save();
		}

		/// <summary>
		/// Runs after the type loads or saves, and copies its ExportBatchTypeID, which may be new
		/// after the type's first insert.
		/// </summary>
		private void m_objExportBatchType_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchTypeID = this.m_objExportBatchType.ExportBatchTypeID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Once the type is deleted, the link is reset to 0, and the next ExportBatchType read
		/// builds an empty type.
		/// </summary>
		private void m_objExportBatchType_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchTypeID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Read-only; it is set by the ID constructor, by LoadFromDataTable, or by CanInsert when
		/// the batch is first inserted.
		/// </summary>
		public int ExportBatchID
		{
			get
			{
				return this.m_intExportBatchID;
			}
		}
		/// <summary>
		/// Each string property stores the setter value as given and returns it through
		/// ENCD.Decode; the insert and update queries write it through ENCD.Encode.
		/// </summary>
		public string BatchNo
		{
			get
			{
				return ENCD.Decode(this.m_strBatchNo);
			}
			set
			{
				this.m_strBatchNo = value;
				FnValuesUpdated = true;
			}
		}
		public string CompanyNo
		{
			get
			{
				return ENCD.Decode(this.m_strCompanyNo);
			}
			set
			{
				this.m_strCompanyNo = value;
				FnValuesUpdated = true;
			}
		}
		public string DepartmentID
		{
			get
			{
				return ENCD.Decode(this.m_strDepartmentID);
			}
			set
			{
				this.m_strDepartmentID = value;
				FnValuesUpdated = true;
			}
		}
		public decimal MultiplyNumbersBy
		{
			get
			{
				return this.m_dMultiplyNumbersBy;
			}
			set
			{
				this.m_dMultiplyNumbersBy = value;
				FnValuesUpdated = true;
			}
		}
		public bool IsDelimeted
		{
			get
			{
				return this.m_blnIsDelimeted;
			}
			set
			{
				this.m_blnIsDelimeted = value;
				FnValuesUpdated = true;
			}
		}
		public string DelimeterValue
		{
			get
			{
				return ENCD.Decode(this.m_strDelimeterValue);
			}
			set
			{
				this.m_strDelimeterValue = value;
				FnValuesUpdated = true;
			}
		}
		public bool LastShiftRuleActive
		{
			get
			{
				return this.m_blnLastShiftRuleActive;
			}
			set
			{
				this.m_blnLastShiftRuleActive = value;
				FnValuesUpdated = true;
			}
		}
		public double LastShiftRuleTotalMinutes
		{
			get
			{
				return this.m_dblLastShiftRuleTotalMinutes;
			}
			set
			{
				this.m_dblLastShiftRuleTotalMinutes = value;
				FnValuesUpdated = true;
			}
		}
		public bool UseAutomaticBatchRunPeriods
		{
			get
			{
				return this.m_blnUseAutomaticBatchRunPeriods;
			}
			set
			{
				this.m_blnUseAutomaticBatchRunPeriods = value;
				FnValuesUpdated = true;
			}
		}
		public bool AutomaticPeriodMonthToMonth
		{
			get
			{
				return this.m_blnAutomaticPeriodMonthToMonth;
			}
			set
			{
				this.m_blnAutomaticPeriodMonthToMonth = value;
				FnValuesUpdated = true;
			}
		}
		public bool AutomaticPeriodWeekToWeek
		{
			get
			{
				return this.m_blnAutomaticPeriodWeekToWeek;
			}
			set
			{
				this.m_blnAutomaticPeriodWeekToWeek = value;
				FnValuesUpdated = true;
			}
		}
		public bool AutomaticPeriodCustomPeriod
		{
			get
			{
				return this.m_blnAutomaticPeriodCustomPeriod;
			}
			set
			{
				this.m_blnAutomaticPeriodCustomPeriod = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Both reading and writing pass through m_objAccess.GetValidDateTime. Only the date part
		/// is used when week periods are counted from here.
		/// </summary>
		public DateTime DateWeekToWeekStart
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateWeekToWeekStart);
			}
			set
			{
				this.m_dtDateWeekToWeekStart = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Only the date part is used when custom periods are counted from here.
		/// </summary>
		public DateTime DateCustomPeriodStart
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateCustomPeriodStart);
			}
			set
			{
				this.m_dtDateCustomPeriodStart = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public double CustomPeriodDurationInDays
		{
			get
			{
				return this.m_dblCustomPeriodDurationInDays;
			}
			set
			{
				this.m_dblCustomPeriodDurationInDays = value;
				FnValuesUpdated = true;
			}
		}
		public bool CalculateBatchRunHoursByDepartment
		{
			get
			{
				return this.m_blnCalculateBatchRunHoursByDepartment;
			}
			set
			{
				this.m_blnCalculateBatchRunHoursByDepartment = value;
				FnValuesUpdated = true;
			}
		}
		public bool CalculateBatchRunHoursByCustomValue
		{
			get
			{
				return this.m_blnCalculateBatchRunHoursByCustomValue;
			}
			set
			{
				this.m_blnCalculateBatchRunHoursByCustomValue = value;
				FnValuesUpdated = true;
			}
		}
		public double CustomBatchRunRequiredHours
		{
			get
			{
				return this.m_dblCustomBatchRunRequiredHours;
			}
			set
			{
				this.m_dblCustomBatchRunRequiredHours = value;
				FnValuesUpdated = true;
			}
		}
		public string BatchName
		{
			get
			{
				return ENCD.Decode(this.m_strBatchName);
			}
			set
			{
				this.m_strBatchName = value;
				FnValuesUpdated = true;
			}
		}
		public int ExportBatchTypeID
		{
			get
			{
				return this.m_intExportBatchTypeID;
			}
			set
			{
				this.m_intExportBatchTypeID = value;
				FnValuesUpdated = true;
			}
		}
		public int MinCompanyNoLength
		{
			get
			{
				return this.m_intMinCompanyNoLength;
			}
			set
			{
				this.m_intMinCompanyNoLength = value;
				FnValuesUpdated = true;
			}
		}
		public bool GroupByDepartment
		{
			get
			{
				return this.m_blnGroupByDepartment;
			}
			set
			{
				this.m_blnGroupByDepartment = value;
				FnValuesUpdated = true;
			}
		}
		public bool OrderByEmployeeCode
		{
			get
			{
				return this.m_blnOrderByEmployeeCode;
			}
			set
			{
				this.m_blnOrderByEmployeeCode = value;
				FnValuesUpdated = true;
			}
		}
		public bool OrderByFirstnameLastname
		{
			get
			{
				return this.m_blnOrderByFirstnameLastname;
			}
			set
			{
				this.m_blnOrderByFirstnameLastname = value;
				FnValuesUpdated = true;
			}
		}
		public bool ShowTotalRow
		{
			get
			{
				return this.m_blnShowTotalRow;
			}
			set
			{
				this.m_blnShowTotalRow = value;
				FnValuesUpdated = true;
			}
		}
		public bool IsDisabled
		{
			get
			{
				return this.m_blnIsDisabled;
			}
			set
			{
				this.m_blnIsDisabled = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// The batch as shown in lists: its name, with the batch number in brackets when it has
		/// one.
		/// </summary>
		public string MyDisplayName
		{
			get
			{
				// For example, BatchName "Weekly" with BatchNo "W1" gives "Weekly (W1)", and with
				// an empty BatchNo just "Weekly".
				if (string.IsNullOrEmpty(this.BatchNo))
					return this.BatchName;
				return this.BatchName + " (" + this.BatchNo + ")";
			}
		}

		public override string ToString()
		{
			return this.MyDisplayName;
		}

		/// <summary>
		/// Reads the batch again from the database after a save, child lists included.
		/// </summary>
		public void Refresh()
		{
			this.Reload();
		}

		/// <summary>
		/// Creates and saves a run of this batch from dtFrom to dtTo, in progress (status 5), with
		/// the batch's last-shift rule copied onto it. With blnAutomaticPeriod the required hours
		/// come from the batch's own settings (department rules of objLanvatiaDepartment, or the
		/// batch's custom hours) instead of dblRequiredHours.
		/// </summary>
		public CExportBatchRun CreateNewExportBatchRun(DateTime dtFrom, DateTime dtTo, CLanvatiaDepartment objLanvatiaDepartment, bool blnAutomaticPeriod, bool blnUseDepartmentRules, bool blnUseCustomRequiredHours, bool blnUseClockPayrollCombinationHours, double dblRequiredHours, double dblPayRollRequiredHours)
		{
			// Required hours are replaced only for automatic periods. Department rules win when a
			// department is given; if the department flag is set but no department is given, the
			// custom hours are used when that flag is set; otherwise the passed dblRequiredHours
			// stays.
			if (blnAutomaticPeriod)
			{
				if (blnUseDepartmentRules && objLanvatiaDepartment != null)
					dblRequiredHours = Class.Global.g_GlobalData.HoursRequired(objLanvatiaDepartment, dtFrom, dtTo);
				else if (blnUseCustomRequiredHours)
					dblRequiredHours = this.CustomBatchRunRequiredHours;
			}

			CExportBatchRun objExportBatchRun = new CExportBatchRun();
			objExportBatchRun.ExportBatchID = this.ExportBatchID;
			objExportBatchRun.DateFrom = dtFrom;
			objExportBatchRun.DateTo = dtTo;
			objExportBatchRun.UseDepartmentRules = blnUseDepartmentRules;
			objExportBatchRun.UseCustomRequiredHours = blnUseCustomRequiredHours;
			objExportBatchRun.UseClockPayrollCombinationHours = blnUseClockPayrollCombinationHours;
			objExportBatchRun.RequiredHours = dblRequiredHours;
			objExportBatchRun.PayRollRequiredHours = dblPayRollRequiredHours;
			objExportBatchRun.LastShiftRuleActive = this.LastShiftRuleActive;
			objExportBatchRun.LastShiftRuleTotalMinutes = this.LastShiftRuleTotalMinutes;
			objExportBatchRun.IsApproved = false;
			objExportBatchRun.IsLocked = false;
			// Status 5 is written both on the run and on its first status log row below.
			objExportBatchRun.BatchRunStatusID = 5;
			// The run is saved before its last-shift rows and status row are created, because each
			// of them takes the run's ExportBatchRunID.
			objExportBatchRun.Save();

			// Each last-shift rule of the batch becomes a row of the run, so the run keeps its own
			// copy of the hour ranges and target columns.
			foreach (CExportBatchLastShift objLastShift in this.ExportBatchLastShifts)
			{
				CExportBatchRunLastShift objRunLastShift = new CExportBatchRunLastShift();
				objRunLastShift.ExportBatchRunID = objExportBatchRun.ExportBatchRunID;
				objRunLastShift.FromHour = objLastShift.FromHour;
				objRunLastShift.FromMinute = objLastShift.FromMinute;
				objRunLastShift.ToHour = objLastShift.ToHour;
				objRunLastShift.ToMinute = objLastShift.ToMinute;
				objRunLastShift.ExportBatchColumnID = objLastShift.ExportBatchColumnID;
				objRunLastShift.Save();
			}

			// The run's status log starts with its creation.
			CExportBatchRunStatus objStatus = new CExportBatchRunStatus();
			objStatus.ExportBatchRunID = objExportBatchRun.ExportBatchRunID;
			objStatus.BatchRunStatusID = 5;
			objStatus.Date_Logged = DateTime.Now;
			// LoggedByLanvatiaUserID is set only when a user is logged in; otherwise the status
			// keeps its default.
			if (Class.CustomEntities.g_Login.CurrentUser != null)
				objStatus.LoggedByLanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
			objStatus.Save();

			// Drops the cached run list so the next ExportBatchRuns read includes the new run.
			this.m_objExportBatchRuns = null;
			return objExportBatchRun;
		}

		/// <summary>
		/// The run of this batch that covers dtDay. When there is none and the batch uses automatic
		/// periods, the run for the period that holds the day is created (month to month, week to
		/// week from DateWeekToWeekStart, or CustomPeriodDurationInDays from
		/// DateCustomPeriodStart); otherwise null.
		/// </summary>
		public CExportBatchRun GetExportBatchRun(DateTime dtDay, CLanvatiaDepartment objLanvatiaDepartment)
		{
			// The day spans from midnight to 3 ms before the next midnight, so a run that starts
			// or ends anywhere within that day matches.
			DateTime dtDayStart = dtDay.Date;
			DateTime dtDayEnd = dtDay.Date.AddDays(1).AddMilliseconds(-3);

			// A run overlaps the day when it starts no later than the day's end and ends no
			// earlier than its start. If several runs overlap, the one with the latest DateFrom is
			// taken.
			CExportBatchRun objExportBatchRun = CExportBatchRunList.FirstOrNull("select * from tblExportBatchRun where ExportBatchID = " + this.ExportBatchID
				+ " and DateFrom <= '" + Date.GetSQLDate(dtDayEnd) + " " + Date.GetSQLTime(dtDayEnd) + "'"
				+ " and DateTo >= '" + Date.GetSQLDate(dtDayStart) + " " + Date.GetSQLTime(dtDayStart) + "'"
				+ " order by DateFrom desc");

			// An existing run is returned as it is; without automatic periods, a missing run gives
			// null and nothing is created.
			if (objExportBatchRun != null || !this.UseAutomaticBatchRunPeriods)
				return objExportBatchRun;

			DateTime dtFrom;
			DateTime dtTo;
			// Month to month covers the whole calendar month of the day, from day 1 through its
			// last day: 30, 31, or 28 or 29 for February.
			if (this.AutomaticPeriodMonthToMonth)
			{
				dtFrom = new DateTime(dtDayStart.Year, dtDayStart.Month, 1);
				dtTo = dtFrom.AddMonths(1).AddDays(-1);
			}
			else if (this.AutomaticPeriodWeekToWeek)
			{
				// Seven-day periods counted from DateWeekToWeekStart; a day 10 days after the
				// start falls into the period that begins 7 days after it and runs to day 13.
				dtFrom = GetPeriodStart(this.DateWeekToWeekStart.Date, 7, dtDayStart);
				dtTo = dtFrom.AddDays(6);
			}
			else if (this.AutomaticPeriodCustomPeriod && this.CustomPeriodDurationInDays >= 1)
			{
				// The cast truncates the duration; the check above keeps intDays at 1 or more, so
				// GetPeriodStart never divides by zero.
				int intDays = (int)this.CustomPeriodDurationInDays;
				dtFrom = GetPeriodStart(this.DateCustomPeriodStart.Date, intDays, dtDayStart);
				dtTo = dtFrom.AddDays(intDays - 1);
			}
			else
			{
				// Automatic periods are on but no period type applies, so no run is created.
				return null;
			}

			// The run ends at the last moment of its last day.
			dtTo = dtTo.Date.AddDays(1).AddSeconds(-1);
			// Passes 0 as required hours. With neither calculation flag set, the run keeps 0; with
			// department rules but a null department, custom hours are used only when that flag is
			// also set.
			return CreateNewExportBatchRun(dtFrom, dtTo, objLanvatiaDepartment, true, this.CalculateBatchRunHoursByDepartment, this.CalculateBatchRunHoursByCustomValue, false, 0, 0);
		}

		/// <summary>
		/// The first day of the period of intDays days, counted from dtStart, that holds dtDay.
		/// </summary>
		private static DateTime GetPeriodStart(DateTime dtStart, int intDays, DateTime dtDay)
		{
			// Both dates are midnights, so the day count is whole. Flooring sends days before
			// dtStart into earlier periods: with intDays 7, a day 3 days before the start gives
			// -3/7, floored to -1, so the period begins 7 days before dtStart.
			int intPeriods = (int)Math.Floor((dtDay - dtStart).TotalDays / intDays);
			// For a day 10 days after dtStart and intDays 7: 10/7 is 1.43, floored to 1, so the
			// period starts 7 days after dtStart.
			return dtStart.AddDays(intPeriods * intDays);
		}

		/// <summary>
		/// All runs of the given batches, newest first, for a selection list (DisplayForSelection
		/// / ExportBatchRunID).
		/// </summary>
		public static CExportBatchRunList GetExportBatchRunList(CExportBatchList lstExportBatches)
		{
			// A null batch list gives this empty list instead of null.
			CExportBatchRunList lstExportBatchRuns = new CExportBatchRunList(false);
			if (lstExportBatches == null)
				return lstExportBatchRuns;

			foreach (CExportBatch objExportBatch in lstExportBatches)
			{
				// Reading ExportBatchRuns loads and caches each batch's runs. Sorting happens
				// within each batch, and batches are appended in list order, so runs are not
				// ordered across batches.
				lstExportBatchRuns.AddRange(objExportBatch.ExportBatchRuns.OrderByDescending(x => x.DateFrom));
			}
			return lstExportBatchRuns;
		}

		/// <summary>
		/// Formats a column total (hours) by the column's data type: 1 HH:DD gives decimal hours
		/// ("7.50"), 2 HH:MM gives hours and minutes ("07:30"), 3 Units gives the total multiplied
		/// by the batch's MultiplyNumbersBy.
		/// </summary>
		public static string FormatShiftNumber(CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, int intExportDataTypeID, double dblTotal)
		{
			// Data type IDs other than 2 and 3, 1 included, fall to the default branch: the total
			// rounded to two decimals.
			switch (intExportDataTypeID)
			{
				case 2:
					return Time.ConvertDecimalToHours(Math.Round(dblTotal, 2));
				case 3:
					// The multiplier is read through the run's ExportBatch. With no run, or a
					// multiplier of 0, it is 1; for example, 7.5 with MultiplyNumbersBy 100 gives
					// "750.00".
					decimal dMultiply = objExportBatchRun != null && objExportBatchRun.ExportBatch.MultiplyNumbersBy != 0 ? objExportBatchRun.ExportBatch.MultiplyNumbersBy : 1;
					return Math.Round(dblTotal * (double)dMultiply, 2).ToString("0.00");
				// For example, 7.499 gives "7.50". The format string always gives two decimals.
				default:
					return Math.Round(dblTotal, 2).ToString("0.00");
			}
		}

		public CExportBatch()
			: base()
		{
		}

		/// <summary>
		/// Sets the ID before Load so that QueryForLoad selects this batch's row.
		/// </summary>
		public CExportBatch(int intExportBatchID)
			: base()
		{
			this.m_intExportBatchID = intExportBatchID;
			this.Load();
		}

		/// <summary>
		/// Restores the defaults of a new batch and drops the cached type and child lists through
		/// ClearObjects, so no old related objects survive a reset.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strBatchNo = "";
			m_strCompanyNo = "";
			m_strDepartmentID = "";
			m_dMultiplyNumbersBy = 0;
			m_blnIsDelimeted = false;
			m_strDelimeterValue = "";
			m_blnLastShiftRuleActive = false;
			m_dblLastShiftRuleTotalMinutes = 0;
			m_blnUseAutomaticBatchRunPeriods = false;
			m_blnAutomaticPeriodMonthToMonth = false;
			m_blnAutomaticPeriodWeekToWeek = false;
			m_blnAutomaticPeriodCustomPeriod = false;
			m_dtDateWeekToWeekStart = new DateTime();
			m_dtDateCustomPeriodStart = new DateTime();
			m_dblCustomPeriodDurationInDays = 0;
			m_blnCalculateBatchRunHoursByDepartment = false;
			m_blnCalculateBatchRunHoursByCustomValue = false;
			m_dblCustomBatchRunRequiredHours = 0;
			m_strBatchName = "";
			m_intExportBatchTypeID = 0;
			m_intMinCompanyNoLength = 0;
			m_blnGroupByDepartment = false;
			m_blnOrderByEmployeeCode = false;
			m_blnOrderByFirstnameLastname = false;
			m_blnShowTotalRow = false;
			m_blnIsDisabled = false;

			// Marks the fresh defaults as changed values through FnValuesUpdated.
			FnValuesUpdated = true;
			ClearObjects();
		}

		/// <summary>
		/// Takes the next free ID of tblExportBatch only when none is set; the insert goes ahead
		/// only if the ID ends up above 0.
		/// </summary>
		protected override bool CanInsert()
		{
			if (m_intExportBatchID == 0)
				m_intExportBatchID = m_objAccess.GetNextAvailableID("tblExportBatch");
			return m_intExportBatchID > 0;
		}

		/// <summary>
		/// A null cell falls back to the default after ??; the direct casts for int, string and
		/// DateTime columns need a value of exactly that type, while Convert accepts other numeric
		/// and boolean forms.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// The ID is read from the row too, so a batch filled from a list query takes the row's
			// identity.
			m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0);
			m_strBatchNo = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchNo") ?? "");
			m_strCompanyNo = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CompanyNo") ?? "");
			m_strDepartmentID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DepartmentID") ?? "");
			m_dMultiplyNumbersBy = Convert.ToDecimal(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MultiplyNumbersBy") ?? 0m);
			m_blnIsDelimeted = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDelimeted") ?? false);
			m_strDelimeterValue = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DelimeterValue") ?? "");
			m_blnLastShiftRuleActive = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastShiftRuleActive") ?? false);
			m_dblLastShiftRuleTotalMinutes = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastShiftRuleTotalMinutes") ?? 0d);
			m_blnUseAutomaticBatchRunPeriods = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseAutomaticBatchRunPeriods") ?? false);
			m_blnAutomaticPeriodMonthToMonth = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutomaticPeriodMonthToMonth") ?? false);
			m_blnAutomaticPeriodWeekToWeek = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutomaticPeriodWeekToWeek") ?? false);
			m_blnAutomaticPeriodCustomPeriod = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutomaticPeriodCustomPeriod") ?? false);
			m_dtDateWeekToWeekStart = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateWeekToWeekStart") ?? new DateTime());
			m_dtDateCustomPeriodStart = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateCustomPeriodStart") ?? new DateTime());
			m_dblCustomPeriodDurationInDays = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CustomPeriodDurationInDays") ?? 0d);
			m_blnCalculateBatchRunHoursByDepartment = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CalculateBatchRunHoursByDepartment") ?? false);
			m_blnCalculateBatchRunHoursByCustomValue = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CalculateBatchRunHoursByCustomValue") ?? false);
			m_dblCustomBatchRunRequiredHours = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CustomBatchRunRequiredHours") ?? 0d);
			m_strBatchName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchName") ?? "");
			m_intExportBatchTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchTypeID") ?? 0);
			m_intMinCompanyNoLength = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MinCompanyNoLength") ?? 0);
			m_blnGroupByDepartment = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupByDepartment") ?? false);
			m_blnOrderByEmployeeCode = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "OrderByEmployeeCode") ?? false);
			m_blnOrderByFirstnameLastname = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "OrderByFirstnameLastname") ?? false);
			m_blnShowTotalRow = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShowTotalRow") ?? false);
			m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
		}

		/// <summary>
		/// Selects only the key column, enough to tell whether a row with this ExportBatchID
		/// exists.
		/// </summary>
		protected override string QueryForCheckExists()
		{
			return "SELECT [ExportBatchID] FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")";
		}

		/// <summary>
		/// The VALUES order must match the column list. Numbers use the invariant culture so the
		/// decimal separator is always a dot, booleans go through CAccess.GetBooleanString, dates
		/// through GetValidDateTimeString, and the type ID through GetForeignKeyString.
		/// </summary>
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblExportBatch ([ExportBatchID], [BatchNo], [CompanyNo], [DepartmentID], [MultiplyNumbersBy], [IsDelimeted], [DelimeterValue], [LastShiftRuleActive], [LastShiftRuleTotalMinutes], [UseAutomaticBatchRunPeriods], [AutomaticPeriodMonthToMonth], [AutomaticPeriodWeekToWeek], [AutomaticPeriodCustomPeriod], [DateWeekToWeekStart], [DateCustomPeriodStart], [CustomPeriodDurationInDays], [CalculateBatchRunHoursByDepartment], [CalculateBatchRunHoursByCustomValue], [CustomBatchRunRequiredHours], [BatchName], [ExportBatchTypeID], [MinCompanyNoLength], [GroupByDepartment], [OrderByEmployeeCode], [OrderByFirstnameLastname], [ShowTotalRow], [IsDisabled]) VALUES (" + this.m_intExportBatchID + ", '" + ENCD.Encode(this.m_strBatchNo) + "', '" + ENCD.Encode(this.m_strCompanyNo) + "', '" + ENCD.Encode(this.m_strDepartmentID) + "', " + this.m_dMultiplyNumbersBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnIsDelimeted) + ", '" + ENCD.Encode(this.m_strDelimeterValue) + "', " + CAccess.GetBooleanString(this.m_blnLastShiftRuleActive) + ", " + this.m_dblLastShiftRuleTotalMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnUseAutomaticBatchRunPeriods) + ", " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodMonthToMonth) + ", " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodWeekToWeek) + ", " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodCustomPeriod) + ", '" + m_objAccess.GetValidDateTimeString(this.m_dtDateWeekToWeekStart) + "', '" + m_objAccess.GetValidDateTimeString(this.m_dtDateCustomPeriodStart) + "', " + this.m_dblCustomPeriodDurationInDays.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnCalculateBatchRunHoursByDepartment) + ", " + CAccess.GetBooleanString(this.m_blnCalculateBatchRunHoursByCustomValue) + ", " + this.m_dblCustomBatchRunRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + ENCD.Encode(this.m_strBatchName) + "', " + m_objAccess.GetForeignKeyString(this.m_intExportBatchTypeID) + ", " + this.m_intMinCompanyNoLength + ", " + CAccess.GetBooleanString(this.m_blnGroupByDepartment) + ", " + CAccess.GetBooleanString(this.m_blnOrderByEmployeeCode) + ", " + CAccess.GetBooleanString(this.m_blnOrderByFirstnameLastname) + ", " + CAccess.GetBooleanString(this.m_blnShowTotalRow) + ", " + CAccess.GetBooleanString(this.m_blnIsDisabled) + ")";
		}

		/// <summary>
		/// Writes every setting column except the key, which appears only in the WHERE clause; the
		/// values are formatted as in QueryForInsert.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblExportBatch SET [BatchNo] = '" + ENCD.Encode(this.m_strBatchNo) + "', [CompanyNo] = '" + ENCD.Encode(this.m_strCompanyNo) + "', [DepartmentID] = '" + ENCD.Encode(this.m_strDepartmentID) + "', [MultiplyNumbersBy] = " + this.m_dMultiplyNumbersBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IsDelimeted] = " + CAccess.GetBooleanString(this.m_blnIsDelimeted) + ", [DelimeterValue] = '" + ENCD.Encode(this.m_strDelimeterValue) + "', [LastShiftRuleActive] = " + CAccess.GetBooleanString(this.m_blnLastShiftRuleActive) + ", [LastShiftRuleTotalMinutes] = " + this.m_dblLastShiftRuleTotalMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [UseAutomaticBatchRunPeriods] = " + CAccess.GetBooleanString(this.m_blnUseAutomaticBatchRunPeriods) + ", [AutomaticPeriodMonthToMonth] = " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodMonthToMonth) + ", [AutomaticPeriodWeekToWeek] = " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodWeekToWeek) + ", [AutomaticPeriodCustomPeriod] = " + CAccess.GetBooleanString(this.m_blnAutomaticPeriodCustomPeriod) + ", [DateWeekToWeekStart] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateWeekToWeekStart) + "', [DateCustomPeriodStart] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateCustomPeriodStart) + "', [CustomPeriodDurationInDays] = " + this.m_dblCustomPeriodDurationInDays.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [CalculateBatchRunHoursByDepartment] = " + CAccess.GetBooleanString(this.m_blnCalculateBatchRunHoursByDepartment) + ", [CalculateBatchRunHoursByCustomValue] = " + CAccess.GetBooleanString(this.m_blnCalculateBatchRunHoursByCustomValue) + ", [CustomBatchRunRequiredHours] = " + this.m_dblCustomBatchRunRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BatchName] = '" + ENCD.Encode(this.m_strBatchName) + "', [ExportBatchTypeID] = " + m_objAccess.GetForeignKeyString(this.m_intExportBatchTypeID) + ", [MinCompanyNoLength] = " + this.m_intMinCompanyNoLength + ", [GroupByDepartment] = " + CAccess.GetBooleanString(this.m_blnGroupByDepartment) + ", [OrderByEmployeeCode] = " + CAccess.GetBooleanString(this.m_blnOrderByEmployeeCode) + ", [OrderByFirstnameLastname] = " + CAccess.GetBooleanString(this.m_blnOrderByFirstnameLastname) + ", [ShowTotalRow] = " + CAccess.GetBooleanString(this.m_blnShowTotalRow) + ", [IsDisabled] = " + CAccess.GetBooleanString(this.m_blnIsDisabled) + " WHERE ([ExportBatchID] = " + this.ExportBatchID + ")";
		}

		/// <summary>
		/// Removes only this batch's row from tblExportBatch; the child rows are not touched by
		/// this query.
		/// </summary>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblExportBatch WHERE ([ExportBatchID] = " + this.ExportBatchID + ")";
		}
	}
}
