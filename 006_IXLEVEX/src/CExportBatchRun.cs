/*
 * Loads, saves and deletes one export-batch run row through the CEntityBase query hooks. It also
 * caches the owning batch and the run's column-total and last-shift lists, and builds SQL that
 * counts the run's employees. The cached batch is subscribed to, so when it is loaded, saved or
 * deleted the run's ExportBatchID follows it. ClearObjects drops every cache so the next access
 * reads it again. Approval works per department: ApproveDepartment saves a status row and then
 * locks or unlocks that department's totals and warnings, and GetApprovedDepartmentList and
 * isApprovedByForeman read the current statuses back. SendApproveCSVEmail writes one department's
 * values to a temporary CSV file and mails it together with that department's warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace IXLEVEX
{
	/// <summary>
	/// One run of an export batch over a period (tblExportBatchRun): the per-employee column totals
	/// of the period, its required hours, its last-shift rules, and the approval and locking of
	/// its departments.
	/// </summary>
	public class CExportBatchRun : CEntityBase
	{
		/// <summary>
		/// Cached batch, kept in step with m_intExportBatchID by the ExportBatch getter. While
		/// cached, the run is subscribed to its three database events, so every replacement must
		/// unsubscribe from the old one first.
		/// </summary>
		private CExportBatch m_objExportBatch;
		/// <summary>
		/// Read on first access and filtered by this run's ID. Null means not read yet.
		/// </summary>
		private CExportBatchRunExportBatchColumnList m_objExportBatchRunExportBatchColumns;
		private CExportBatchRunLastShiftList m_objExportBatchRunLastShifts;
		/// <summary>
		/// Has no public setter. It is set only by the ID constructor, LoadFromDataTable and
		/// CanInsert, and stays 0 for a new run until insert.
		/// </summary>
		private int m_intExportBatchRunID;
		private int m_intExportBatchID;
		private DateTime m_dtDateFrom;
		private DateTime m_dtDateTo;
		private double m_dblRequiredHours;
		private bool m_blnIsApproved;
		private bool m_blnIsLocked;
		private DateTime m_dtDateApproved;
		private DateTime m_dtDateLocked;
		private bool m_blnUseDepartmentRules;
		private bool m_blnUseCustomRequiredHours;
		private bool m_blnUseClockPayrollCombinationHours;
		private double m_dblPayRollRequiredHours;
		private int m_intBatchRunStatusID;
		private bool m_blnLastShiftRuleActive;
		private double m_dblLastShiftRuleTotalMinutes;

		/// <summary>
		/// Names the stored columns in the same order as the insert query. None takes 0, so the
		/// real fields number from 1.
		/// </summary>
		public enum Fields
		{
			None = 0, ExportBatchRunID, ExportBatchID, DateFrom, DateTo, RequiredHours, IsApproved, IsLocked, DateApproved, DateLocked, UseDepartmentRules, UseCustomRequiredHours, UseClockPayrollCombinationHours, PayRollRequiredHours, BatchRunStatusID, LastShiftRuleActive, LastShiftRuleTotalMinutes
		}

		/// <summary>
		/// Setting the batch copies its current ID into ExportBatchID (0 for null) and marks the
		/// run changed. If the batch is still unsaved, its later DatabaseSaved event corrects that
		/// ID.
		/// </summary>
		public CExportBatch ExportBatch
		{
			get
			{
				// Rebuilt whenever ExportBatchID was changed directly; an ID of zero or less gives
				// an empty batch.
				if ((this.m_objExportBatch == null) || (this.m_objExportBatch.ExportBatchID != ExportBatchID))
				{
					// Unsubscribe the old batch before dropping it. Otherwise its later saves or
					// deletes would still rewrite this run's ExportBatchID, and its event list
					// would keep a reference to this run.
					if (this.m_objExportBatch != null)
					{
						// Removal works because a new delegate to the same method on the same
						// target compares equal to the one added.
						this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
					}
					if (ExportBatchID > 0)
						this.m_objExportBatch = new CExportBatch(ExportBatchID);
					else
						this.m_objExportBatch = new CExportBatch();
					// From here on, loading or saving this batch copies its ID into the run.
					this.m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				return this.m_objExportBatch;
			}
			set
			{
				// Same unsubscribe as in the getter, so a batch that is assigned twice is not
				// subscribed twice.
				if (this.m_objExportBatch != null)
				{
					this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				if (value == null)
					this.m_intExportBatchID = 0;
				else
					this.m_intExportBatchID = value.ExportBatchID;
				// Every setter raises this flag after changing a stored value.
				FnValuesUpdated = true;

				this.m_objExportBatch = value;
				if (value != null)
				{
					this.m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Built with the ExportBatchRunID current at first read. A list read before the run is
		/// inserted stays filtered on 0 until ClearObjects or the setter replaces it.
		/// </summary>
		public CExportBatchRunExportBatchColumnList ExportBatchRunExportBatchColumns
		{
			get
			{
				if (m_objExportBatchRunExportBatchColumns == null)
				{
					m_objExportBatchRunExportBatchColumns = new CExportBatchRunExportBatchColumnList(CExportBatchRunExportBatchColumnList.FilterBy.ExportBatchRun, ExportBatchRunID);
				}
				return m_objExportBatchRunExportBatchColumns;
			}
			// Replaces the cache without reading anything. Unlike the batch setter, this wires no
			// events.
			set
			{
				m_objExportBatchRunExportBatchColumns = value;
			}
		}

		/// <summary>
		/// Same lazy pattern as the column totals, filtered by ExportBatchRunID.
		/// </summary>
		public CExportBatchRunLastShiftList ExportBatchRunLastShifts
		{
			get
			{
				if (m_objExportBatchRunLastShifts == null)
				{
					m_objExportBatchRunLastShifts = new CExportBatchRunLastShiftList(CExportBatchRunLastShiftList.FilterBy.ExportBatchRun, ExportBatchRunID);
				}
				return m_objExportBatchRunLastShifts;
			}
			set
			{
				m_objExportBatchRunLastShifts = value;
			}
		}

		/// <summary>
		/// Unhooks the cached batch and drops the cached child lists, so they are read again.
		/// </summary>
		public override void ClearObjects()
		{
			if (this.m_objExportBatch != null)
			{
				this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				// Clearing the field makes the next ExportBatch read build a fresh batch from
				// ExportBatchID.
				this.m_objExportBatch = null;
			}
			m_objExportBatchRunExportBatchColumns = null;
			m_objExportBatchRunLastShifts = null;
			base.ClearObjects();
		}

		/// <summary>
		/// Saves only a batch that has been read or assigned, so an unread batch is not loaded just
		/// to be saved. Its DatabaseSaved event then copies the batch's ID into this run.
		/// </summary>
		public override void SaveForeign()
		{
			if (this.m_objExportBatch != null)
				this.m_objExportBatch.Save();
		}

		/// <summary>
		/// Shared by DatabaseLoaded and DatabaseSaved. Example: a new batch has ID 0 when assigned;
		/// after its save gives it ID 12, the run picks up 12, so the run's own save writes the
		/// right foreign key.
		/// </summary>
		private void m_objExportBatch_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchID = this.m_objExportBatch.ExportBatchID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// A deleted batch leaves the run with ExportBatchID 0. Insert and update pass that through
		/// GetForeignKeyString.
		/// </summary>
		private void m_objExportBatch_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchID = 0;
			FnValuesUpdated = true;
		}

		public int ExportBatchRunID
		{
			get
			{
				return this.m_intExportBatchRunID;
			}
		}
		/// <summary>
		/// Changing only the ID leaves the old batch cached and subscribed. The ExportBatch getter
		/// sees the mismatch on its next read and swaps in the new batch.
		/// </summary>
		public int ExportBatchID
		{
			get
			{
				return this.m_intExportBatchID;
			}
			set
			{
				this.m_intExportBatchID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// The date goes through GetValidDateTime both when stored and when read back.
		/// </summary>
		public DateTime DateFrom
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateFrom);
			}
			set
			{
				this.m_dtDateFrom = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public DateTime DateTo
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateTo);
			}
			set
			{
				this.m_dtDateTo = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Used by GetDifference whenever department rules are off or no department is passed.
		/// </summary>
		public double RequiredHours
		{
			get
			{
				return this.m_dblRequiredHours;
			}
			set
			{
				this.m_dblRequiredHours = value;
				FnValuesUpdated = true;
			}
		}
		public bool IsApproved
		{
			get
			{
				return this.m_blnIsApproved;
			}
			set
			{
				this.m_blnIsApproved = value;
				FnValuesUpdated = true;
			}
		}
		public bool IsLocked
		{
			get
			{
				return this.m_blnIsLocked;
			}
			set
			{
				this.m_blnIsLocked = value;
				FnValuesUpdated = true;
			}
		}
		public DateTime DateApproved
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateApproved);
			}
			set
			{
				this.m_dtDateApproved = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public DateTime DateLocked
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtDateLocked);
			}
			set
			{
				this.m_dtDateLocked = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public bool UseDepartmentRules
		{
			get
			{
				return this.m_blnUseDepartmentRules;
			}
			set
			{
				this.m_blnUseDepartmentRules = value;
				FnValuesUpdated = true;
			}
		}
		public bool UseCustomRequiredHours
		{
			get
			{
				return this.m_blnUseCustomRequiredHours;
			}
			set
			{
				this.m_blnUseCustomRequiredHours = value;
				FnValuesUpdated = true;
			}
		}
		public bool UseClockPayrollCombinationHours
		{
			get
			{
				return this.m_blnUseClockPayrollCombinationHours;
			}
			set
			{
				this.m_blnUseClockPayrollCombinationHours = value;
				FnValuesUpdated = true;
			}
		}
		public double PayRollRequiredHours
		{
			get
			{
				return this.m_dblPayRollRequiredHours;
			}
			set
			{
				this.m_dblPayRollRequiredHours = value;
				FnValuesUpdated = true;
			}
		}
		public int BatchRunStatusID
		{
			get
			{
				return this.m_intBatchRunStatusID;
			}
			set
			{
				this.m_intBatchRunStatusID = value;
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

		/// <summary>
		/// Set by the approval screen once the run's rules were recalculated in this session; not
		/// stored.
		/// </summary>
		public bool Recalculated { get; set; }

		/// <summary>
		/// The period as shown to the user, e.g. "2024/03/01 - 2024/03/31".
		/// </summary>
		public string DisplayDates
		{
			get
			{
				return Date.GetDateDisplay(this.DateFrom) + " - " + Date.GetDateDisplay(this.DateTo);
			}
		}

		/// <summary>
		/// The batch and the period, for selection lists.
		/// </summary>
		public string DisplayForSelection
		{
			get
			{
				// Reads ExportBatch, so the first call may load the batch from the database.
				return this.ExportBatch.MyDisplayName + ": " + this.DisplayDates;
			}
		}

		public override string ToString()
		{
			// Returns the same text as DisplayForSelection and so also loads the batch on first
			// use.
			return this.DisplayForSelection;
		}

		#region Employees of the run

		/// <summary>
		/// The SQL condition for the employees of this run: linked to one of the batch's
		/// departments during the period, and of the batch's company.
		/// </summary>
		private string EmployeesInRunSQL()
		{
			// The period test is an overlap. A department link counts when its Date_From is on or
			// before DateTo, and either IsTerminated is null or 0, or Date_To is on or after
			// DateFrom. Example: a terminated link ending 2024-01-10 does not match a run starting
			// 2024-02-01. The distinct keeps an employee linked to two of the batch's departments
			// from being counted twice.
			return "select distinct tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee" + Environment.NewLine
				+ "inner join tblLanvatiaEmployee on tblLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID" + Environment.NewLine
				+ "where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID in (select LanvatiaDepartmentID from tblExportBatchLanvatiaDepartment where ExportBatchID = " + this.ExportBatchID + ")" + Environment.NewLine
				+ "and Date_From <= '" + Date.GetSQLDate(this.DateTo) + " " + Date.GetSQLTime(this.DateTo) + "'" + Environment.NewLine
				+ "and (IsTerminated is null or IsTerminated = 0 or Date_To >= '" + Date.GetSQLDate(this.DateFrom) + " " + Date.GetSQLTime(this.DateFrom) + "')" + Environment.NewLine
				+ "and tblLanvatiaEmployee.VIPCompanyID = '" + ENCD.Encode(this.ExportBatch.CompanyNo) + "'";
		}

		/// <summary>
		/// Runs the query on its own CAccess and returns the number of rows read, so the whole
		/// result is fetched only to be counted.
		/// </summary>
		private int CountRows(string strSQL)
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(strSQL);
			return objAccess.RowCount;
		}

		/// <summary>
		/// The number of employees of this run (see EmployeesInRunSQL).
		/// </summary>
		public int ActiveEmployees
		{
			get
			{
				// Runs the query again on every read; nothing is cached.
				return CountRows(EmployeesInRunSQL());
			}
		}

		/// <summary>
		/// The number of employees of this run that have no column total other than 0.
		/// </summary>
		public int NrOfEmployeesWithoutTotals
		{
			get
			{
				// An employee counts when they have no rows for this run or only rows whose Total
				// is 0. A single nonzero total removes them from the count.
				return CountRows("select LanvatiaEmployeeID from (" + EmployeesInRunSQL() + ") RunEmployees" + Environment.NewLine
					+ "where not exists (select ExportBatchRunExportBatchColumnID from tblExportBatchRunExportBatchColumn" + Environment.NewLine
					+ "	where tblExportBatchRunExportBatchColumn.LanvatiaEmployeeID = RunEmployees.LanvatiaEmployeeID" + Environment.NewLine
					+ "	and ExportBatchRunID = " + this.ExportBatchRunID + " and Total <> 0)");
			}
		}

		/// <summary>
		/// "LanvatiaDepartmentID = 1 or LanvatiaDepartmentID = 4" for the batch's departments, for
		/// use inside brackets in a where clause. A batch without departments matches none.
		/// </summary>
		public string GetDepartmentWhereOrs()
		{
			string strWhere = "";
			foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in this.ExportBatch.ExportBatchLanvatiaDepartments)
			{
				if (strWhere != "")
					strWhere += " or ";
				strWhere += "LanvatiaDepartmentID = " + objExportBatchLanvatiaDepartment.LanvatiaDepartmentID;
			}
			// Without this fallback the caller's brackets would be left empty, which is not a
			// valid condition.
			if (strWhere == "")
				strWhere = "LanvatiaDepartmentID = 0";
			return strWhere;
		}

		#endregion

		#region Totals

		/// <summary>
		/// Sums Total over exactly the columns the caller passes in. An empty list gives 0.
		/// </summary>
		public double GetTotalNormal(List<CExportBatchRunExportBatchColumn> lstNormalColumns)
		{
			return lstNormalColumns.Sum(x => x.Total);
		}

		/// <summary>
		/// The hours still missing to the required hours: positive when dNormalTotal is below
		/// them. With department rules the required hours are those of the employee's department
		/// for the period, otherwise the run's RequiredHours.
		/// </summary>
		public double GetDifference(CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstNormalColumns, double dNormalTotal)
		{
			// Example: with RequiredHours 160 and dNormalTotal 152.5 the result is 7.5; a total of
			// 170 gives -10. Department hours replace RequiredHours only when department rules are
			// on and a department is given.
			double dRequiredHours = this.RequiredHours;
			if (this.UseDepartmentRules && objLanvatiaDepartment != null)
			{
				dRequiredHours = Class.Global.g_GlobalData.HoursRequired(objLanvatiaDepartment, this.DateFrom, this.DateTo);
			}
			return dRequiredHours - dNormalTotal;
		}

		/// <summary>
		/// The column that overtime is moved into to make up normal time: the batch's first column
		/// (by ColumnIndex) that is forced as normal time or holds an enabled standard shift at the
		/// normal rate. Null when there is none.
		/// </summary>
		public CExportBatchColumn MoveToNormalTime()
		{
			// Ordering first means that when columns 2 and 5 both qualify, column 2 is returned. A
			// qualifying shift must be of the NormalTime shift type, use the normal rate and have
			// a shift that is not disabled.
			return this.ExportBatch.ExportBatchColumns.OrderBy(x => x.ColumnIndex)
				.FirstOrDefault(x => x.ForceAsNormalTime || x.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate && y.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.NormalTime && !y.Shift.isDisabled) != null);
		}

		#endregion

		#region Approval and locking

		/// <summary>
		/// The batch's departments whose latest status for this run is approved (blnApproved true)
		/// or not approved (false; a department without status counts as not approved).
		/// </summary>
		public CLanvatiaDepartmentList GetApprovedDepartmentList(bool blnApproved)
		{
			// Results follow the order of the batch's department list. Each department's status is
			// read separately through GetExportBatchRunCurrentStatus.
			CLanvatiaDepartmentList lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);
			foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in this.ExportBatch.ExportBatchLanvatiaDepartments)
			{
				CLanvatiaDepartment objLanvatiaDepartment = objExportBatchLanvatiaDepartment.LanvatiaDepartment;
				if (IsDepartmentApproved(objLanvatiaDepartment) == blnApproved)
					lstLanvatiaDepartments.Add(objLanvatiaDepartment);
			}
			return lstLanvatiaDepartments;
		}

		/// <summary>
		/// A missing status is treated as not approved, so a department that never had a status
		/// ends up in the false list.
		/// </summary>
		private bool IsDepartmentApproved(CLanvatiaDepartment objLanvatiaDepartment)
		{
			CExportBatchRunDepartmentStatus objStatus = objLanvatiaDepartment.GetExportBatchRunCurrentStatus(this);
			return objStatus != null && objStatus.IsApproved;
		}

		/// <summary>
		/// True when every department of the batch is approved for this run.
		/// </summary>
		public bool isApprovedByForeman
		{
			get
			{
				// The count check stops a batch without departments from passing. Without it, its
				// empty unapproved list would make this true.
				return this.ExportBatch.ExportBatchLanvatiaDepartments.Count > 0 && GetApprovedDepartmentList(false).Count == 0;
			}
		}

		/// <summary>
		/// True when every department of the batch that objLanvatiaUser approves is approved for
		/// this run (also when the user approves none of them).
		/// </summary>
		public bool isApprovedByAllUsers(CLanvatiaUser objLanvatiaUser)
		{
			// Reads only the departments that are both linked to the user for approval and part of
			// this batch.
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect("select distinct LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove" + Environment.NewLine
				+ "where LanvatiaUserID = " + objLanvatiaUser.LanvatiaUserID + Environment.NewLine
				+ "and LanvatiaDepartmentID in (select LanvatiaDepartmentID from tblExportBatchLanvatiaDepartment where ExportBatchID = " + this.ExportBatchID + ")");

			for (int i = 0; i < objAccess.RowCount; i++)
			{
				// Returns false at the first unapproved department. A user with no rows falls
				// through to true.
				if (!IsDepartmentApproved(new CLanvatiaDepartment(int.Parse(objAccess.GetCellValue(i, "LanvatiaDepartmentID")))))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Records the departments as approved (blnApprove true) or back to unapproved for this
		/// run, by the signed-in user, and locks or unlocks their entries and warnings. Unapproving
		/// also unlocks the run itself.
		/// </summary>
		public void ApproveDepartment(CLanvatiaDepartmentList lstLanvatiaDepartments, bool blnApprove)
		{
			// Saves a fresh status object for each department rather than changing an earlier one.
			foreach (CLanvatiaDepartment objLanvatiaDepartment in lstLanvatiaDepartments)
			{
				CExportBatchRunDepartmentStatus objStatus = new CExportBatchRunDepartmentStatus();
				objStatus.ExportBatchRunID = this.ExportBatchRunID;
				objStatus.LanvatiaDepartmentID = objLanvatiaDepartment.LanvatiaDepartmentID;
				// Without a signed-in user, LanvatiaUserID keeps the default value of a new
				// status.
				if (Class.CustomEntities.g_Login.CurrentUser != null)
					objStatus.LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
				objStatus.IsApproved = blnApprove;
				objStatus.DateApproved = DateTime.Now;
				objStatus.Save();

				// Locking happens after the status is saved and is done one department at a time.
				// An exception here leaves the earlier departments already changed.
				LockUnlockDepartmentEntries(objLanvatiaDepartment, blnApprove);
				LockUnlockError(objLanvatiaDepartment, blnApprove);
			}

			// Approving never locks the run. Only unapproving touches IsLocked, and the run is
			// saved only when it was locked.
			if (!blnApprove && this.IsLocked)
			{
				this.IsLocked = false;
				this.Save();
			}
		}

		/// <summary>
		/// Locks or unlocks this run's column totals of the department's employees, with the daily
		/// summaries, instances and log entries behind them.
		/// </summary>
		public void LockUnlockDepartmentEntries(CLanvatiaDepartment objLanvatiaDepartment, bool blnLock)
		{
			// The department's employees are taken for the run's period. The run's column totals
			// are then read, loading them if needed, and filtered to those employees.
			List<int> lstEmployeeIDs = objLanvatiaDepartment.GetLanvatiaEmployeeList(this.DateFrom, this.DateTo).Select(x => x.LanvatiaEmployeeID).ToList();
			foreach (CExportBatchRunExportBatchColumn objColumn in this.ExportBatchRunExportBatchColumns.Where(x => lstEmployeeIDs.Contains(x.LanvatiaEmployeeID)))
			{
				// Per the method summary, Lock also covers the daily summaries, instances and log
				// entries behind each total.
				objColumn.Lock(blnLock);
			}
		}

		/// <summary>
		/// Locks or unlocks the warnings of the department's employees within the run's period.
		/// </summary>
		public void LockUnlockError(CLanvatiaDepartment objLanvatiaDepartment, bool blnLock)
		{
			// Both ErrorDate bounds are inclusive at full date and time. The employee subquery has
			// no period filter, so it takes every employee ever linked to the department.
			CLanvatiaEmployeeErrorList lstErrors = new CLanvatiaEmployeeErrorList("select * from tblLanvatiaEmployeeError" + Environment.NewLine
				+ "where ErrorDate >= '" + Date.GetSQLDate(this.DateFrom) + " " + Date.GetSQLTime(this.DateFrom) + "'" + Environment.NewLine
				+ "and ErrorDate <= '" + Date.GetSQLDate(this.DateTo) + " " + Date.GetSQLTime(this.DateTo) + "'" + Environment.NewLine
				+ "and LanvatiaEmployeeID in (select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where LanvatiaDepartmentID = " + objLanvatiaDepartment.LanvatiaDepartmentID + ")");

			foreach (CLanvatiaEmployeeError objError in lstErrors)
			{
				objError.IsLocked = blnLock;
				// Each warning is saved on its own as soon as its flag is set.
				objError.Save();
			}
		}

		/// <summary>
		/// E-mails the approving user the run's values of the approved department as a CSV file
		/// (employee code, name, then one column per batch column heading), with the department's
		/// warnings listed in the message.
		/// </summary>
		public bool SendApproveCSVEmail(CLanvatiaUserLanvatiaDepartmentApprove objUserDepartmentApprove, BackgroundWorker bwWorker, CLanvatiaEmployeeErrorFactory objEmployeeErrors)
		{
			CLanvatiaDepartment objLanvatiaDepartment = objUserDepartmentApprove.LanvatiaDepartment;
			// The column order here fixes both the header and every data row, so the cells stay
			// aligned.
			List<CExportBatchColumn> lstColumns = this.ExportBatch.ExportBatchColumns.OrderBy(x => x.ColumnIndex).ToList();

			StringBuilder sbCSV = new StringBuilder();
			// Every field goes through CSVValue, so commas and quotes in names or headings do not
			// break the columns.
			sbCSV.Append(CSVValue("Employee Code") + "," + CSVValue("Name"));
			foreach (CExportBatchColumn objColumn in lstColumns)
				sbCSV.Append("," + CSVValue(objColumn.ColumnHeading));
			sbCSV.AppendLine();

			foreach (CLanvatiaEmployee objLanvatiaEmployee in objLanvatiaDepartment.GetLanvatiaEmployeeList(this.DateFrom, this.DateTo))
			{
				List<CExportBatchRunExportBatchColumn> lstValues = this.ExportBatchRunExportBatchColumns.Where(x => x.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID).ToList();
				// Employees with no value rows for this run are left out of the file.
				if (lstValues.Count == 0)
					continue;

				sbCSV.Append(CSVValue(objLanvatiaEmployee.VIPEmployeeID) + "," + CSVValue(objLanvatiaEmployee.FirstnameAndSurname));
				foreach (CExportBatchColumn objColumn in lstColumns)
				{
					// A column without a value for this employee writes an empty quoted field, so
					// the row keeps the header's width.
					CExportBatchRunExportBatchColumn objValue = lstValues.FirstOrDefault(x => x.ExportBatchColumnID == objColumn.ExportBatchColumnID);
					sbCSV.Append("," + CSVValue(objValue == null ? "" : objValue.GetDisplayValue));
				}
				sbCSV.AppendLine();
			}

			// The file name depends only on the run and department IDs, so sending again for the
			// same pair overwrites the previous file.
			string strFile = Path.Combine(Path.GetTempPath(), "ExportBatchRun_" + this.ExportBatchRunID + "_" + objLanvatiaDepartment.LanvatiaDepartmentID + ".csv");
			// This File.WriteAllText overload writes UTF-8 without a byte-order mark.
			File.WriteAllText(strFile, sbCSV.ToString());

			StringBuilder sbBody = new StringBuilder();
			sbBody.Append("<p>The export values of <b>" + System.Net.WebUtility.HtmlEncode(objLanvatiaDepartment.DisplayName) + "</b> for "
				+ System.Net.WebUtility.HtmlEncode(this.DisplayForSelection) + " were approved on " + Date.GetDateDisplay(DateTime.Now) + " at " + Time.GetTimeDisplay_HourMinute(DateTime.Now) + ".</p>");

			if (objEmployeeErrors != null)
			{
				DataTable dtWarnings = objEmployeeErrors.WarningsDataTable;
				StringBuilder sbWarnings = new StringBuilder();
				foreach (DataRow objRow in dtWarnings.Rows)
				{
					// A warning row belongs to this department when its first cell equals the
					// department's display name. The column count check keeps objRow[0] from
					// throwing on a table with no columns.
					if (dtWarnings.Columns.Count > 0 && objRow[0].ToString() == objLanvatiaDepartment.DisplayName)
					{
						sbWarnings.Append("<tr>");
						foreach (object objCell in objRow.ItemArray)
							sbWarnings.Append("<td>" + System.Net.WebUtility.HtmlEncode(objCell.ToString()) + "</td>");
						sbWarnings.Append("</tr>");
					}
				}
				// The warnings table is added only when at least one row matched.
				if (sbWarnings.Length > 0)
					sbBody.Append("<p>Warnings:</p><table>" + sbWarnings + "</table>");
			}

			// Returns whatever Email.SendEmail reports, with the CSV file passed as the
			// attachment.
			return Email.SendEmail(objUserDepartmentApprove.LanvatiaUser.EMailAddress, "Approved export values: " + objLanvatiaDepartment.DisplayName + " - " + this.DisplayDates, sbBody.ToString(), strFile, "");
		}

		private static string CSVValue(string strValue)
		{
			// Wraps the value in quotes and doubles any inner quotes, so He said "hi" becomes "He
			// said ""hi""". Null becomes "".
			return "\"" + (strValue ?? "").Replace("\"", "\"\"") + "\"";
		}

		#endregion

		public CExportBatchRun()
			: base()
		{
		}

		/// <summary>
		/// Sets the ID first, because Load builds its query from ExportBatchRunID.
		/// </summary>
		public CExportBatchRun(int intExportBatchRunID)
			: base()
		{
			this.m_intExportBatchRunID = intExportBatchRunID;
			this.Load();
		}

		/// <summary>
		/// Resets every stored field except ExportBatchRunID, then drops the cached batch and lists
		/// through ClearObjects.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intExportBatchID = 0;
			m_dtDateFrom = new DateTime();
			m_dtDateTo = new DateTime();
			m_dblRequiredHours = 0;
			m_blnIsApproved = false;
			m_blnIsLocked = false;
			m_dtDateApproved = new DateTime();
			m_dtDateLocked = new DateTime();
			m_blnUseDepartmentRules = false;
			m_blnUseCustomRequiredHours = false;
			m_blnUseClockPayrollCombinationHours = false;
			m_dblPayRollRequiredHours = 0;
			m_intBatchRunStatusID = 0;
			m_blnLastShiftRuleActive = false;
			m_dblLastShiftRuleTotalMinutes = 0;

			FnValuesUpdated = true;
			ClearObjects();
		}

		protected override bool CanInsert()
		{
			// Only a run with ID 0 gets the next free table ID. The result is false when no ID
			// above 0 is available.
			if (m_intExportBatchRunID == 0)
				m_intExportBatchRunID = m_objAccess.GetNextAvailableID("tblExportBatchRun");
			return m_intExportBatchRunID > 0;
		}

		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Nulls become defaults. Ints and dates are cast directly, so those columns must hold
			// exactly that type. Doubles and bools go through Convert, which accepts other numeric
			// types.
			m_intExportBatchRunID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunID") ?? 0);
			m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0);
			m_dtDateFrom = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateFrom") ?? new DateTime());
			m_dtDateTo = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateTo") ?? new DateTime());
			m_dblRequiredHours = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RequiredHours") ?? 0d);
			m_blnIsApproved = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsApproved") ?? false);
			m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? false);
			m_dtDateApproved = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateApproved") ?? new DateTime());
			m_dtDateLocked = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLocked") ?? new DateTime());
			m_blnUseDepartmentRules = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseDepartmentRules") ?? false);
			m_blnUseCustomRequiredHours = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseCustomRequiredHours") ?? false);
			m_blnUseClockPayrollCombinationHours = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseClockPayrollCombinationHours") ?? false);
			m_dblPayRollRequiredHours = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PayRollRequiredHours") ?? 0d);
			m_intBatchRunStatusID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchRunStatusID") ?? 0);
			m_blnLastShiftRuleActive = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastShiftRuleActive") ?? false);
			m_dblLastShiftRuleTotalMinutes = Convert.ToDouble(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastShiftRuleTotalMinutes") ?? 0d);
		}

		protected override string QueryForCheckExists()
		{
			return "SELECT [ExportBatchRunID] FROM tblExportBatchRun WHERE ([ExportBatchRunID] = " + this.ExportBatchRunID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblExportBatchRun WHERE ([ExportBatchRunID] = " + this.ExportBatchRunID + ")";
		}

		protected override string QueryForInsert()
		{
			// Doubles are written with the invariant culture, so 7.5 becomes "7.5" and never "7,5"
			// on a machine with a comma decimal separator. Both foreign keys go through
			// GetForeignKeyString.
			return "INSERT INTO tblExportBatchRun ([ExportBatchRunID], [ExportBatchID], [DateFrom], [DateTo], [RequiredHours], [IsApproved], [IsLocked], [DateApproved], [DateLocked], [UseDepartmentRules], [UseCustomRequiredHours], [UseClockPayrollCombinationHours], [PayRollRequiredHours], [BatchRunStatusID], [LastShiftRuleActive], [LastShiftRuleTotalMinutes]) VALUES (" + this.m_intExportBatchRunID + ", " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", '" + m_objAccess.GetValidDateTimeString(this.m_dtDateFrom) + "', '" + m_objAccess.GetValidDateTimeString(this.m_dtDateTo) + "', " + this.m_dblRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnIsApproved) + ", " + CAccess.GetBooleanString(this.m_blnIsLocked) + ", '" + m_objAccess.GetValidDateTimeString(this.m_dtDateApproved) + "', '" + m_objAccess.GetValidDateTimeString(this.m_dtDateLocked) + "', " + CAccess.GetBooleanString(this.m_blnUseDepartmentRules) + ", " + CAccess.GetBooleanString(this.m_blnUseCustomRequiredHours) + ", " + CAccess.GetBooleanString(this.m_blnUseClockPayrollCombinationHours) + ", " + this.m_dblPayRollRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(this.m_intBatchRunStatusID) + ", " + CAccess.GetBooleanString(this.m_blnLastShiftRuleActive) + ", " + this.m_dblLastShiftRuleTotalMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		protected override string QueryForUpdate()
		{
			// Writes every stored column back; ExportBatchRunID appears only in the where clause.
			return "UPDATE tblExportBatchRun SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", [DateFrom] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateFrom) + "', [DateTo] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateTo) + "', [RequiredHours] = " + this.m_dblRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IsApproved] = " + CAccess.GetBooleanString(this.m_blnIsApproved) + ", [IsLocked] = " + CAccess.GetBooleanString(this.m_blnIsLocked) + ", [DateApproved] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateApproved) + "', [DateLocked] = '" + m_objAccess.GetValidDateTimeString(this.m_dtDateLocked) + "', [UseDepartmentRules] = " + CAccess.GetBooleanString(this.m_blnUseDepartmentRules) + ", [UseCustomRequiredHours] = " + CAccess.GetBooleanString(this.m_blnUseCustomRequiredHours) + ", [UseClockPayrollCombinationHours] = " + CAccess.GetBooleanString(this.m_blnUseClockPayrollCombinationHours) + ", [PayRollRequiredHours] = " + this.m_dblPayRollRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BatchRunStatusID] = " + m_objAccess.GetForeignKeyString(this.m_intBatchRunStatusID) + ", [LastShiftRuleActive] = " + CAccess.GetBooleanString(this.m_blnLastShiftRuleActive) + ", [LastShiftRuleTotalMinutes] = " + this.m_dblLastShiftRuleTotalMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE ([ExportBatchRunID] = " + this.ExportBatchRunID + ")";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblExportBatchRun WHERE ([ExportBatchRunID] = " + this.ExportBatchRunID + ")";
		}
	}
}
