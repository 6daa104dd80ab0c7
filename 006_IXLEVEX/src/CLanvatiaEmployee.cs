/*
 * Holds one employee record from tblLanvatiaEmployee, with lazily loaded child lists and helpers
 * that answer employment, department, shift and leave questions for a date or a period.
 * Persistence runs through the CEntityBase overrides: LoadFromDataTable fills the m_ fields, the
 * QueryFor methods build SQL from them, and every property setter raises FnValuesUpdated so a
 * later save knows values changed. The date helpers read the employment history and department
 * link lists, which load on first access and stay cached until ClearObjects nulls them. Other
 * methods send raw SQL through CAccess to create or remove this employee's time, leave and export
 * rows, either for a period or all at once.
 */
using System;
using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using LanvatiaNetworkAdapter;
using IXLEVEX.forms_general;
using IXLEVEX.Class.Global;
using IXLEVEX.TimeEntryFactory;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace IXLEVEX
{
	/// <summary>
	/// Entity for one tblLanvatiaEmployee row; the base class drives loading and saving through the
	/// overrides further down.
	/// </summary>
	public class CLanvatiaEmployee : CEntityBase
	{
		#region Members and Objects
			/// <summary>
			/// Primary key. It has no public setter and is set only by the ID constructor, by
			/// LoadFromDataTable, or by CanInsert when it is still 0 at insert time.
			/// </summary>
			private int m_intLanvatiaEmployeeID;
			private string m_strClockSystemID;
			private string m_strEmployeeCode;
			private string m_strIDNumber;
			private string m_strTitle;
			private string m_strFirstname;
			private string m_strLastname;
			private string m_strKnownAsName;
			private string m_strJobGrade;
			private string m_strJobTitle;
			private string m_strTelNumber;
			private string m_strCellNumber;
			private string m_strFaxNumber;
			private string m_strEmail;
			/// <summary>
			/// Kept as a raw DateTime; the Date_BirthDate property passes it through
			/// m_objAccess.GetValidDateTime when it is read or written.
			/// </summary>
			private DateTime m_dtDate_BirthDate;
			private string m_strClockSystemCode;
			private string m_strVIPCompanyID;
			private string m_strVIPEmployeeID;
			/// <summary>
			/// Stored as its own column and not built from Firstname and Lastname; ToString and
			/// CodeFirstnameLastname show this value.
			/// </summary>
			private string m_strFirstnameAndSurname;
			private DateTime m_dtLastDateModified;
			private DateTime m_dtLastDateSynchronised;
			private bool m_blnShouldSyncFromVIP;
			/// <summary>
			/// The image and thumbnail file names serve as both the local file name and the remote
			/// file name in DownloadPortraits.
			/// </summary>
			private string m_strEmployeeImage;
			private string m_strEmployeeImageThumbnail;

            /// <summary>
            /// Cache for the GroupAllocation property. It is filled on first read from the
            /// department active today and can be replaced through the setter; ClearObjects does
            /// not reset it.
            /// </summary>
            private CGroupAllocation m_GroupAllocation;
            /// <summary>
            /// Cache of group allocations filtered on the department active when it was first
            /// built. ClearObjects does not reset it, so it keeps that department for the rest of
            /// this object's life.
            /// </summary>
            private CGroupAllocationList m_lstGroupAllocations;

			/// <summary>
			/// Child list caches. Each stays null until its property is first read, then holds the
			/// loaded list until ClearObjects sets it back to null.
			/// </summary>
			private CAbsenteeismList m_objAbsenteeisms;
			private CExportBatchRunExportBatchColumnList m_objExportBatchRunExportBatchColumns;
			private CLeaveList m_objLeaves;
			private CLogEntryList m_objLogEntries;
			private CLogEntryDailySummaryList m_objLogEntryDailySummaries;
			private CLogEntryInstanceList m_objLogEntryInstances;
			private CLanvatiaDepartmentLanvatiaEmployeeList m_objLanvatiaDepartmentLanvatiaEmployees;
			private CLanvatiaEmployeeCalculationLogList m_objLanvatiaEmployeeCalculationLogs;
			private CLanvatiaEmployeeCustomFieldList m_objLanvatiaEmployeeCustomFields;
			private CLanvatiaEmployeeEmployementHistoryList m_objLanvatiaEmployeeEmployementHistories;
			private CLanvatiaEmployeeErrorList m_objLanvatiaEmployeeErrors;
			private CLanvatiaEmployeeExportBatchRunLogList m_objLanvatiaEmployeeExportBatchRunLogs;
			private CLanvatiaEmployeeLanvatiaFileList m_objLanvatiaEmployeeLanvatiaFiles;
			private CSMSGroupLanvatiaEmployeeList m_objSMSGroupLanvatiaEmployees;
			private CSMSMessageList m_objTo_SMSMessages;

			/// <summary>
			/// Used only by DownloadPortraits, to decrypt the stored connection settings before the
			/// download worker starts.
			/// </summary>
			private CEncrypt objEncrypt = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");

			/// <summary>
			/// Raised from the download worker's completion handler, whether or not either file was
			/// actually fetched.
			/// </summary>
			public event Action PortraitsDownloaded;


			/// <summary>
			/// One entry per persisted column, in the same order as the private fields, with None
			/// first.
			/// </summary>
			public enum Fields
			{
				None,
				LanvatiaEmployeeID,
				ClockSystemID,
				EmployeeCode,
				IDNumber,
				Title,
				Firstname,
				Lastname,
				KnownAsName,
				JobGrade,
				JobTitle,
				TelNumber,
				CellNumber,
				FaxNumber,
				Email,
				Date_BirthDate,
				ClockSystemCode,
				VIPCompanyID,
				VIPEmployeeID,
				FirstnameAndSurname,
				LastDateModified,
				LastDateSynchronised,
				ShouldSyncFromVIP,
				EmployeeImage,
				EmployeeImageThumbnail,
			}
        #endregion
        #region User Defined Customizations and Code
            
            
            /// <summary>
            /// Adds this employee's export data for the run that matches dtFrom to dtTo. The first
            /// dictionary receives an "Export" entry holding the run's display dates. The run's
            /// column values, in column index order, go into the second dictionary (first seven)
            /// and the third dictionary (the rest). The first two dictionaries must already have an
            /// entry for this employee's ID; the third gets one on demand. Any exception ends the
            /// method quietly, and entries added before it stay in place.
            /// </summary>
            public void AddExportValues(
                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,
                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2,
                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3, 
                DateTime dtFrom, DateTime dtTo)
            {
                // Counts the columns handled so far and decides the split. With 10 columns,
                // indexes 0 to 6 go to dictUserDataKeyValues2 and 7 to 9 go to
                // dictUserDataKeyValues3.
                int iCount = 0;
                try
                {
                    // May return null when no department or run matches; nothing is added in that
                    // case.
                    CExportBatchRun objExportBatchRun = GetExportBatchRunForPEriod(dtFrom, dtTo);

                    if (objExportBatchRun != null)
                    {
                        // Dictionary.Add throws if "Export" already exists for this employee. The
                        // catch below then skips every column value as well.
                        dictUserDataKeyValues[LanvatiaEmployeeID].Add("Export", objExportBatchRun.DisplayDates);

                        // Loads only the column rows of this run that belong to this employee.
                        CExportBatchRunExportBatchColumnList objExportBatchRunExportBatchColumn = new CExportBatchRunExportBatchColumnList(@"
select * from tblExportBatchRunExportBatchColumn
Where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @" and ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + @"
");
                        // Sorting by ExportBatchColumn.ColumnIndex fixes which seven headings land
                        // in the second dictionary. A repeated heading within one target
                        // dictionary makes Add throw and ends the loop.
                        foreach (CExportBatchRunExportBatchColumn objColumn in from x in objExportBatchRunExportBatchColumn orderby x.ExportBatchColumn.ColumnIndex select x)
                        {
                            if (iCount < 7)
                            {

                                dictUserDataKeyValues2[LanvatiaEmployeeID].Add(objColumn.ExportBatchColumn.ColumnHeading,objColumn.GetDisplayValue);
                            }
                            else
                            {
                                // The third dictionary may arrive without this employee's entry,
                                // so it is created just before the first overflow column is added.
                                if (!dictUserDataKeyValues3.ContainsKey(LanvatiaEmployeeID))
                                {
                                    dictUserDataKeyValues3.Add(LanvatiaEmployeeID, new Dictionary<string, string>());
                                }
                                dictUserDataKeyValues3[LanvatiaEmployeeID].Add(objColumn.ExportBatchColumn.ColumnHeading, objColumn.GetDisplayValue);
                            }
                            iCount++;
                        }

                    }

                }
                catch (Exception)
                {

                }

            }
            /// <summary>
            /// Looks for the export batch run for a period. It first finds every department the
            /// employee was linked to at any point in the period. For each department it searches
            /// runs of batches tied to that department with the employee's company number, trying
            /// an exact date match first and then runs inside the period. It returns as soon as one
            /// department yields any run. Departments are tried in the order the query returns
            /// them. Returns null when nothing matches.
            /// </summary>
            public CExportBatchRun GetExportBatchRunForPEriod(DateTime dtFrom, DateTime dtTo)
            {
                // A link overlaps the period when it starts no later than the end of dtTo and is
                // either not terminated (0 or null) or ends no earlier than the start of dtFrom.
                CLanvatiaDepartmentList objLanvatiaDepartment = new CLanvatiaDepartmentList(@"
select * from tblLanvatiaDepartment where LanvatiaDepartmentID in
(
select LanvatiaDepartmentID from tblLanvatiaDepartmentLanvatiaEmployee
where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
and Date_From <= '" + Date.GetSQLDate(dtTo) + @" 23:59:59' and (IsTerminated = 0 or IsTerminated is null or Date_To >= '" + Date.GetSQLDate(dtFrom) + @" 00:00:00')
)

");
                foreach (CLanvatiaDepartment objDepartment in objLanvatiaDepartment)
                {
                    // Exact match compares the year, month and day of DateFrom and DateTo
                    // separately, so times of day are ignored. Quotes in the company number are
                    // doubled before it goes into the literal.
                    CExportBatchRunList lstRuns = new CExportBatchRunList(@"select tblExportBatchRun.* from tblExportBatchRun
inner join tblExportBatch on tblExportBatchRun.ExportBatchID = tblExportBatch.ExportBatchID
where exists 
(select ExportBatchID from tblExportBatchLanvatiaDepartment 
where LanvatiaDepartmentID = " + objDepartment.LanvatiaDepartmentID + @" and tblExportBatchRun.ExportBatchID = tblExportBatchLanvatiaDepartment.ExportBatchID)
and Year(DateFrom) = " + dtFrom.Year + @" and Month(DateFrom) = " + dtFrom.Month + @" and Day(DateFrom) = " + dtFrom.Day + @"
and Year(DateTo) = " + dtTo.Year + @" and Month(DateTo) = " + dtTo.Month + @" and Day(DateTo) = " + dtTo.Day + @"
and CompanyNo = '" + VIPCompanyID.Replace("'", "''") + @"'
order by DateTo Desc");
                    // Fallback: runs that lie entirely within the period, from 00:00:00 on dtFrom
                    // to 23:59:59 on dtTo.
                    if (lstRuns.Count == 0)
                    {
                        lstRuns = new CExportBatchRunList(@"select tblExportBatchRun.* from tblExportBatchRun
inner join tblExportBatch on tblExportBatchRun.ExportBatchID = tblExportBatch.ExportBatchID
where exists 
(select ExportBatchID from tblExportBatchLanvatiaDepartment 
where LanvatiaDepartmentID = " + objDepartment.LanvatiaDepartmentID + @" and tblExportBatchRun.ExportBatchID = tblExportBatchLanvatiaDepartment.ExportBatchID)
and DateFrom >= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtFrom) + @" 00:00:00' and DateTo <= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtTo) + @" 23:59:59' 
and CompanyNo = '" + VIPCompanyID.Replace("'", "''") + @"'
order by DateTo Desc");
                    }
                    // A single result is returned as it is, even from the fallback query where its
                    // dates may not equal the period.
                    if (lstRuns.Count == 1)
                    {
                        return lstRuns[0];
                    }
                    else if (lstRuns.Count > 1)
                    {
                        // With several runs, one whose dates equal the period wins. Otherwise the
                        // first in DateTo descending order wins, which is the run ending latest.
                        // Example: for 1 to 31 March, fallback runs 1–15 and 16–31 do not match
                        // exactly, so the 16–31 run is returned.
                        if (lstRuns.FirstOrDefault(x => x.DateFrom.Date == dtFrom.Date && x.DateTo.Date == dtTo.Date) != null)
                        {
                            return lstRuns.FirstOrDefault(x => x.DateFrom.Date == dtFrom.Date && x.DateTo.Date == dtTo.Date);
                        }
                        else
                        {
                            return lstRuns.FirstOrDefault();
                        }
                    }
                }

                // Reached when no department exists for the period or none of them has a run.
                return null;
            }

			/// <summary>
			/// This function will return the the user display options. 
			/// </summary>
			/// <returns></returns>
			public string CodeFirstnameLastname
			{
				// Reads the current user's "employeedisplay" setting. An empty value or "Clock
				// System Code" puts ClockSystemCode first; any other value uses VIPEmployeeID.
				// Example: code "104" and name "X Y" give "104. X Y". The setting is read up to
				// twice per call.
				get 
				{
					if (CSetting.GetValue("employeedisplay", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
					{
						return ClockSystemCode + ". " + FirstnameAndSurname;
					}
					else
					{
						return VIPEmployeeID + ". " + FirstnameAndSurname;
					}
				}
			}

			public string PayRollComapnyID
			{
				get 
				{
					// Reads the stored custom field row with ID 15, not the VIPCompanyID property
					// that SetUserFixedAndCustomFieldValue maps to ID 15. Returns "" when the
					// employee has no such row.
					CLanvatiaEmployeeCustomField objCustom = LanvatiaEmployeeCustomFields.FirstOrDefault(x=>x.LanvatiaCustomFieldID == 15);
					if(objCustom != null)
					{
						return objCustom.Value;
					}

					return "";
				}
			}
			public string PayRollID
			{
				get 
				{
					// Same as PayRollComapnyID but for custom field 16; returns "" when the
					// employee has no such row.
					CLanvatiaEmployeeCustomField objCustom = LanvatiaEmployeeCustomFields.FirstOrDefault(x=>x.LanvatiaCustomFieldID == 16);
					if(objCustom != null)
					{
						return objCustom.Value;
					}

					return "";
				}
			}

            public override string ToString()
            {
                // ActiveCode follows the same display setting as CodeFirstnameLastname, so the
                // text changes with the user's preference.
                return ActiveCode + " - " + FirstnameAndSurname;
            }

            /// <summary>
            /// Identity is the database key alone, so two objects loaded separately for the same
            /// employee are equal. Two unsaved objects, both with ID 0, are also equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is CLanvatiaEmployee)
                {
                    if (LanvatiaEmployeeID == (obj as CLanvatiaEmployee).LanvatiaEmployeeID)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Handles nulls first: two nulls are equal, one null is not. Otherwise it compares
            /// LanvatiaEmployeeID like the instance Equals.
            /// </summary>
            public static bool Equals(CLanvatiaEmployee left, CLanvatiaEmployee right)
            {
                if (left == null && right == null)
                {
                    return true;
                }
                if (left == null || right ==null)
                {
                    return false;
                }
                else
                {
                    return left.LanvatiaEmployeeID == right.LanvatiaEmployeeID;
                }
                
            }

			/// <summary>
			/// Return true if the employees active on date.
			/// </summary>
			/// <param name="dtSelected"></param>
			/// <returns></returns>
			public bool IsActiveAtDate(DateTime dtSelected)
			{
				// Uses date parts only. A history row counts when it started on or before the day
				// and is either open or ends on or after that day. Example: employed 1 Jan to 31
				// Mar with IsTerminated set is active on 31 Mar but not on 1 Apr.
				CLanvatiaEmployeeEmployementHistory objHistory = LanvatiaEmployeeEmployementHistories.FirstOrDefault(x=>x.Date_FromEmployed.Date <= dtSelected.Date && (!x.IsTerminated || x.Date_ToEmployed.Date >= dtSelected.Date));
				if(objHistory != null)
				{
					return true;
				}

				return false;
			}

            /// <summary>
            /// Return true if the employees actually worked
            /// </summary>
            /// <param name="dtSelected"></param>
            /// <returns></returns>
            public bool WasActiveAtDate(DateTime dtSelected)
            {
                // Tests the same condition as IsActiveAtDate, written as two branches: a
                // terminated row must end on or after the day, and an open row only has to have
                // started.
                CLanvatiaEmployeeEmployementHistory objHistory = LanvatiaEmployeeEmployementHistories.FirstOrDefault(x => x.Date_FromEmployed.Date <= dtSelected.Date && ((x.IsTerminated && x.Date_ToEmployed.Date >= dtSelected.Date) || !x.IsTerminated));
                if (objHistory != null)
                {
                    return true;
                }

                return false;
            }

			public bool IsActiveAtPeriod(DateTime dtSelected, DateTime dtEnd)
			{
				// Walks one day at a time from dtSelected to dtEnd inclusive and returns true on
				// the first active day. If dtEnd is before dtSelected, no day is checked and the
				// result is false. Each day rescans the whole history list.
				for(DateTime dtCurrent = dtSelected; dtCurrent.Date <= dtEnd.Date; dtCurrent = dtCurrent.AddDays(1))
				{
					// The end check compares Date_ToEmployed.Date with dtCurrent including its
					// time part, so a time on dtSelected carries into every step of the loop.
					CLanvatiaEmployeeEmployementHistory objHistory = LanvatiaEmployeeEmployementHistories.FirstOrDefault(x=>x.Date_FromEmployed.Date <= dtCurrent.Date && (!x.IsTerminated || x.Date_ToEmployed.Date >= dtCurrent));
					if(objHistory != null)
					{
						return true;
					}
				}

				return false;
			}


			public DateTime? NextExpireDateAfterDate(DateTime dtSelected)
			{
				// Takes the history row with the latest start on or before dtSelected, comparing
				// full DateTime values, time included.
				CLanvatiaEmployeeEmployementHistory objHistory = LanvatiaEmployeeEmployementHistories.Where(x=>x.Date_FromEmployed <= dtSelected).OrderByDescending(x=>x.Date_FromEmployed).FirstOrDefault();
				if(objHistory != null)
				{
					DateTime dtTerminated = objHistory.Date_ToEmployed;

					// Returns the end date only for a terminated row whose end is after 1 January
					// 1910. Any other case falls through to null.
					if (objHistory.IsTerminated && dtTerminated > new DateTime(1910, 1, 1))
					{
						return dtTerminated;							
					}
				}

				return null;


				
			}

			/// <summary>
			/// Returns null when the employee is not employed on the day, even if a department link
			/// covers it.
			/// </summary>
			public CLanvatiaDepartment ActiveDepartmentAtDate(DateTime dtSelected)
			{
				if(!IsActiveAtDate(dtSelected))
				{
					return null;
				}


				if (LanvatiaDepartmentLanvatiaEmployees.Count > 0)
				{
					// Among the links that cover the day, the one with the latest Date_From wins,
					// so a newer transfer replaces an older open link.
					CLanvatiaDepartmentLanvatiaEmployee objDeptHistory = LanvatiaDepartmentLanvatiaEmployees.Where(x=>x.Date_From.Date <= dtSelected.Date && (!x.IsTerminated || x.Date_To.Date >= dtSelected.Date)).OrderByDescending(x=>x.Date_From).FirstOrDefault();
					if(objDeptHistory != null)
					{
						return objDeptHistory.LanvatiaDepartment;
					}

				}

				return null;
			}

            public string GetLastDepartmentNameForPeriod(DateTime dtStart, DateTime dtEnd)
            {
                // Steps backwards from dtEnd to dtStart one day at a time, comparing full DateTime
                // values, and returns the DisplayName of the first covering link it finds. Unlike
                // ActiveDepartmentAtDate, it does not check employment and does not sort, so list
                // order decides when links overlap. Returns "" when no day is covered.
                for (DateTime dtSelected = dtEnd; dtSelected >= dtStart; dtSelected = dtSelected.AddDays(-1))
                {
                    CLanvatiaDepartmentLanvatiaEmployee objDeptHistory = LanvatiaDepartmentLanvatiaEmployees.Where(x => x.Date_From.Date <= dtSelected.Date && (!x.IsTerminated || x.Date_To.Date >= dtSelected.Date)).FirstOrDefault();
                    if (objDeptHistory != null)
                    {
                        return objDeptHistory.LanvatiaDepartment.DisplayName;
                    }
                }

                return "";

            }
			public string DepartmentNameAtDate(DateTime dtCurrent)
			{
				// Returns Name, not the DisplayName used by GetLastDepartmentNameForPeriod, and
				// "N/A" when there is no active department.
				CLanvatiaDepartment objDepartment = ActiveDepartmentAtDate(dtCurrent);

				if(objDepartment != null)
				{
					return objDepartment.Name;
				}

				return "N/A";
			}

			public int ActiveDepartmentIDAtDate(DateTime dtSelected)
			{
				// Returns -1 when there is no active department. ActiveDepartmentAtDate, with its
				// history and link scans, runs twice when one exists.
				if (ActiveDepartmentAtDate(dtSelected) != null)
				{
					return ActiveDepartmentAtDate(dtSelected).LanvatiaDepartmentID;
				}

				return -1;
			}


			public bool WorkingShiftOnDay(CGroupAllocationList lstGroupAllocations, DateTime dtDay)
			{
				// Keeps the allocations whose department is the one active on dtDay. When there is
				// none the ID is -1, which matches only allocations with department ID -1. The
				// department is worked out again for every allocation tested.
				List<CGroupAllocation> lstAllocations = lstGroupAllocations.Where(x=>x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(dtDay)).ToList();

				foreach(CGroupAllocation objAllocation in lstAllocations)
				{
					foreach(CGroupGroupAllocation objGroupAllocation in objAllocation.GroupGroupAllocations)
					{
						// Each weekday is checked against the matching WorkDay_ flag. The first
						// group of any kept allocation that works that weekday returns true.
						switch(dtDay.DayOfWeek)
						{
							case DayOfWeek.Friday:
								if(objGroupAllocation.Group.WorkDay_Friday)
								{
									return true;
								}
								break;
							case DayOfWeek.Monday:
								if(objGroupAllocation.Group.WorkDay_Monday)
								{
									return true;
								}
								break;
							case DayOfWeek.Saturday:
								if(objGroupAllocation.Group.WorkDay_Saturday)
								{
									return true;
								}
								break;
							case DayOfWeek.Sunday:
								if(objGroupAllocation.Group.WorkDay_Sunday)
								{
									return true;
								}
								break;
							case DayOfWeek.Thursday:
								if(objGroupAllocation.Group.WorkDay_Thursday)
								{
									return true;
								}
								break;
							case DayOfWeek.Tuesday:
								if(objGroupAllocation.Group.WorkDay_Tuesday)
								{
									return true;
								}
								break;
							case DayOfWeek.Wednesday:
								if(objGroupAllocation.Group.WorkDay_Wednesday)
								{
									return true;
								}
								break;
							default:
								break;			


						}
					}
				}
				return false;

			}

            public bool ActiveShiftOnDay(CGroupAllocationList lstGroupAllocations, DateTime dtDay)
            {
                // Same department filter as WorkingShiftOnDay, but the day test goes through
                // g_GlobalData.DayFallsinWorkingGroup and then two extra checks.
                List<CGroupAllocation> lstAllocations = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(dtDay)).ToList();

                foreach (CGroupAllocation objAllocation in lstAllocations)
                {
                    foreach (CGroupGroupAllocation objGroupAllocation in objAllocation.GroupGroupAllocations)
                    {
                        if (IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroup(dtDay, objGroupAllocation.Group, objGroupAllocation.Group.SpecialDays, false))
                        {
                            // When a group has special days, the day must be one of them; an empty
                            // or null list skips this check.
                            if (objGroupAllocation.Group.SpecialDays == null || objGroupAllocation.Group.SpecialDays.Count == 0 || objGroupAllocation.Group.SpecialDays.Contains(dtDay))
                            {
                                // A day listed among the group's exception days is rejected even
                                // after passing the checks above.
                                if (objGroupAllocation.Group.ExceptionDays == null || objGroupAllocation.Group.ExceptionDays.Count == 0 || !objGroupAllocation.Group.ExceptionDays.Contains(dtDay))
                                {
                                    return true;
                                }
                            }

                        }
                    }
                }
                return false;
            }
            public CGroupAllocation GroupAllocation
            {
                // Loaded once, from the department active at the moment of first read.
                // SingleOrDefault throws when more than one allocation matches; the catch then
                // leaves the cache null, so the lookup runs again on the next read.
                get 
                {
                    if (m_GroupAllocation == null)
                    {
                        try
                        {
                            m_GroupAllocation = GroupAllocationList.SingleOrDefault(x=>x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(DateTime.Now));
                        }
                        catch (Exception)
                        {
                            
                        }

                    }

                    return m_GroupAllocation;

                }
                set { m_GroupAllocation = value; }
            }
            public CGroupAllocationList GroupAllocationList
            {
                get 
                {
                    // Built once with a filter on the department active now, then reloaded from
                    // the database. Later reads return the same list, even after the department
                    // has changed.
                    if (m_lstGroupAllocations == null)
                    {
                        m_lstGroupAllocations = new CGroupAllocationList(false);
                        m_lstGroupAllocations.AddFilter(CGroupAllocation.Fields.LanvatiaDepartmentID, FieldComparer.Equal, ActiveDepartmentIDAtDate(DateTime.Now));
                        m_lstGroupAllocations.Reload();
                    }

                    return m_lstGroupAllocations;
                }
                
            }

            public List<CGroupAllocation> GroupAllocationListAtDate(DateTime dtDate)
            {
                // Filters the cached list, which holds only today's department. If dtDate falls in
                // a different department, the result is empty. Example: department 5 today and
                // department 3 on dtDate gives no allocations.
                return GroupAllocationList.Where(x => x.LanvatiaDepartmentID == ActiveDepartmentIDAtDate(dtDate)).ToList();
            }

			public bool isOnLeave(DateTime dtDay)
			{
				// Leave counts only on a day where DayFallsinWorkingGroupNormal returns a positive
				// value. Otherwise the result is false without querying leave.
				if(IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroupNormal(this, dtDay, true, true) > 0)
				{
					// Matches leave whose range touches any moment of the day, from 00:00:00 to
					// 23:59:59.
					CLeaveList objLeaveList = new CLeaveList(@"
select * from tblLeave where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @" and
LeaveTakenFrom <= '" + Date.GetSQLDate(dtDay) + @" 23:59:59' and LeaveTakenTo >= '" + Date.GetSQLDate(dtDay) + @" 00:00:00'
");
						
					if(objLeaveList.Count > 0)
					{					
						return true;
					}
				}
                
				return false;
			}

			public string GetLeaveDescriptionForDay(DateTime dtDay)
			{
				// Reads the cached Leaves list rather than querying, so leave saved after the list
				// was loaded is missed until ClearObjects runs. Returns the type name of the first
				// covering leave, or "" when there is none.
				if(Leaves.FirstOrDefault(x=>x.LeaveTakenFrom.Date <= dtDay.Date && x.LeaveTakenTo.Date >= dtDay.Date) != null)
				{
					return Leaves.FirstOrDefault(x=>x.LeaveTakenFrom.Date <= dtDay.Date && x.LeaveTakenTo.Date >= dtDay.Date).LeaveType.Name;
				}
				return "";
			}

			public IEnumerable<CLeave> GetLeaveListForDay(DateTime dtDay)
			{
				// Runs a fresh query on every call with the same whole-day overlap as isOnLeave,
				// but skips the working-day check.
				CLeaveList objLeaveList = new CLeaveList(@"
select * from tblLeave where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @" and
LeaveTakenFrom <= '" + Date.GetSQLDate(dtDay) + @" 23:59:59' and LeaveTakenTo >= '" + Date.GetSQLDate(dtDay) + @" 00:00:00'
");
				return objLeaveList.ToList();
			}

			/// <summary>
			/// Fixed fields with IDs 1 to 16 set a property in memory only; the employee must be
			/// saved afterwards. A fixed ID outside that range is ignored. Non-fixed fields are
			/// written straight away as their own custom field rows.
			/// </summary>
			public void SetUserFixedAndCustomFieldValue(CLanvatiaCustomField field, string sValue)
			{
                if (field.IsFixed)
                {
                    if (field.LanvatiaCustomFieldID == 1)
                    {
                        IDNumber = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 2)
                    {
                        Title = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 3)
                    {
                        Firstname = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 4)
                    {
                        Lastname = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 5)
                    {
                        KnownAsName = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 6)
                    {
                        JobGrade = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 7)
                    {
                        JobTitle = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 8)
                    {
                        TelNumber = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 9)
                    {
                        CellNumber = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 10)
                    {
                        FaxNumber = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 11)
                    {
                        Email = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 12)
                    {
                        // DateTime.Parse follows the current culture and throws FormatException on
                        // text it cannot read, leaving the birth date unchanged.
                        Date_BirthDate = DateTime.Parse(sValue);
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 13)
                    {
                        ClockSystemCode = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 14)
                    {
                        FirstnameAndSurname = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 15)
                    {
                        VIPCompanyID = sValue;
                        return;
                    }

                    if (field.LanvatiaCustomFieldID == 16)
                    {
                        VIPEmployeeID = sValue;
                        return;
                    }
                    
                }
                else
                {
                    // The row is built from this employee's ID and the field ID, so the employee
                    // needs its key before a custom value is set.
                    CLanvatiaEmployeeCustomField objLanvatiaEmployeeCustom  = new CLanvatiaEmployeeCustomField(LanvatiaEmployeeID, field.LanvatiaCustomFieldID);
                    objLanvatiaEmployeeCustom.Value = sValue;
                    objLanvatiaEmployeeCustom.Save();

                    // Adding to the list reads LanvatiaEmployeeCustomFields first, which loads the
                    // list from the database if it is not loaded yet.
                    LanvatiaEmployeeCustomFields.Add(objLanvatiaEmployeeCustom);
                }

			}

			/// <summary>
			/// Mirror of SetUserFixedAndCustomFieldValue, using the same ID-to-property mapping.
			/// Returns "" for an unmapped fixed ID or a custom field the employee has no row for.
			/// </summary>
			public string GetUserFixedAndCustomFieldValue(CLanvatiaCustomField field)
			{
                if (field.IsFixed)
                {
                    if (field.LanvatiaCustomFieldID == 1)
                    {
                        return IDNumber;
                    }

                    if (field.LanvatiaCustomFieldID == 2)
                    {
                        return Title;
                    }

                    if (field.LanvatiaCustomFieldID == 3)
                    {
                        return Firstname;
                    }

                    if (field.LanvatiaCustomFieldID == 4)
                    {
                        return Lastname;
                    }

                    if (field.LanvatiaCustomFieldID == 5)
                    {
                        return KnownAsName;
                    }

                    if (field.LanvatiaCustomFieldID == 6)
                    {
                        return JobGrade;
                    }

                    if (field.LanvatiaCustomFieldID == 7)
                    {
                        return JobTitle;
                    }

                    if (field.LanvatiaCustomFieldID == 8)
                    {
                        return TelNumber;
                    }

                    if (field.LanvatiaCustomFieldID == 9)
                    {
                        return CellNumber;
                    }

                    if (field.LanvatiaCustomFieldID == 10)
                    {
                        return FaxNumber;
                    }

                    if (field.LanvatiaCustomFieldID == 11)
                    {
                        return Email;
                    }

                    if (field.LanvatiaCustomFieldID == 12)
                    {
                        // The birth date comes back as display text from Date.GetDateDisplay, not
                        // in a form that is guaranteed to round-trip through DateTime.Parse in the
                        // setter.
                        return Date.GetDateDisplay(Date_BirthDate);
                    }

                    if (field.LanvatiaCustomFieldID == 13)
                    {
                        return ClockSystemCode ;
                    }

                    if (field.LanvatiaCustomFieldID == 14)
                    {
                        return FirstnameAndSurname;
                    }

                    if (field.LanvatiaCustomFieldID == 15)
                    {
                        return VIPCompanyID;
                    }

                    if (field.LanvatiaCustomFieldID == 16)
                    {
                        return VIPEmployeeID;
                    }
                    
                }
                else
                {
                    // Takes the first cached row for the field, so the list must be loaded or
                    // refreshed for the value to be current.
                    if (LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == field.LanvatiaCustomFieldID) != null)
                    {
                        return LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == field.LanvatiaCustomFieldID).Value;
                    }

                }

                return "";
			}

			public void SetUserValueByVIPColumn(CVIPColumn col, string sValue, CLanvatiaCustomFieldVIPColumnList cusList)
			{
				// Finds the custom field mapped to this column. An unmapped column makes the call
				// do nothing.
				CLanvatiaCustomField objCustom = cusList.FirstOrDefault(x=>x.VIPColumnID == col.VIPColumnID) != null ? cusList.FirstOrDefault(x=>x.VIPColumnID == col.VIPColumnID).LanvatiaCustomField : null;
				if(objCustom !=null)
				{
					SetUserFixedAndCustomFieldValue(objCustom, sValue);
				}

			}
			/// <summary>
			/// Removes the employee and every dependent row listed below, children before parents.
			/// Rows that reference a table are deleted before that table's rows. IsLocked is not
			/// checked here, so locked time and export rows are removed too.
			/// </summary>
			public void DeleteEmployee()
			{
				CAccess objAccess = new CAccess();

                // Log entry logs reference log entries, so they must go before tblLogEntry is
                // cleared further down.
                objAccess.ExecuteDelete(@"
delete from tblLogEntryLog
where LogEntryID in (select LogEntryID from tblLogEntry where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @")
");

				objAccess.ExecuteDelete(@"delete from tblLanvatiaEmployeeCalculationLog where LanvatiaEmployeeID = " + LanvatiaEmployeeID);
				objAccess.ExecuteDelete(@"delete from tblLanvatiaEmployeeError where LanvatiaEmployeeID = " + LanvatiaEmployeeID);

				// Leave and export links of the daily summaries are removed while the summaries
				// still exist, because the subqueries find them through tblLogEntryDailySummary.
				objAccess.ExecuteDelete(@"delete from tblLogEntryDailySummaryLeave
where exists (select LogEntryDailySummaryID from tblLogEntryDailySummary
where tblLogEntryDailySummary.LogEntryDailySummaryID = tblLogEntryDailySummaryLeave.LogEntryDailySummaryID and 
LanvatiaEmployeeID = " + LanvatiaEmployeeID + ")");

				objAccess.ExecuteDelete(@"
delete from tblExportBatchRunColumnLogEntryDailySummary
where exists (select LogEntryDailySummaryID from tblLogEntryDailySummary
where tblLogEntryDailySummary.LogEntryDailySummaryID = tblExportBatchRunColumnLogEntryDailySummary.LogEntryDailySummaryID and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @")
");

				// Leave rows go only after the summary leave links that point at them are gone.
				objAccess.ExecuteDelete(@"delete from tblLeave where LanvatiaEmployeeID = " + LanvatiaEmployeeID);


				objAccess.ExecuteDelete(@"delete from tblLanvatiaDepartmentLanvatiaEmployee where LanvatiaEmployeeID = " + LanvatiaEmployeeID);
				objAccess.ExecuteDelete(@"delete from tblLanvatiaEmployeeEmployementHistory where LanvatiaEmployeeID = " + LanvatiaEmployeeID);
				objAccess.ExecuteDelete(@"delete from tblLanvatiaEmployeeCustomField where LanvatiaEmployeeID = " + LanvatiaEmployeeID);

				// Export links found through the employee's export column rows, covering links not
				// reached through daily summaries above.
				objAccess.ExecuteDelete(@"delete from tblExportBatchRunColumnLogEntryDailySummary  
where exists (select ExportBatchRunExportBatchColumnID from tblExportBatchRunExportBatchColumn
where tblExportBatchRunColumnLogEntryDailySummary.ExportBatchRunExportBatchColumnID = tblExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID and 
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @")
");


				objAccess.ExecuteDelete(@"
delete from tblExportBatchRunColumnUpdate
where ExportBatchRunExportBatchColumnID in (
select ExportBatchRunExportBatchColumnID from tblExportBatchRunExportBatchColumn
where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
)
");

				// Column rows are removed only after their column updates and summary links are
				// gone.
				objAccess.ExecuteDelete(@"
delete from tblExportBatchRunExportBatchColumn
where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
");

				objAccess.ExecuteDelete(@"
delete from tblLanvatiaEmployeeExportBatchRunLog
Where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
");

				// Summary instance links must go before the daily summaries they reference.
				objAccess.ExecuteDelete(@"
delete from tblLogEntryDailySummaryInstance
where exists (select LogEntryDailySummaryID from tblLogEntryDailySummary
where tblLogEntryDailySummary.LogEntryDailySummaryID = tblLogEntryDailySummaryInstance.LogEntryDailySummaryID and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + ")");
				objAccess.ExecuteDelete(@"
delete from tblLogEntryDailySummary
where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
");

				objAccess.ExecuteDelete(@"delete from tblLogEntryInstance where LanvatiaEmployeeID = " + LanvatiaEmployeeID);
				objAccess.ExecuteDelete(@"delete from tblLogEntry where LanvatiaEmployeeID = " + LanvatiaEmployeeID);

				// The employee row itself is last, once no deleted child table still points at it.
				objAccess.ExecuteDelete(@"delete from tblLanvatiaEmployee where LanvatiaEmployeeID = " + LanvatiaEmployeeID);

			}

			public string ActiveCode
			{
				get
				{
					// The same display setting as CodeFirstnameLastname: empty or "Clock System
					// Code" gives ClockSystemCode, anything else gives VIPEmployeeID.
					if (CSetting.GetValue("employeedisplay", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
					{
						return ClockSystemCode;
					}
					else
					{
						return VIPEmployeeID;
					}
				}
			}

            /// <summary>
            /// Instances overlapping the range, bounds included. The bounds keep only hour and
            /// minute, with seconds written as 00 and no zero padding. Example: 07:05:40 becomes
            /// "7:5:00".
            /// </summary>
            public CLogEntryInstanceList GetLogEntryInstanceList(DateTime dtStart, DateTime dtEnd)
            {
                return new CLogEntryInstanceList(@"
select * from tblLogEntryInstance 
Where EndTime >= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @":00'
and StartTime <= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @":00' and LanvatiaEmployeeID = " + this.LanvatiaEmployeeID);
            }

            /// <summary>
            /// Builds a comma-separated ID list, for example "3,8,12", for one query covering
            /// several employees. Unlike the instance overload, both overlap tests are strict and
            /// the times come from Date.GetSQLTime.
            /// </summary>
            public static CLogEntryInstanceList GetLogEntryInstanceList(CLanvatiaEmployeeList lstLanvatiaEmployees, DateTime dtStart, DateTime dtEnd)
            {
                string sLanvatiaEmployeeIDS = "";
                foreach (CLanvatiaEmployee objLanvatiaEmployee in lstLanvatiaEmployees)
                {
                    sLanvatiaEmployeeIDS += (sLanvatiaEmployeeIDS == "" ? objLanvatiaEmployee.LanvatiaEmployeeID.ToString() : "," + objLanvatiaEmployee.LanvatiaEmployeeID);
                }
                return new CLogEntryInstanceList(@"
                select * from tblLogEntryInstance
                where LanvatiaEmployeeID in (" + sLanvatiaEmployeeIDS + @")
                and EndTime > '" + Date.GetSQLDate(dtStart) + " " + Date.GetSQLTime(dtStart) + @"' and StartTime < ' " + Date.GetSQLDate(dtEnd) + " " + Date.GetSQLTime(dtEnd) + @"'
                ");
            }


            public CLogEntryList GetLogEntryList(DateTime dtStart, DateTime dtEnd)
            {
                // Same overlap rule and hour:minute bounds as GetLogEntryInstanceList, but for raw
                // log entries.
                return new CLogEntryList(@"
select * from tblLogEntry
Where EndTime >= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @":00'
and StartTime <= '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @":00' and LanvatiaEmployeeID = " + this.LanvatiaEmployeeID);
            }

			/// <summary>
			/// Creates and saves a one-day leave record. Days and hours come from the employee's
			/// shifts on that date.
			/// </summary>
			public CLeave CreateLeaveForDay(int iLeaveTypeID, int iLeaveReasonCodeID, DateTime dtSelected)
			{
				CLeave objLeave = CLeave.New();
				objLeave.AutoCalculateDays = true;
				objLeave.AutoCalculateHours = true;
				objLeave.Comments = "";
				objLeave.DaysTaken = CLeave.CalculateDaysFromShifts(dtSelected, dtSelected, LanvatiaEmployeeID, true);
				objLeave.HoursTaken = CLeave.CalculateHoursFromShifts(dtSelected, dtSelected, LanvatiaEmployeeID, true);
				objLeave.IsIncludePublicHolidays = true;
				// ReasonCodeID must be set first, because the next line reads
				// ReasonCode.Description through it.
				objLeave.ReasonCodeID = iLeaveReasonCodeID;
				objLeave.LeaveReason = objLeave.ReasonCode.Description;
				objLeave.NoteRecieved = false;
				objLeave.NoteRequired = false;
				objLeave.LanvatiaEmployeeID = LanvatiaEmployeeID;
				objLeave.LeaveTakenFrom = dtSelected;
				objLeave.LeaveTakenTo = dtSelected;
				objLeave.LeaveTypeID = iLeaveTypeID;
				objLeave.Save();

				return objLeave;
			}

			/// <summary>
			/// Creates the log entries for requested absenteeism.  Will call start and end events.  This method will all call RemoveLogEntryInstances for the absence to delete those log events.
			/// </summary>
			/// <param name="objAbsenteeism"></param>
			public void CreateLogEntriesForAbsenteeism(CAbsenteeism objAbsenteeism)
			{
				// Removes the log entry instances of any earlier start and end entries, then
				// creates new entries from the absence date and the shift times. Event 1 marks the
				// start and event 2 the end. The new entry IDs are saved back on the absenteeism
				// record.
				if(objAbsenteeism.StartLogEntryID > 0)
				{
					objAbsenteeism.StartLogEntry.RemoveLogEntryInstances();
				}
				if(objAbsenteeism.EndLogEntryID > 0)
				{
					objAbsenteeism.EndLogEntry.RemoveLogEntryInstances();
				}

				CShift objShift = objAbsenteeism.Shift;

				CLogEntry objStart = CreateLogEntry(new DateTime(objAbsenteeism.Date_Absent.Year, objAbsenteeism.Date_Absent.Month, objAbsenteeism.Date_Absent.Day, objShift.Time_ShiftStart.Hour, objShift.Time_ShiftStart.Minute,0 ), 1);
				DateTime dtEnd = new DateTime(objAbsenteeism.Date_Absent.Year, objAbsenteeism.Date_Absent.Month, objAbsenteeism.Date_Absent.Day, objShift.Time_ShiftEnd.Hour, objShift.Time_ShiftEnd.Minute,0 );

                // An end time of day earlier than the start means the shift crosses midnight.
                // Example: a 22:00–06:00 shift on the 10th gives a start at 22:00 on the 10th and
                // an end at 06:00 on the 11th. Equal times keep the same day.
                if (objShift.Time_ShiftEnd.TimeOfDay.Ticks < objShift.Time_ShiftStart.TimeOfDay.Ticks)
				{
					dtEnd = dtEnd.AddDays(1);
				}
				CLogEntry objEnd = CreateLogEntry(dtEnd, 2);

				objAbsenteeism.StartLogEntryID = objStart.LogEntryID;
				objAbsenteeism.EndLogEntryID = objEnd.LogEntryID;
				objAbsenteeism.Save();

			}

			/// <summary>
			/// Saves at once so that LogEntryID is assigned when the entry is returned;
			/// CreateLogEntriesForAbsenteeism relies on this.
			/// </summary>
			public CLogEntry CreateLogEntry(DateTime dtStart, int iEventID)
			{
				CLogEntry objStart = new CLogEntry();
				objStart.LoggedTime = dtStart;
				objStart.LogEntryEventID = iEventID;
				objStart.ReaderName = "";
				objStart.IsDisabled = false;
				objStart.Date_Updated = DateTime.Now;
				objStart.LanvatiaEmployeeID =LanvatiaEmployeeID;
				objStart.Save();

				return objStart;
			}

			public void RecalculateForPeriod(DateTime dtFrom, DateTime dtTo, bool UpdateNewOnly)
			{
				// Hands the period to CTimeEntryFactory with fixed option values; only
				// UpdateNewOnly comes from the caller.
				IXLEVEX.TimeEntryFactory.CTimeEntryFactory objFactory = new IXLEVEX.TimeEntryFactory.CTimeEntryFactory(this);
				objFactory.ExecuteCalculations(dtFrom, dtTo,true, false, UpdateNewOnly,true,true, null, false);
			}

			public CLanvatiaEmployeeEmployementHistory StartedEndedWorkingWithinPeriod(DateTime dtFrom, DateTime dtTo)
			{
				foreach(CLanvatiaEmployeeEmployementHistory objEmpHistory in LanvatiaEmployeeEmployementHistories)
				{
					// Terminated rows count when they overlap the period. Open rows count when
					// they started by dtTo. The first such row in list order is returned, not the
					// latest one.
					if((objEmpHistory.IsTerminated && objEmpHistory.Date_FromEmployed.Date <= dtTo.Date && objEmpHistory.Date_ToEmployed.Date >= dtFrom.Date) ||
						(!objEmpHistory.IsTerminated && objEmpHistory.Date_FromEmployed.Date <= dtTo.Date))
					{
						return objEmpHistory;
					}
				}

				return null;
			}

			public void DownloadPortraits()
			{
				// Settings are read and decrypted on the calling thread before the worker starts.
				string sFTPAddress = objEncrypt.DecreyptText(CSetting.GetValue("LanvatiaEmployeeFTPAddress"));
				string sFTPUsername = objEncrypt.DecreyptText(CSetting.GetValue("LanvatiaEmployeeFTPUsername"));
				string sFTPPassword = objEncrypt.DecreyptText(CSetting.GetValue("LanvatiaEmployeeFTPPassword"));
				string sFTPPort = objEncrypt.DecreyptText(CSetting.GetValue("LanvatiaEmployeeFTPPort"));

				BackgroundWorker bwDownload = new BackgroundWorker();
				bwDownload.WorkerReportsProgress = true;
				// The work runs on a BackgroundWorker thread, so the caller returns right away and
				// must wait for PortraitsDownloaded.
				bwDownload.DoWork += (s, e) =>
				{
					try
					{
						mitaliaFTP objFTP = new mitaliaFTP(sFTPAddress, sFTPUsername, sFTPPassword, bwDownload, sFTPPort);
						// Files are saved under an Images folder next to the executable;
						// CreateDirectory does nothing when the folder exists.
						string sImagePath = Application.StartupPath + "\\Images\\";
						Directory.CreateDirectory(sImagePath);
						objFTP.DownloadFile(sImagePath + EmployeeImage, "EmployeePortraits\\" + EmployeeImage);
						objFTP.DownloadFile(sImagePath + EmployeeImageThumbnail, "EmployeePortraits\\" + EmployeeImageThumbnail);
					}
					catch (Exception)
					{
					}
				};
				// RunWorkerCompleted fires after DoWork even when a download threw, since the
				// exception was caught inside DoWork.
				bwDownload.RunWorkerCompleted += (s, e) =>
				{
					if (PortraitsDownloaded != null)
					{
						PortraitsDownloaded();
					}
				};
				bwDownload.RunWorkerAsync();
			}

			public void RemoveAll(DateTime dtFrom, DateTime dtTo)
			{
				// The order matters: the export links to summaries and columns go first, then the
				// summaries and instances, then the export columns.
				RemoveExportTimeValues(dtFrom, dtTo);
				RemoveTimeValues(dtFrom, dtTo);
				RemoveExportValues(dtFrom, dtTo);
			}

			public void RemoveExportTimeValues(DateTime dtFrom, DateTime dtTo)
			{
				CAccess objAccess = new CAccess();

				// Removes export links to unlocked daily summaries whose RegistryDate falls from
				// 00:00:00 on dtFrom to 23:59:59 on dtTo. Dates are written as unpadded
				// year/month/day, for example "2024/3/5".
				string sQuery = @"
delete from tblExportBatchRunColumnLogEntryDailySummary
where exists (select LogEntryDailySummaryID from tblLogEntryDailySummary
where tblLogEntryDailySummary.LogEntryDailySummaryID = tblExportBatchRunColumnLogEntryDailySummary.LogEntryDailySummaryID and (IsLocked is null or IsLocked = 0) and
RegistryDate >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + @" 00:00:00' and 
RegistryDate <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + @" 23:59:59' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @")
";
				objAccess.ExecuteDelete(sQuery);

				// Removes export links to unlocked export columns that overlap the period; the
				// column's own lock flag is what is checked.
				sQuery = @"
delete from tblExportBatchRunColumnLogEntryDailySummary  
where exists (select ExportBatchRunExportBatchColumnID from tblExportBatchRunExportBatchColumn
where tblExportBatchRunColumnLogEntryDailySummary.ExportBatchRunExportBatchColumnID = tblExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID and (IsLocked is null or IsLocked = 0) and
DateEnd >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + @" 00:00:00' and 
DateStart <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + @" 23:59:59' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @")
";
				objAccess.ExecuteDelete(sQuery);
			}

			public void RemoveTimeValues(DateTime dtFrom, DateTime dtTo)
			{
				CAccess objAccess = new CAccess();

				// Summary leave links go for any leave that overlaps the period, locked summaries
				// included, so the daily summaries can be deleted later.
				string sQuery = @"
delete from tblLogEntryDailySummaryLeave
where LeaveID in 
(
select LeaveID from tblLeave 
where LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
and LeaveTakenFrom <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + @" 23:59:59'
and LeaveTakenTo >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + @" 00:00:00'
)

";
				objAccess.ExecuteDelete(sQuery);

				// Marks the unlocked summaries in range for deletion. These bounds keep the full
				// times from Date.GetSQLTime, not whole days, so a dtTo at midnight excludes the
				// rest of that day.
				sQuery = @"
update tblLogEntryDailySummary
set ToBeDeleted = 1
where (IsLocked is null or IsLocked = 0) and LanvatiaEmployeeID = " + LanvatiaEmployeeID + @" and
            RegistryDate >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + @"' and 
            RegistryDate <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + @"' 
";
				objAccess.ExecuteUpdate(sQuery);

				// Clears instance links of every flagged, unlocked summary of this employee,
				// including flagged rows outside the period.
				sQuery = @"
delete from tblLogEntryDailySummaryInstance
Where LogEntryDailySummaryID in 
(
select LogEntryDailySummaryID from tblLogentrydailysummary
where ToBeDeleted = 1 and (IsLocked is null or IsLocked = 0) and LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
)";
				objAccess.ExecuteDelete(sQuery);

				// Deletes only the flagged summaries whose RegistryDate falls inside the same
				// bounds used for flagging.
				sQuery = @"
delete from tblLogEntryDailySummary
where (IsLocked is null or IsLocked = 0) and LanvatiaEmployeeID = " + LanvatiaEmployeeID + @" and ToBeDeleted = 1
and RegistryDate >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + @"'
and RegistryDate <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + @"' 
";
				objAccess.ExecuteDelete(sQuery);

				// Removes split references that point at instances about to be deleted, so none
				// are left pointing at a missing row.
				sQuery = @"
update tblLogEntryInstance set SplitLogEntryInstanceID = null
where  SPlitLogEntryInstanceID in (
select LogEntryInstanceID from tblLogEntryInstance
where (IsLocked is null or IsLocked = 0) and
StartTime >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + @"' and 
EndTime <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + @"' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
)
";
				objAccess.ExecuteDelete(sQuery);

				// Only unlocked instances lying entirely within the range are deleted; instances
				// that cross either bound stay.
				sQuery = @"
delete from tblLogEntryInstance
where (IsLocked is null or IsLocked = 0) and
StartTime >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + @"' and 
EndTime <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + @"' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
";
				objAccess.ExecuteDelete(sQuery);

				// Unlocked error rows of this employee inside the range are removed together with
				// the time data.
				sQuery = @"
delete from tblLanvatiaEmployeeError
where (IsLocked is null or IsLocked = 0) and
ErrorDate >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + @"' and 
ErrorDate <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + @"' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
";
				objAccess.ExecuteDelete(sQuery);
			}

			public void RemoveExportValues(DateTime dtFrom, DateTime dtTo)
			{
				CAccess objAccess = new CAccess();

				// Column updates go before their unlocked export column rows. The overlap uses
				// whole days from dtFrom to dtTo.
				string sQuery = @"
delete from tblExportBatchRunColumnUpdate
where ExportBatchRunExportBatchColumnID in (
select ExportBatchRunExportBatchColumnID from tblExportBatchRunExportBatchColumn
where (IsLocked is null or IsLocked = 0) and
DateEnd >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + @" 00:00:00' and 
DateStart <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + @" 23:59:59' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
)
";
				objAccess.ExecuteDelete(sQuery);

				// Deletes the unlocked column rows that overlap the period once their updates are
				// gone.
				sQuery = @"
delete from tblExportBatchRunExportBatchColumn
where (IsLocked is null or IsLocked = 0) and
DateEnd >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + @" 00:00:00' and 
DateStart <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + @" 23:59:59' and
LanvatiaEmployeeID = " + LanvatiaEmployeeID + @"
";
				objAccess.ExecuteDelete(sQuery);
			}

			#region Special Class Functions add your user code here
			#endregion
        #endregion       
		
		#region Constructors
		/// <summary>
		/// Public constructor.
		/// </summary>
		public CLanvatiaEmployee()
		{
		}
		/// <summary>
		/// Public constructor that automatically loads data matching given ID.
		/// </summary>
		/// <param name="intLanvatiaEmployeeID">ID of record to match for auto loading.</param>
		public CLanvatiaEmployee(int intLanvatiaEmployeeID)
		{
			// The key must be set before Load, because QueryForLoad builds its WHERE clause from
			// it.
			m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;
			Load();
		}
		#endregion
		#region Initialize Values
		/// <summary>
		/// Initialize all member variables to safe default values.
		/// </summary>
		protected override void InitializeValues()
		{
			// Resets every field but the key, marks the object as changed and drops the child list
			// caches.
			m_strClockSystemID = "";
			m_strEmployeeCode = "";
			m_strIDNumber = "";
			m_strTitle = "";
			m_strFirstname = "";
			m_strLastname = "";
			m_strKnownAsName = "";
			m_strJobGrade = "";
			m_strJobTitle = "";
			m_strTelNumber = "";
			m_strCellNumber = "";
			m_strFaxNumber = "";
			m_strEmail = "";
			m_dtDate_BirthDate = new DateTime();
			m_strClockSystemCode = "";
			m_strVIPCompanyID = "";
			m_strVIPEmployeeID = "";
			m_strFirstnameAndSurname = "";
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
			m_blnShouldSyncFromVIP = false;
			m_strEmployeeImage = "";
			m_strEmployeeImageThumbnail = "";
			FnValuesUpdated = true;
			ClearObjects();
		}
		#endregion
		#region Code methods
		/// <summary>
		/// Determines whether a record with the same primary key does not already exist in the database. 
		/// </summary>
		/// <returns>true if record can be inserted; otherwise false.</returns>
        protected override bool CanInsert()
		{
			// A key of 0 gets the next free ID from the table before inserting. The insert goes
			// ahead only when the key ends up positive.
			if(LanvatiaEmployeeID == 0)
			{
				m_intLanvatiaEmployeeID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployee");
			}
			return LanvatiaEmployeeID > 0 ;
		}

		/// <summary>
		/// Loads this object from the given datatable row.
		/// </summary>
		/// <param name="dtDataSource">Datatable to load from.</param>
		/// <param name="intIndex">Index of row to load from.</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Null cells fall back to "", new DateTime(), 0 or false. The direct casts expect the
			// columns to come back with matching .NET types.
			m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
			m_strClockSystemID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? "");
			m_strEmployeeCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EmployeeCode") ?? "");
			m_strIDNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IDNumber") ?? "");
			m_strTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Title") ?? "");
			m_strFirstname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Firstname") ?? "");
			m_strLastname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Lastname") ?? "");
			m_strKnownAsName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "KnownAsName") ?? "");
			m_strJobGrade = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "JobGrade") ?? "");
			m_strJobTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "JobTitle") ?? "");
			m_strTelNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TelNumber") ?? "");
			m_strCellNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CellNumber") ?? "");
			m_strFaxNumber = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FaxNumber") ?? "");
			m_strEmail = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Email") ?? "");
			m_dtDate_BirthDate = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_BirthDate") ?? new DateTime());
			m_strClockSystemCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemCode") ?? "");
			m_strVIPCompanyID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPCompanyID") ?? "");
			m_strVIPEmployeeID = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPEmployeeID") ?? "");
			m_strFirstnameAndSurname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FirstnameAndSurname") ?? "");
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
			// Convert.ToBoolean accepts either a bool or a numeric cell value for the flag.
			m_blnShouldSyncFromVIP = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShouldSyncFromVIP") ?? false);
			m_strEmployeeImage = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EmployeeImage") ?? "");
			m_strEmployeeImageThumbnail = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EmployeeImageThumbnail") ?? "");
		}
		/// <summary>
		/// Returns a string that will be used as the select query when checking if a record matching the current primary key exists in the database.
		/// </summary>
		/// <returns>A select query.</returns>
		protected override string QueryForCheckExists()
		{
			return "SELECT [LanvatiaEmployeeID] FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " +  LanvatiaEmployeeID + ")" ;
		}
		/// <summary>
		/// Returns a string that will be used as the select query for the Load() method.
		/// </summary>
		/// <returns>A select query.</returns>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " +  LanvatiaEmployeeID + ")" ;
		}
		/// <summary>
		/// Returns a string that will be used as the insert query for the Insert() and Save() method.
		/// </summary>
		/// <returns>A insert query.</returns>
		protected override string QueryForInsert()
		{
			// The column list and the value list must stay in the same order. Strings go through
			// ENCD.Encode, dates through GetValidDateTimeString, and the flag through
			// CAccess.GetBooleanString.
			return "INSERT INTO tblLanvatiaEmployee ([LanvatiaEmployeeID], [ClockSystemID], [EmployeeCode], [IDNumber], [Title], [Firstname], [Lastname], [KnownAsName], [JobGrade], [JobTitle], [TelNumber], [CellNumber], [FaxNumber], [Email], [Date_BirthDate], [ClockSystemCode], [VIPCompanyID], [VIPEmployeeID], [FirstnameAndSurname], [LastDateModified], [LastDateSynchronised], [ShouldSyncFromVIP], [EmployeeImage], [EmployeeImageThumbnail]) VALUES (" +  m_intLanvatiaEmployeeID + ", '" + ENCD.Encode(m_strClockSystemID) + "', '" + ENCD.Encode(m_strEmployeeCode) + "', '" + ENCD.Encode(m_strIDNumber) + "', '" + ENCD.Encode(m_strTitle) + "', '" + ENCD.Encode(m_strFirstname) + "', '" + ENCD.Encode(m_strLastname) + "', '" + ENCD.Encode(m_strKnownAsName) + "', '" + ENCD.Encode(m_strJobGrade) + "', '" + ENCD.Encode(m_strJobTitle) + "', '" + ENCD.Encode(m_strTelNumber) + "', '" + ENCD.Encode(m_strCellNumber) + "', '" + ENCD.Encode(m_strFaxNumber) + "', '" + ENCD.Encode(m_strEmail) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_BirthDate) + "', '" + ENCD.Encode(m_strClockSystemCode) + "', '" + ENCD.Encode(m_strVIPCompanyID) + "', '" + ENCD.Encode(m_strVIPEmployeeID) + "', '" + ENCD.Encode(m_strFirstnameAndSurname) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + CAccess.GetBooleanString(m_blnShouldSyncFromVIP) + ", '" + ENCD.Encode(m_strEmployeeImage) + "', '" + ENCD.Encode(m_strEmployeeImageThumbnail) + "')";
		}
		/// <summary>
		/// Returns a string that will be used as the update query for the Update() and Save() method.
		/// </summary>
		/// <returns>A update query.</returns>
		protected override string QueryForUpdate()
		{
			// Writes every column but the key, with the same encoding as the insert, matched on
			// LanvatiaEmployeeID.
			return "UPDATE tblLanvatiaEmployee SET [ClockSystemID] = '" + ENCD.Encode(m_strClockSystemID) + "', [EmployeeCode] = '" + ENCD.Encode(m_strEmployeeCode) + "', [IDNumber] = '" + ENCD.Encode(m_strIDNumber) + "', [Title] = '" + ENCD.Encode(m_strTitle) + "', [Firstname] = '" + ENCD.Encode(m_strFirstname) + "', [Lastname] = '" + ENCD.Encode(m_strLastname) + "', [KnownAsName] = '" + ENCD.Encode(m_strKnownAsName) + "', [JobGrade] = '" + ENCD.Encode(m_strJobGrade) + "', [JobTitle] = '" + ENCD.Encode(m_strJobTitle) + "', [TelNumber] = '" + ENCD.Encode(m_strTelNumber) + "', [CellNumber] = '" + ENCD.Encode(m_strCellNumber) + "', [FaxNumber] = '" + ENCD.Encode(m_strFaxNumber) + "', [Email] = '" + ENCD.Encode(m_strEmail) + "', [Date_BirthDate] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_BirthDate) + "', [ClockSystemCode] = '" + ENCD.Encode(m_strClockSystemCode) + "', [VIPCompanyID] = '" + ENCD.Encode(m_strVIPCompanyID) + "', [VIPEmployeeID] = '" + ENCD.Encode(m_strVIPEmployeeID) + "', [FirstnameAndSurname] = '" + ENCD.Encode(m_strFirstnameAndSurname) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [ShouldSyncFromVIP] = " + CAccess.GetBooleanString(m_blnShouldSyncFromVIP) + ", [EmployeeImage] = '" + ENCD.Encode(m_strEmployeeImage) + "', [EmployeeImageThumbnail] = '" + ENCD.Encode(m_strEmployeeImageThumbnail) + "' WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ")" ;
		}
		/// <summary>
		/// Returns a string that will be used as the delete query for the Delete() method.
		/// </summary>
		/// <returns>A delete query.</returns>
		protected override string QueryForDelete()
		{
			// Removes only the employee row; DeleteEmployee clears the dependent tables first.
			return "DELETE FROM tblLanvatiaEmployee WHERE ([LanvatiaEmployeeID] = " +  LanvatiaEmployeeID + ")" ;
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Read-only; the key changes only through the constructor, loading, or CanInsert.
		/// </summary>
		public int LanvatiaEmployeeID
		{
			[DebuggerNonUserCode()]
			get {return m_intLanvatiaEmployeeID;}
		}

		/// <summary>
		/// Each string property below reads through ENCD.Decode and stores the assigned value as
		/// given, marking the record changed.
		/// </summary>
		public string ClockSystemID
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strClockSystemID);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strClockSystemID = value;
				FnValuesUpdated = true;
			}
		}

		public string EmployeeCode
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strEmployeeCode);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strEmployeeCode = value;
				FnValuesUpdated = true;
			}
		}

		public string IDNumber
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strIDNumber);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strIDNumber = value;
				FnValuesUpdated = true;
			}
		}

		public string Title
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strTitle);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strTitle = value;
				FnValuesUpdated = true;
			}
		}

		public string Firstname
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strFirstname);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strFirstname = value;
				FnValuesUpdated = true;
			}
		}

		public string Lastname
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strLastname);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strLastname = value;
				FnValuesUpdated = true;
			}
		}

		public string KnownAsName
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strKnownAsName);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strKnownAsName = value;
				FnValuesUpdated = true;
			}
		}

		public string JobGrade
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strJobGrade);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strJobGrade = value;
				FnValuesUpdated = true;
			}
		}

		public string JobTitle
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strJobTitle);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strJobTitle = value;
				FnValuesUpdated = true;
			}
		}

		public string TelNumber
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strTelNumber);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strTelNumber = value;
				FnValuesUpdated = true;
			}
		}

		public string CellNumber
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strCellNumber);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strCellNumber = value;
				FnValuesUpdated = true;
			}
		}

		public string FaxNumber
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strFaxNumber);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strFaxNumber = value;
				FnValuesUpdated = true;
			}
		}

		public string Email
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strEmail);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strEmail = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Both reading and writing pass through m_objAccess.GetValidDateTime, as do the other date
		/// properties.
		/// </summary>
		public DateTime Date_BirthDate
		{
			[DebuggerNonUserCode()]
			get {return m_objAccess.GetValidDateTime(m_dtDate_BirthDate);}
			[DebuggerNonUserCode()]
			set 
			{
				m_dtDate_BirthDate = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		public string ClockSystemCode
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strClockSystemCode);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strClockSystemCode = value;
				FnValuesUpdated = true;
			}
		}

		public string VIPCompanyID
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strVIPCompanyID);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strVIPCompanyID = value;
				FnValuesUpdated = true;
			}
		}

		public string VIPEmployeeID
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strVIPEmployeeID);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strVIPEmployeeID = value;
				FnValuesUpdated = true;
			}
		}

		public string FirstnameAndSurname
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strFirstnameAndSurname);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strFirstnameAndSurname = value;
				FnValuesUpdated = true;
			}
		}

		public DateTime LastDateModified
		{
			[DebuggerNonUserCode()]
			get {return m_objAccess.GetValidDateTime(m_dtLastDateModified);}
			[DebuggerNonUserCode()]
			set 
			{
				m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		public DateTime LastDateSynchronised
		{
			[DebuggerNonUserCode()]
			get {return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);}
			[DebuggerNonUserCode()]
			set 
			{
				m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// The flag is stored and returned without any encoding.
		/// </summary>
		public bool ShouldSyncFromVIP
		{
			[DebuggerNonUserCode()]
			get {return m_blnShouldSyncFromVIP;}
			[DebuggerNonUserCode()]
			set 
			{
				m_blnShouldSyncFromVIP = value;
				FnValuesUpdated = true;
			}
		}

		public string EmployeeImage
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strEmployeeImage);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strEmployeeImage = value;
				FnValuesUpdated = true;
			}
		}

		public string EmployeeImageThumbnail
		{
			[DebuggerNonUserCode()]
			get {return ENCD.Decode(m_strEmployeeImageThumbnail);}
			[DebuggerNonUserCode()]
			set 
			{
				m_strEmployeeImageThumbnail = value;
				FnValuesUpdated = true;
			}
		}

		#endregion
		#region Child Object Properties

		/// <summary>
		/// Each child list below loads on first read, filtered by the employee ID current at that
		/// moment. Reading one before the key is assigned loads it for ID 0.
		/// </summary>
		public CAbsenteeismList Absenteeisms
		{
			get
			{
				if(m_objAbsenteeisms == null)
				{
					m_objAbsenteeisms = new CAbsenteeismList(CAbsenteeismList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objAbsenteeisms;
			}
			set {m_objAbsenteeisms = value;}
		}

		public CExportBatchRunExportBatchColumnList ExportBatchRunExportBatchColumns
		{
			get
			{
				if(m_objExportBatchRunExportBatchColumns == null)
				{
					m_objExportBatchRunExportBatchColumns = new CExportBatchRunExportBatchColumnList(CExportBatchRunExportBatchColumnList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objExportBatchRunExportBatchColumns;
			}
			set {m_objExportBatchRunExportBatchColumns = value;}
		}

		public CLeaveList Leaves
		{
			get
			{
				if(m_objLeaves == null)
				{
                    // GetLeaveDescriptionForDay reads this cache, so leave added elsewhere shows
                    // up only after ClearObjects.
                    m_objLeaves = new CLeaveList(CLeaveList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);                    
				}
				return m_objLeaves;
			}
			set {m_objLeaves = value;}
		}

		public CLogEntryList LogEntries
		{
			get
			{
				if(m_objLogEntries == null)
				{
					m_objLogEntries = new CLogEntryList(CLogEntryList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLogEntries;
			}
			set {m_objLogEntries = value;}
		}

		public CLogEntryDailySummaryList LogEntryDailySummaries
		{
			get
			{
				if(m_objLogEntryDailySummaries == null)
				{
					m_objLogEntryDailySummaries = new CLogEntryDailySummaryList(CLogEntryDailySummaryList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
                
				return m_objLogEntryDailySummaries;
			}
			set {m_objLogEntryDailySummaries = value;}
		}

		public CLogEntryInstanceList LogEntryInstances
		{
			get
			{
				if(m_objLogEntryInstances == null)
				{
					m_objLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLogEntryInstances;
			}
			set {m_objLogEntryInstances = value;}
		}

		public CLanvatiaDepartmentLanvatiaEmployeeList LanvatiaDepartmentLanvatiaEmployees
		{
			get
			{
				if(m_objLanvatiaDepartmentLanvatiaEmployees == null)
				{
					m_objLanvatiaDepartmentLanvatiaEmployees = new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaDepartmentLanvatiaEmployees;
			}
			set {m_objLanvatiaDepartmentLanvatiaEmployees = value;}
		}

		public CLanvatiaEmployeeCalculationLogList LanvatiaEmployeeCalculationLogs
		{
			get
			{
				if(m_objLanvatiaEmployeeCalculationLogs == null)
				{
					m_objLanvatiaEmployeeCalculationLogs = new CLanvatiaEmployeeCalculationLogList(CLanvatiaEmployeeCalculationLogList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeCalculationLogs;
			}
			set {m_objLanvatiaEmployeeCalculationLogs = value;}
		}

		public CLanvatiaEmployeeCustomFieldList LanvatiaEmployeeCustomFields
		{
			get
			{
				if(m_objLanvatiaEmployeeCustomFields == null)
				{
					m_objLanvatiaEmployeeCustomFields = new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeCustomFields;
			}
			set {m_objLanvatiaEmployeeCustomFields = value;}
		}

		/// <summary>
		/// The date helpers IsActiveAtDate, WasActiveAtDate, IsActiveAtPeriod and
		/// NextExpireDateAfterDate all read this cached history.
		/// </summary>
		public CLanvatiaEmployeeEmployementHistoryList LanvatiaEmployeeEmployementHistories
		{
			get
			{
				if(m_objLanvatiaEmployeeEmployementHistories == null)
				{
					m_objLanvatiaEmployeeEmployementHistories = new CLanvatiaEmployeeEmployementHistoryList(CLanvatiaEmployeeEmployementHistoryList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeEmployementHistories;
			}
			set {m_objLanvatiaEmployeeEmployementHistories = value;}
		}

		public CLanvatiaEmployeeErrorList LanvatiaEmployeeErrors
		{
			get
			{
				if(m_objLanvatiaEmployeeErrors == null)
				{
					m_objLanvatiaEmployeeErrors = new CLanvatiaEmployeeErrorList(CLanvatiaEmployeeErrorList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeErrors;
			}
			set {m_objLanvatiaEmployeeErrors = value;}
		}

		public CLanvatiaEmployeeExportBatchRunLogList LanvatiaEmployeeExportBatchRunLogs
		{
			get
			{
				if(m_objLanvatiaEmployeeExportBatchRunLogs == null)
				{
					m_objLanvatiaEmployeeExportBatchRunLogs = new CLanvatiaEmployeeExportBatchRunLogList(CLanvatiaEmployeeExportBatchRunLogList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeExportBatchRunLogs;
			}
			set {m_objLanvatiaEmployeeExportBatchRunLogs = value;}
		}

		public CLanvatiaEmployeeLanvatiaFileList LanvatiaEmployeeLanvatiaFiles
		{
			get
			{
				if(m_objLanvatiaEmployeeLanvatiaFiles == null)
				{
					m_objLanvatiaEmployeeLanvatiaFiles = new CLanvatiaEmployeeLanvatiaFileList(CLanvatiaEmployeeLanvatiaFileList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objLanvatiaEmployeeLanvatiaFiles;
			}
			set {m_objLanvatiaEmployeeLanvatiaFiles = value;}
		}

		public CSMSGroupLanvatiaEmployeeList SMSGroupLanvatiaEmployees
		{
			get
			{
				if(m_objSMSGroupLanvatiaEmployees == null)
				{
					m_objSMSGroupLanvatiaEmployees = new CSMSGroupLanvatiaEmployeeList(CSMSGroupLanvatiaEmployeeList.FilterBy.LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objSMSGroupLanvatiaEmployees;
			}
			set {m_objSMSGroupLanvatiaEmployees = value;}
		}

		public CSMSMessageList To_SMSMessages
		{
			get
			{
				if(m_objTo_SMSMessages == null)
				{
					// Filters messages on their recipient employee rather than the plain employee
					// filter used by the other lists.
					m_objTo_SMSMessages = new CSMSMessageList(CSMSMessageList.FilterBy.To_LanvatiaEmployee, LanvatiaEmployeeID);
				}
				return m_objTo_SMSMessages;
			}
			set {m_objTo_SMSMessages = value;}
		}

		#endregion
		#region Public Methods
		/// <summary>
		/// Clear the references to all child objects collections. All child objects collections will be reloaded from database the next time a child property is accessed.
		/// </summary>
		public override void ClearObjects()
		{
			// Only the child list caches are reset. The group allocation caches remain until this
			// object is discarded.
			m_objAbsenteeisms = null;
			m_objExportBatchRunExportBatchColumns = null;
			m_objLeaves = null;
			m_objLogEntries = null;
			m_objLogEntryDailySummaries = null;
			m_objLogEntryInstances = null;
			m_objLanvatiaDepartmentLanvatiaEmployees = null;
			m_objLanvatiaEmployeeCalculationLogs = null;
			m_objLanvatiaEmployeeCustomFields = null;
			m_objLanvatiaEmployeeEmployementHistories = null;
			m_objLanvatiaEmployeeErrors = null;
			m_objLanvatiaEmployeeExportBatchRunLogs = null;
			m_objLanvatiaEmployeeLanvatiaFiles = null;
			m_objSMSGroupLanvatiaEmployees = null;
			m_objTo_SMSMessages = null;
			// The base class then clears its own state once this class's caches are gone.
			base.ClearObjects();
		}
		#endregion
	}
}
