/*
 * Maps one row of tblShift to a CShift entity built on CEntityBase. LoadFromDataTable fills the
 * private fields, the typed properties read and write them and set FnValuesUpdated, and the Query*
 * overrides turn them back into SQL text to check, load, insert, update and delete the row. Each
 * foreign-key ID is paired with a related object that is built when first read and whose load,
 * save and delete events write the ID back; child lists filtered by ShiftID are also built on
 * first read, and ClearObjects drops both kinds. A second layer of two-digit hour and minute
 * strings mirrors the shift and lunch times: GetShiftDetails copies the times into them and
 * SetShiftDetails writes them back. The remaining members compute shift lengths and border-widened
 * boundaries, test whether the shift applies to an employee on a date through its shift groups,
 * pick the date a clocking belongs to, and count working days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
	/// <summary>
	/// Business object that represents a [tblShift] table
	/// </summary>
	public class CShift : CEntityBase
	{

		#region Member Collections

		#endregion


		#region Private Members

			/// <summary>
			/// Cached related objects, one for each foreign-key ID field. Each is built or replaced
			/// on demand by its property getter and stays subscribed to that object's load, save
			/// and delete events until it is replaced or ClearObjects runs.
			/// </summary>
			private CShiftRounding m_objFrom_ShiftRounding;
			private CShiftRounding m_objTo_ShiftRounding;
			private CShiftRounding m_objFrom_LunchRounding;
			private CShiftRounding m_objTo_LunchRounding;
			private CSplitLunch_Option m_objSplitLunch_Option;
			private CShift m_objMoveFixedHolidayHoursToShift;
			private CShiftRounding m_objFrom_Late_ShiftRounding;
			private CShiftRounding m_objTo_Late_ShiftRounding;
			private CShiftRounding m_objNormalTotalRounding;
			private CShiftRounding m_objOvertimeTotalRounding;
			private CDayList m_objSplitHolidayDayList;
			/// <summary>
			/// Child lists keyed by this shift's ID. Each is created on the first read of its
			/// property and kept until its setter replaces it or ClearObjects sets it back to null.
			/// </summary>
			private CAbsenteeismList m_objAbsenteeisms;
			private CExportBatchColumnShiftList m_objExportBatchColumnShifts;
			private CLogEntryList m_objFixedLogEntries;
			private CLogEntryDailySummaryList m_objLogEntryDailySummaries;
			private CLogEntryInstanceList m_objLogEntryInstances;
			private CShiftList m_objMoveFixedHolidayHoursToShifts;
			private CShiftGroupList m_objShiftGroups;
			private CUserReportShiftColumnList m_objUserReportShiftColumns;
			
		#endregion


		#region Constants



		/// <summary>
		/// Names every persisted column of tblShift, with None first, so None has the underlying
		/// value 0 and ShiftID the value 1. Fields enums are handed to list classes to choose a
		/// sort column, as ShiftRoundingList does below with CShiftRounding.Fields.Description.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// No Field
			/// </summary>
			None,
			/// <summary>
			/// Represents the LanvatiaShift.ShiftID database field.
			/// </summary>
			ShiftID,
			/// <summary>
			/// Represents the LanvatiaShift.Name database field.
			/// </summary>
			Name,
			/// <summary>
			/// Represents the LanvatiaShift.Description database field.
			/// </summary>
			Description,
			/// <summary>
			/// Represents the LanvatiaShift.Time_ShiftStart database field.
			/// </summary>
			Time_ShiftStart,
			/// <summary>
			/// Represents the LanvatiaShift.Time_ShiftEnd database field.
			/// </summary>
			Time_ShiftEnd,
			/// <summary>
			/// Represents the LanvatiaShift.From_ShiftRoundingID database field.
			/// </summary>
			From_ShiftRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.From_ShiftRoundingMinutes database field.
			/// </summary>
			From_ShiftRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.To_ShiftRoundingID database field.
			/// </summary>
			To_ShiftRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.To_ShiftRoundingMinutes database field.
			/// </summary>
			To_ShiftRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.isLunch database field.
			/// </summary>
			isLunch,
			/// <summary>
			/// Represents the LanvatiaShift.Time_LunchStart database field.
			/// </summary>
			Time_LunchStart,
			/// <summary>
			/// Represents the LanvatiaShift.Time_LunchEnd database field.
			/// </summary>
			Time_LunchEnd,
			/// <summary>
			/// Represents the LanvatiaShift.From_LunchRoundingID database field.
			/// </summary>
			From_LunchRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.From_LunchRoundingMinutes database field.
			/// </summary>
			From_LunchRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.Lunch_IncludeLimit database field.
			/// </summary>
			Lunch_IncludeLimit,
			/// <summary>
			/// Represents the LanvatiaShift.Include_IfMinutesBeforeStart database field.
			/// </summary>
			Include_IfMinutesBeforeStart,
			/// <summary>
			/// Represents the LanvatiaShift.Include_IfMinutesAfterEnd database field.
			/// </summary>
			Include_IfMinutesAfterEnd,
			/// <summary>
			/// Represents the LanvatiaShift.To_LunchRoundingID database field.
			/// </summary>
			To_LunchRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.To_LunchRoundingMinutes database field.
			/// </summary>
			To_LunchRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.TotalTime_Hours database field.
			/// </summary>
			TotalTime_Hours,
			/// <summary>
			/// Represents the LanvatiaShift.TotalTime_Minutes database field.
			/// </summary>
			TotalTime_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.isBreak database field.
			/// </summary>
			isBreak,
			/// <summary>
			/// Represents the LanvatiaShift.Break_Hours database field.
			/// </summary>
			Break_Hours,
			/// <summary>
			/// Represents the LanvatiaShift.Break_Minutes database field.
			/// </summary>
			Break_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.SalaryMultiplier database field.
			/// </summary>
			SalaryMultiplier,
			/// <summary>
			/// Represents the LanvatiaShift.SalaryMultiplier_Overtime database field.
			/// </summary>
			SalaryMultiplier_Overtime,
			/// <summary>
			/// Represents the LanvatiaShift.isFixedLunch database field.
			/// </summary>
			isFixedLunch,
			/// <summary>
			/// Represents the LanvatiaShift.FixedLunch_Hours database field.
			/// </summary>
			FixedLunch_Hours,
			/// <summary>
			/// Represents the LanvatiaShift.FixedLunch_Minutes database field.
			/// </summary>
			FixedLunch_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.Date_ActiveFrom database field.
			/// </summary>
			Date_ActiveFrom,
			/// <summary>
			/// Represents the LanvatiaShift.Date_ActiveTo database field.
			/// </summary>
			Date_ActiveTo,
			/// <summary>
			/// Represents the LanvatiaShift.ActiveFrom_Hour database field.
			/// </summary>
			ActiveFrom_Hour,
			/// <summary>
			/// Represents the LanvatiaShift.ActiveFrom_Minute database field.
			/// </summary>
			ActiveFrom_Minute,
			/// <summary>
			/// Represents the LanvatiaShift.ActiveTo_Hour database field.
			/// </summary>
			ActiveTo_Hour,
			/// <summary>
			/// Represents the LanvatiaShift.ActiveTo_Minute database field.
			/// </summary>
			ActiveTo_Minute,
			/// <summary>
			/// Represents the LanvatiaShift.Split_OnSaturdays database field.
			/// </summary>
			Split_OnSaturdays,
			/// <summary>
			/// Represents the LanvatiaShift.Split_OnSundays database field.
			/// </summary>
			Split_OnSundays,
			/// <summary>
			/// Represents the LanvatiaShift.Split_OnHolidays database field.
			/// </summary>
			Split_OnHolidays,
			/// <summary>
			/// Represents the LanvatiaShift.IsSaturdayShift database field.
			/// </summary>
			IsSaturdayShift,
			/// <summary>
			/// Represents the LanvatiaShift.IsSundayShift database field.
			/// </summary>
			IsSundayShift,
			/// <summary>
			/// Represents the LanvatiaShift.IsHolidayShift database field.
			/// </summary>
			IsHolidayShift,
			/// <summary>
			/// Represents the LanvatiaShift.isDisabled database field.
			/// </summary>
			isDisabled,
			/// <summary>
			/// Represents the LanvatiaShift.IncludeFixedLunchIfLessThanMinutes database field.
			/// </summary>
			IncludeFixedLunchIfLessThanMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.Split_OnStandardDays database field.
			/// </summary>
			Split_OnStandardDays,
			/// <summary>
			/// Represents the LanvatiaShift.IsStandardShift database field.
			/// </summary>
			IsStandardShift,
			/// <summary>
			/// Represents the LanvatiaShift.HolidayNormalHours database field.
			/// </summary>
			HolidayNormalHours,
			/// <summary>
			/// Represents the LanvatiaShift.AddFixedHolidayHoursToRate database field.
			/// </summary>
			AddFixedHolidayHoursToRate,
			/// <summary>
			/// Represents the LanvatiaShift.FixedLunch_AdditionalHours database field.
			/// </summary>
			FixedLunch_AdditionalHours,
			/// <summary>
			/// Represents the LanvatiaShift.FixedLunch_AdditionalMinutes database field.
			/// </summary>
			FixedLunch_AdditionalMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.FixedLunch_AdditionalMinutesWorked database field.
			/// </summary>
			FixedLunch_AdditionalMinutesWorked,
			/// <summary>
			/// Represents the LanvatiaShift.SplitLunch_OptionID database field.
			/// </summary>
			SplitLunch_OptionID,
			/// <summary>
			/// Represents the LanvatiaShift.SplitLunch_PercentageOne database field.
			/// </summary>
			SplitLunch_PercentageOne,
			/// <summary>
			/// Represents the LanvatiaShift.SplitLunch_PercentageTwo database field.
			/// </summary>
			SplitLunch_PercentageTwo,
			/// <summary>
			/// Represents the LanvatiaShift.SplitLunch_IfMoreThanMinutes database field.
			/// </summary>
			SplitLunch_IfMoreThanMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.MoveFixedHolidayHoursToShiftID database field.
			/// </summary>
			MoveFixedHolidayHoursToShiftID,
			/// <summary>
			/// Represents the LanvatiaShift.From_Late_ShiftRoundingID database field.
			/// </summary>
			From_Late_ShiftRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.From_Late_ShiftRoundingMinutes database field.
			/// </summary>
			From_Late_ShiftRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.To_Late_ShiftRoundingID database field.
			/// </summary>
			To_Late_ShiftRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.To_Late_ShiftRoundingMinutes database field.
			/// </summary>
			To_Late_ShiftRoundingMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.Include_Late_IfMinutesBeforeStart database field.
			/// </summary>
			Include_Late_IfMinutesBeforeStart,
			/// <summary>
			/// Represents the LanvatiaShift.Include_Late_IfMinutesAfterEnd database field.
			/// </summary>
			Include_Late_IfMinutesAfterEnd,
			/// <summary>
			/// Represents the LanvatiaShift.WarnHourLevel database field.
			/// </summary>
			WarnHourLevel,
			/// <summary>
			/// Represents the LanvatiaShift.LastDateModified database field.
			/// </summary>
			LastDateModified,
			/// <summary>
			/// Represents the LanvatiaShift.LastDateSynchronised database field.
			/// </summary>
			LastDateSynchronised,
			/// <summary>
			/// Represents the LanvatiaShift.Add_EarlyIn_Border database field.
			/// </summary>
			Add_EarlyIn_Border,
			/// <summary>
			/// Represents the LanvatiaShift.Add_LateIn_Border database field.
			/// </summary>
			Add_LateIn_Border,
			/// <summary>
			/// Represents the LanvatiaShift.Add_EarlyOut_Border database field.
			/// </summary>
			Add_EarlyOut_Border,
			/// <summary>
			/// Represents the LanvatiaShift.Add_LateOut_Border database field.
			/// </summary>
			Add_LateOut_Border,
			/// <summary>
			/// Represents the LanvatiaShift.Add_EarlyIn_Minutes database field.
			/// </summary>
			Add_EarlyIn_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.Add_EarlyOut_Minutes database field.
			/// </summary>
			Add_EarlyOut_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.Add_LateIn_Minutes database field.
			/// </summary>
			Add_LateIn_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.Add_LateOut_Minutes database field.
			/// </summary>
			Add_LateOut_Minutes,
			/// <summary>
			/// Represents the LanvatiaShift.BorderStart database field.
			/// </summary>
			BorderStart,
			/// <summary>
			/// Represents the LanvatiaShift.BorderEnd database field.
			/// </summary>
			BorderEnd,
			/// <summary>
			/// Represents the LanvatiaShift.IsUseWeightApproach database field.
			/// </summary>
			IsUseWeightApproach,
			/// <summary>
			/// Represents the LanvatiaShift.CountAsNormalShift database field.
			/// </summary>
			CountAsNormalShift,
			/// <summary>
			/// Represents the LanvatiaShift.LunchMinimumRule_IsActive database field.
			/// </summary>
			LunchMinimumRule_IsActive,
			/// <summary>
			/// Represents the LanvatiaShift.LunchMinimumRule_IfLessThanMinutes database field.
			/// </summary>
			LunchMinimumRule_IfLessThanMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.LunchMinimumRule_SetEqualToMinutes database field.
			/// </summary>
			LunchMinimumRule_SetEqualToMinutes,
			/// <summary>
			/// Represents the LanvatiaShift.NormalTotalRoundingID database field.
			/// </summary>
			NormalTotalRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.OvertimeTotalRoundingID database field.
			/// </summary>
			OvertimeTotalRoundingID,
			/// <summary>
			/// Represents the LanvatiaShift.NormalTotalRoundingValue database field.
			/// </summary>
			NormalTotalRoundingValue,
			/// <summary>
			/// Represents the LanvatiaShift.OvertimeTotalRoundingValue database field.
			/// </summary>
			OvertimeTotalRoundingValue,
			/// <summary>
			/// Represents the LanvatiaShift.LunchMinimumRule_IfTotalTimeMoreThan database field.
			/// </summary>
			LunchMinimumRule_IfTotalTimeMoreThan,
			/// <summary>
			/// Represents the LanvatiaShift.SplitHolidayDayListID database field.
			/// </summary>
			SplitHolidayDayListID,
			/// <summary>
			/// Represents the LanvatiaShift.AddBreakTimeToNormaltime database field.
			/// </summary>
			AddBreakTimeToNormaltime,
			/// <summary>
			/// Represents the LanvatiaShift.ShiftWeightClashPreviousMinimumInclusion database field.
			/// </summary>
			ShiftWeightClashPreviousMinimumInclusion,
			/// <summary>
			/// Represents the LanvatiaShift.NoOvertime database field.
			/// </summary>
			NoOvertime,
		}


		#endregion


        #region Events
        #endregion


        #region Public Interface
        
		#region Properties
		
		/// <summary>
		/// Represents the LanvatiaShift.From_ShiftRoundingID property indirectly via function call of [IXLEVEX.CShift.From_ShiftRounding]
		/// </summary>
		public CShiftRounding From_ShiftRounding
		{
			// Returns the rounding object for From_ShiftRoundingID and rebuilds it whenever the
			// cache is empty or holds an object whose ID differs from the integer field. Example:
			// after From_ShiftRoundingID is changed from 3 to 5 through the int property, the next
			// read sees 3 ≠ 5, detaches the old object and constructs CShiftRounding(5). The
			// getter never returns null, because an ID of zero or below yields a new blank
			// CShiftRounding instead.
			get
			{
				if(m_objFrom_ShiftRounding == null || m_objFrom_ShiftRounding.ShiftRoundingID != From_ShiftRoundingID)
				{
					// The old object is unhooked first. Otherwise a later load, save or delete of
					// that object would still run this shift's handlers and overwrite the ID that
					// has just been changed.
					if (m_objFrom_ShiftRounding != null)
					{
						m_objFrom_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
						m_objFrom_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
						m_objFrom_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseDeleted);
					}
					// Only a positive ID is looked up. Zero, the value the setter stores for no
					// reference, and any negative value both produce a blank object.
					if (From_ShiftRoundingID > 0)
						m_objFrom_ShiftRounding = new CShiftRounding(From_ShiftRoundingID);
					else
						m_objFrom_ShiftRounding = new CShiftRounding();
					
					// Hooking the new object makes its load and save copy its ShiftRoundingID into
					// m_intFrom_ShiftRoundingID, and makes its delete reset that field to zero, so
					// the integer stays in step with the object for as long as it is cached.
					m_objFrom_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseDeleted);

				}
				return m_objFrom_ShiftRounding;
			}
			// Assigning an object sets the integer field from it in the same step, so the getter's
			// ID check matches afterwards and nothing is reloaded. Assigning null stores ID zero
			// and leaves the cache empty; the next read then builds a blank object.
			set
			{
				if (m_objFrom_ShiftRounding != null)
				{
					m_objFrom_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseDeleted);			
				}
				// If the assigned object's ID changes when it is later saved, the DatabaseSaved
				// subscription made below copies the new value into this field.
				m_intFrom_ShiftRoundingID = value == null ? 0 : value.ShiftRoundingID;
				// The change flag is set on every assignment, even when the same object is
				// assigned again.
				FnValuesUpdated = true;
				m_objFrom_ShiftRounding = value;
				if (value != null)
				{
					m_objFrom_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
					m_objFrom_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.To_ShiftRoundingID property indirectly via function call of [IXLEVEX.CShift.To_ShiftRounding]
		/// </summary>
		public CShiftRounding To_ShiftRounding
		{
			// Applies the same rebuild-on-mismatch rule as From_ShiftRounding, checked against
			// To_ShiftRoundingID. A cached object whose ShiftRoundingID differs from the field is
			// unhooked and replaced, and a field of zero gives a blank rounding object rather than
			// null.
			get
			{
				if(m_objTo_ShiftRounding == null || m_objTo_ShiftRounding.ShiftRoundingID != To_ShiftRoundingID)
				{
					if (m_objTo_ShiftRounding != null)
					{
						m_objTo_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
						m_objTo_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
						m_objTo_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseDeleted);
					}
					if (To_ShiftRoundingID > 0)
						m_objTo_ShiftRounding = new CShiftRounding(To_ShiftRoundingID);
					else
						m_objTo_ShiftRounding = new CShiftRounding();
					
					m_objTo_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseDeleted);

				}
				return m_objTo_ShiftRounding;
			}
			// Keeps m_intTo_ShiftRoundingID and the cached object together. The three handlers
			// move from the old object to the new one, so only the object now held can write the
			// ID.
			set
			{
				if (m_objTo_ShiftRounding != null)
				{
					m_objTo_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseDeleted);			
				}
				m_intTo_ShiftRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objTo_ShiftRounding = value;
				if (value != null)
				{
					m_objTo_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
					m_objTo_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_ShiftRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.From_LunchRoundingID property indirectly via function call of [IXLEVEX.CShift.From_LunchRounding]
		/// </summary>
		public CShiftRounding From_LunchRounding
		{
			// Resolves From_LunchRoundingID to a CShiftRounding. The lunch and shift roundings
			// share that type, so one rounding record can be referenced by several of these
			// properties at once; each getter constructs its own instance, so changes made through
			// one are not seen through another until it reloads.
			get
			{
				if(m_objFrom_LunchRounding == null || m_objFrom_LunchRounding.ShiftRoundingID != From_LunchRoundingID)
				{
					if (m_objFrom_LunchRounding != null)
					{
						m_objFrom_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
						m_objFrom_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
						m_objFrom_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseDeleted);
					}
					if (From_LunchRoundingID > 0)
						m_objFrom_LunchRounding = new CShiftRounding(From_LunchRoundingID);
					else
						m_objFrom_LunchRounding = new CShiftRounding();
					
					m_objFrom_LunchRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseDeleted);

				}
				return m_objFrom_LunchRounding;
			}
			// Setting null clears From_LunchRoundingID to zero and unhooks the previous object;
			// the rounding record itself is left as it is.
			set
			{
				if (m_objFrom_LunchRounding != null)
				{
					m_objFrom_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseDeleted);			
				}
				m_intFrom_LunchRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objFrom_LunchRounding = value;
				if (value != null)
				{
					m_objFrom_LunchRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
					m_objFrom_LunchRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_LunchRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.To_LunchRoundingID property indirectly via function call of [IXLEVEX.CShift.To_LunchRounding]
		/// </summary>
		public CShiftRounding To_LunchRounding
		{
			// Compares the cache with To_LunchRoundingID on every read, so a direct change of the
			// integer property, or a reload through LoadFromDataTable that alters the field, is
			// picked up on the next access without calling ClearObjects.
			get
			{
				if(m_objTo_LunchRounding == null || m_objTo_LunchRounding.ShiftRoundingID != To_LunchRoundingID)
				{
					if (m_objTo_LunchRounding != null)
					{
						m_objTo_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
						m_objTo_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
						m_objTo_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseDeleted);
					}
					if (To_LunchRoundingID > 0)
						m_objTo_LunchRounding = new CShiftRounding(To_LunchRoundingID);
					else
						m_objTo_LunchRounding = new CShiftRounding();
					
					m_objTo_LunchRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseSaved += new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_LunchRounding_DatabaseDeleted);

				}
				return m_objTo_LunchRounding;
			}
			// Writes the ID taken from the new object before caching it; the three handlers are
			// attached only when the value is not null.
			set
			{
				if (m_objTo_LunchRounding != null)
				{
					m_objTo_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseDeleted);			
				}
				m_intTo_LunchRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objTo_LunchRounding = value;
				if (value != null)
				{
					m_objTo_LunchRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseSaved += new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
					m_objTo_LunchRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_LunchRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.SplitLunch_OptionID property indirectly via function call of [IXLEVEX.CShift.SplitLunch_Option]
		/// </summary>
		public CSplitLunch_Option SplitLunch_Option
		{
			// Resolves SplitLunch_OptionID to a CSplitLunch_Option, comparing on that type's
			// SplitLunch_OptionID. The two SplitLunch percentages and the minutes threshold are
			// plain columns on the shift and are not part of this object.
			get
			{
				if(m_objSplitLunch_Option == null || m_objSplitLunch_Option.SplitLunch_OptionID != SplitLunch_OptionID)
				{
					if (m_objSplitLunch_Option != null)
					{
						m_objSplitLunch_Option.DatabaseLoaded -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
						m_objSplitLunch_Option.DatabaseSaved -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
						m_objSplitLunch_Option.DatabaseDeleted -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseDeleted);
					}
					if (SplitLunch_OptionID > 0)
						m_objSplitLunch_Option = new CSplitLunch_Option(SplitLunch_OptionID);
					else
						m_objSplitLunch_Option = new CSplitLunch_Option();
					
					m_objSplitLunch_Option.DatabaseLoaded += new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseSaved += new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseDeleted += new EntityEventHandler(m_objSplitLunch_Option_DatabaseDeleted);

				}
				return m_objSplitLunch_Option;
			}
			// The handlers moved here are m_objSplitLunch_Option_DatabaseCommit and
			// m_objSplitLunch_Option_DatabaseDeleted, which write m_intSplitLunch_OptionID; a null
			// value leaves the shift with option ID zero.
			set
			{
				if (m_objSplitLunch_Option != null)
				{
					m_objSplitLunch_Option.DatabaseLoaded -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseSaved -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseDeleted -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseDeleted);			
				}
				m_intSplitLunch_OptionID = value == null ? 0 : value.SplitLunch_OptionID;
				FnValuesUpdated = true;
				m_objSplitLunch_Option = value;
				if (value != null)
				{
					m_objSplitLunch_Option.DatabaseLoaded += new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseSaved += new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
					m_objSplitLunch_Option.DatabaseDeleted += new EntityEventHandler(m_objSplitLunch_Option_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.MoveFixedHolidayHoursToShiftID property indirectly via function call of [IXLEVEX.CShift.MoveFixedHolidayHoursToShift]
		/// </summary>
		public CShift MoveFixedHolidayHoursToShift
		{
			// Resolves MoveFixedHolidayHoursToShiftID to another CShift. The CShift(int)
			// constructor calls Load at once, so each rebuild reads that shift's row straight
			// away; ClearObjects, SaveForeign and the event handlers treat this object like every
			// other cached reference.
			get
			{
				if(m_objMoveFixedHolidayHoursToShift == null || m_objMoveFixedHolidayHoursToShift.ShiftID != MoveFixedHolidayHoursToShiftID)
				{
					if (m_objMoveFixedHolidayHoursToShift != null)
					{
						m_objMoveFixedHolidayHoursToShift.DatabaseLoaded -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
						m_objMoveFixedHolidayHoursToShift.DatabaseSaved -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
						m_objMoveFixedHolidayHoursToShift.DatabaseDeleted -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseDeleted);
					}
					if (MoveFixedHolidayHoursToShiftID > 0)
						m_objMoveFixedHolidayHoursToShift = new CShift(MoveFixedHolidayHoursToShiftID);
					else
						m_objMoveFixedHolidayHoursToShift = new CShift();
					
					m_objMoveFixedHolidayHoursToShift.DatabaseLoaded += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseSaved += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseDeleted += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseDeleted);

				}
				return m_objMoveFixedHolidayHoursToShift;
			}
			// Assigning a shift records its ShiftID. A shift not yet inserted has ShiftID 0, so
			// the field stays zero until that shift raises DatabaseSaved or DatabaseLoaded and the
			// commit handler copies its current ID.
			set
			{
				if (m_objMoveFixedHolidayHoursToShift != null)
				{
					m_objMoveFixedHolidayHoursToShift.DatabaseLoaded -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseSaved -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseDeleted -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseDeleted);			
				}
				m_intMoveFixedHolidayHoursToShiftID = value == null ? 0 : value.ShiftID;
				FnValuesUpdated = true;
				m_objMoveFixedHolidayHoursToShift = value;
				if (value != null)
				{
					m_objMoveFixedHolidayHoursToShift.DatabaseLoaded += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseSaved += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
					m_objMoveFixedHolidayHoursToShift.DatabaseDeleted += new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.From_Late_ShiftRoundingID property indirectly via function call of [IXLEVEX.CShift.From_Late_ShiftRounding]
		/// </summary>
		public CShiftRounding From_Late_ShiftRounding
		{
			// Resolves From_Late_ShiftRoundingID with the same rebuild-on-mismatch rule; the
			// separate minutes value From_Late_ShiftRoundingMinutes is an ordinary column and is
			// not read here.
			get
			{
				if(m_objFrom_Late_ShiftRounding == null || m_objFrom_Late_ShiftRounding.ShiftRoundingID != From_Late_ShiftRoundingID)
				{
					if (m_objFrom_Late_ShiftRounding != null)
					{
						m_objFrom_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
						m_objFrom_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
						m_objFrom_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseDeleted);
					}
					if (From_Late_ShiftRoundingID > 0)
						m_objFrom_Late_ShiftRounding = new CShiftRounding(From_Late_ShiftRoundingID);
					else
						m_objFrom_Late_ShiftRounding = new CShiftRounding();
					
					m_objFrom_Late_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseDeleted);

				}
				return m_objFrom_Late_ShiftRounding;
			}
			// Moves the three event subscriptions from the previous From_Late rounding to the new
			// one and records the new ID, or zero for null.
			set
			{
				if (m_objFrom_Late_ShiftRounding != null)
				{
					m_objFrom_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseDeleted);			
				}
				m_intFrom_Late_ShiftRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objFrom_Late_ShiftRounding = value;
				if (value != null)
				{
					m_objFrom_Late_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
					m_objFrom_Late_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.To_Late_ShiftRoundingID property indirectly via function call of [IXLEVEX.CShift.To_Late_ShiftRounding]
		/// </summary>
		public CShiftRounding To_Late_ShiftRounding
		{
			// Resolves To_Late_ShiftRoundingID. Reading it when the ID is zero still allocates a
			// blank object and caches it, and SaveForeign passes every cached object to Save.
			get
			{
				if(m_objTo_Late_ShiftRounding == null || m_objTo_Late_ShiftRounding.ShiftRoundingID != To_Late_ShiftRoundingID)
				{
					if (m_objTo_Late_ShiftRounding != null)
					{
						m_objTo_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
						m_objTo_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
						m_objTo_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseDeleted);
					}
					if (To_Late_ShiftRoundingID > 0)
						m_objTo_Late_ShiftRounding = new CShiftRounding(To_Late_ShiftRoundingID);
					else
						m_objTo_Late_ShiftRounding = new CShiftRounding();
					
					m_objTo_Late_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseDeleted);

				}
				return m_objTo_Late_ShiftRounding;
			}
			// Swaps the cached To_Late rounding and its subscriptions; the integer field is
			// updated before the object is stored.
			set
			{
				if (m_objTo_Late_ShiftRounding != null)
				{
					m_objTo_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseDeleted);			
				}
				m_intTo_Late_ShiftRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objTo_Late_ShiftRounding = value;
				if (value != null)
				{
					m_objTo_Late_ShiftRounding.DatabaseLoaded += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseSaved += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
					m_objTo_Late_ShiftRounding.DatabaseDeleted += new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.NormalTotalRoundingID property indirectly via function call of [IXLEVEX.CShift.NormalTotalRounding]
		/// </summary>
		public CShiftRounding NormalTotalRounding
		{
			// Resolves NormalTotalRoundingID to a CShiftRounding. The separate integer
			// NormalTotalRoundingValue is a plain column and is not touched by this property.
			get
			{
				if(m_objNormalTotalRounding == null || m_objNormalTotalRounding.ShiftRoundingID != NormalTotalRoundingID)
				{
					if (m_objNormalTotalRounding != null)
					{
						m_objNormalTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
						m_objNormalTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
						m_objNormalTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseDeleted);
					}
					if (NormalTotalRoundingID > 0)
						m_objNormalTotalRounding = new CShiftRounding(NormalTotalRoundingID);
					else
						m_objNormalTotalRounding = new CShiftRounding();
					
					m_objNormalTotalRounding.DatabaseLoaded += new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseSaved += new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseDeleted += new EntityEventHandler(m_objNormalTotalRounding_DatabaseDeleted);

				}
				return m_objNormalTotalRounding;
			}
			// Records the NormalTotalRounding ID from the assigned object, or zero for null, and
			// moves the handlers that keep m_intNormalTotalRoundingID in step.
			set
			{
				if (m_objNormalTotalRounding != null)
				{
					m_objNormalTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseDeleted);			
				}
				m_intNormalTotalRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objNormalTotalRounding = value;
				if (value != null)
				{
					m_objNormalTotalRounding.DatabaseLoaded += new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseSaved += new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
					m_objNormalTotalRounding.DatabaseDeleted += new EntityEventHandler(m_objNormalTotalRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.OvertimeTotalRoundingID property indirectly via function call of [IXLEVEX.CShift.OvertimeTotalRounding]
		/// </summary>
		public CShiftRounding OvertimeTotalRounding
		{
			// Resolves OvertimeTotalRoundingID the same way; OvertimeTotalRoundingValue stays an
			// independent column.
			get
			{
				if(m_objOvertimeTotalRounding == null || m_objOvertimeTotalRounding.ShiftRoundingID != OvertimeTotalRoundingID)
				{
					if (m_objOvertimeTotalRounding != null)
					{
						m_objOvertimeTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
						m_objOvertimeTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
						m_objOvertimeTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseDeleted);
					}
					if (OvertimeTotalRoundingID > 0)
						m_objOvertimeTotalRounding = new CShiftRounding(OvertimeTotalRoundingID);
					else
						m_objOvertimeTotalRounding = new CShiftRounding();
					
					m_objOvertimeTotalRounding.DatabaseLoaded += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseSaved += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseDeleted += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseDeleted);

				}
				return m_objOvertimeTotalRounding;
			}
			// Stores the overtime total rounding and its ID together; the previous object is
			// unhooked so its later events no longer reach this shift.
			set
			{
				if (m_objOvertimeTotalRounding != null)
				{
					m_objOvertimeTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseDeleted);			
				}
				m_intOvertimeTotalRoundingID = value == null ? 0 : value.ShiftRoundingID;
				FnValuesUpdated = true;
				m_objOvertimeTotalRounding = value;
				if (value != null)
				{
					m_objOvertimeTotalRounding.DatabaseLoaded += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseSaved += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
					m_objOvertimeTotalRounding.DatabaseDeleted += new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Represents the LanvatiaShift.SplitHolidayDayListID property indirectly via function call of [IXLEVEX.CShift.SplitHolidayDayList]
		/// </summary>
		public CDayList SplitHolidayDayList
		{
			// Resolves SplitHolidayDayListID to a CDayList, comparing on DayListID.
			// HolidayDaysList reads this property only when the ID is positive, so that path never
			// creates the blank list.
			get
			{
				if(m_objSplitHolidayDayList == null || m_objSplitHolidayDayList.DayListID != SplitHolidayDayListID)
				{
					if (m_objSplitHolidayDayList != null)
					{
						m_objSplitHolidayDayList.DatabaseLoaded -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
						m_objSplitHolidayDayList.DatabaseSaved -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
						m_objSplitHolidayDayList.DatabaseDeleted -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseDeleted);
					}
					if (SplitHolidayDayListID > 0)
						m_objSplitHolidayDayList = new CDayList(SplitHolidayDayListID);
					else
						m_objSplitHolidayDayList = new CDayList();
					
					m_objSplitHolidayDayList.DatabaseLoaded += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseSaved += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseDeleted += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseDeleted);

				}
				return m_objSplitHolidayDayList;
			}
			// Records value.DayListID, or zero for null; with zero, HolidayDaysList returns an
			// empty list until an ID is set again.
			set
			{
				if (m_objSplitHolidayDayList != null)
				{
					m_objSplitHolidayDayList.DatabaseLoaded -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseSaved -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseDeleted -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseDeleted);			
				}
				m_intSplitHolidayDayListID = value == null ? 0 : value.DayListID;
				FnValuesUpdated = true;
				m_objSplitHolidayDayList = value;
				if (value != null)
				{
					m_objSplitHolidayDayList.DatabaseLoaded += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseSaved += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
					m_objSplitHolidayDayList.DatabaseDeleted += new EntityEventHandler(m_objSplitHolidayDayList_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CAbsenteeism Entities that are filtered by this object's ShiftID
		/// </summary>
		public CAbsenteeismList Absenteeisms
		{
			// Built once, filtered by Shift with the ShiftID current at the first read. A later
			// change of ShiftID, such as the one CanInsert makes for a new shift, does not rebuild
			// it; only the setter or ClearObjects drops it.
			get
			{
				if(m_objAbsenteeisms == null)
					m_objAbsenteeisms = new CAbsenteeismList(CAbsenteeismList.FilterBy.Shift, this.ShiftID);
				return m_objAbsenteeisms;
			}
			// Accepts any list, including null; null makes the next read query again with the
			// current ShiftID.
			set
			{
				m_objAbsenteeisms = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CExportBatchColumnShift Entities that are filtered by this object's ShiftID
		/// </summary>
		public CExportBatchColumnShiftList ExportBatchColumnShifts
		{
			// Export batch columns for this shift, filtered by Shift and cached under the same
			// first-read rule as Absenteeisms.
			get
			{
				if(m_objExportBatchColumnShifts == null)
					m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.Shift, this.ShiftID);
				return m_objExportBatchColumnShifts;
			}
			set
			{
				m_objExportBatchColumnShifts = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CLogEntry Entities that are filtered by this object's ShiftID
		/// </summary>
		public CLogEntryList FixedLogEntries
		{
			// Unlike the other lists, this one filters log entries with FilterBy.FixedShift rather
			// than FilterBy.Shift; it is cached the same way.
			get
			{
				if(m_objFixedLogEntries == null)
					m_objFixedLogEntries = new CLogEntryList(CLogEntryList.FilterBy.FixedShift, this.ShiftID);
				return m_objFixedLogEntries;
			}
			set
			{
				m_objFixedLogEntries = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CLogEntryDailySummary Entities that are filtered by this object's ShiftID
		/// </summary>
		public CLogEntryDailySummaryList LogEntryDailySummaries
		{
			// Daily summaries filtered by Shift, created on the first read and kept until replaced
			// or cleared.
			get
			{
				if(m_objLogEntryDailySummaries == null)
					m_objLogEntryDailySummaries = new CLogEntryDailySummaryList(CLogEntryDailySummaryList.FilterBy.Shift, this.ShiftID);
				return m_objLogEntryDailySummaries;
			}
			set
			{
				m_objLogEntryDailySummaries = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CLogEntryInstance Entities that are filtered by this object's ShiftID
		/// </summary>
		public CLogEntryInstanceList LogEntryInstances
		{
			// Log entry instances filtered by Shift; the cached list is reused on later reads, so
			// entries added elsewhere after the first read are not seen until the list is dropped.
			get
			{
				if(m_objLogEntryInstances == null)
					m_objLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.Shift, this.ShiftID);
				return m_objLogEntryInstances;
			}
			set
			{
				m_objLogEntryInstances = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CShift Entities that are filtered by this object's ShiftID
		/// </summary>
		public CShiftList MoveFixedHolidayHoursToShifts
		{
			// Lists the shifts found by filtering on MoveFixedHolidayHoursToShift with this
			// ShiftID, the reverse direction of the MoveFixedHolidayHoursToShift property above.
			get
			{
				if(m_objMoveFixedHolidayHoursToShifts == null)
					m_objMoveFixedHolidayHoursToShifts = new CShiftList(CShiftList.FilterBy.MoveFixedHolidayHoursToShift, this.ShiftID);
				return m_objMoveFixedHolidayHoursToShifts;
			}
			set
			{
				m_objMoveFixedHolidayHoursToShifts = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CShiftGroup Entities that are filtered by this object's ShiftID
		/// </summary>
		public CShiftGroupList ShiftGroups
		{
			// Shift groups filtered by this shift. WorkingDayCount walks this cached list once for
			// every day in its range, so the query runs only on the first access.
			get
			{
				if(m_objShiftGroups == null)
					m_objShiftGroups = new CShiftGroupList(CShiftGroupList.FilterBy.Shift, this.ShiftID);
				return m_objShiftGroups;
			}
			set
			{
				m_objShiftGroups = value;
			}
		}
		/// <summary>
		/// Lazy-loaded Collection of CUserReportShiftColumn Entities that are filtered by this object's ShiftID
		/// </summary>
		public CUserReportShiftColumnList UserReportShiftColumns
		{
			// Report columns filtered by Shift, created lazily and kept like the other child
			// lists.
			get
			{
				if(m_objUserReportShiftColumns == null)
					m_objUserReportShiftColumns = new CUserReportShiftColumnList(CUserReportShiftColumnList.FilterBy.Shift, this.ShiftID);
				return m_objUserReportShiftColumns;
			}
			set
			{
				m_objUserReportShiftColumns = value;
			}
		}



		#endregion


		#region Public Functions
            
		/// <summary>
		///  Clears all Lazy-loaded Objects from this object (inherited from CEntityBase)
		/// </summary>
		/// <remarks>Use this when modifying Member Variables directly that are used in the object's
		/// Compare Function.  This will ensure that the object's values are refreshed with every call
		/// to Load()</remarks>
		public override void ClearObjects()
		{
			// Each cached related object is unhooked before its field is cleared, so an object
			// still held elsewhere can no longer rewrite this shift's foreign-key fields when it
			// is later loaded, saved or deleted. The integer IDs are left alone, and the getters
			// rebuild from them on the next read. InitializeValues calls this method at its end,
			// so a reset also discards every cached object and list.
			if(m_objFrom_ShiftRounding != null)
			{
				m_objFrom_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
				m_objFrom_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseCommit);
				m_objFrom_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_ShiftRounding_DatabaseDeleted);
				m_objFrom_ShiftRounding = null;
			}
			if(m_objTo_ShiftRounding != null)
			{
				m_objTo_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
				m_objTo_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseCommit);
				m_objTo_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_ShiftRounding_DatabaseDeleted);
				m_objTo_ShiftRounding = null;
			}
			if(m_objFrom_LunchRounding != null)
			{
				m_objFrom_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
				m_objFrom_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseCommit);
				m_objFrom_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_LunchRounding_DatabaseDeleted);
				m_objFrom_LunchRounding = null;
			}
			if(m_objTo_LunchRounding != null)
			{
				m_objTo_LunchRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
				m_objTo_LunchRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseCommit);
				m_objTo_LunchRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_LunchRounding_DatabaseDeleted);
				m_objTo_LunchRounding = null;
			}
			if(m_objSplitLunch_Option != null)
			{
				m_objSplitLunch_Option.DatabaseLoaded -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
				m_objSplitLunch_Option.DatabaseSaved -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseCommit);
				m_objSplitLunch_Option.DatabaseDeleted -= new EntityEventHandler(m_objSplitLunch_Option_DatabaseDeleted);
				m_objSplitLunch_Option = null;
			}
			if(m_objMoveFixedHolidayHoursToShift != null)
			{
				m_objMoveFixedHolidayHoursToShift.DatabaseLoaded -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
				m_objMoveFixedHolidayHoursToShift.DatabaseSaved -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseCommit);
				m_objMoveFixedHolidayHoursToShift.DatabaseDeleted -= new EntityEventHandler(m_objMoveFixedHolidayHoursToShift_DatabaseDeleted);
				m_objMoveFixedHolidayHoursToShift = null;
			}
			if(m_objFrom_Late_ShiftRounding != null)
			{
				m_objFrom_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
				m_objFrom_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseCommit);
				m_objFrom_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objFrom_Late_ShiftRounding_DatabaseDeleted);
				m_objFrom_Late_ShiftRounding = null;
			}
			if(m_objTo_Late_ShiftRounding != null)
			{
				m_objTo_Late_ShiftRounding.DatabaseLoaded -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
				m_objTo_Late_ShiftRounding.DatabaseSaved -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseCommit);
				m_objTo_Late_ShiftRounding.DatabaseDeleted -= new EntityEventHandler(m_objTo_Late_ShiftRounding_DatabaseDeleted);
				m_objTo_Late_ShiftRounding = null;
			}
			if(m_objNormalTotalRounding != null)
			{
				m_objNormalTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
				m_objNormalTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseCommit);
				m_objNormalTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objNormalTotalRounding_DatabaseDeleted);
				m_objNormalTotalRounding = null;
			}
			if(m_objOvertimeTotalRounding != null)
			{
				m_objOvertimeTotalRounding.DatabaseLoaded -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
				m_objOvertimeTotalRounding.DatabaseSaved -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseCommit);
				m_objOvertimeTotalRounding.DatabaseDeleted -= new EntityEventHandler(m_objOvertimeTotalRounding_DatabaseDeleted);
				m_objOvertimeTotalRounding = null;
			}
			if(m_objSplitHolidayDayList != null)
			{
				m_objSplitHolidayDayList.DatabaseLoaded -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
				m_objSplitHolidayDayList.DatabaseSaved -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseCommit);
				m_objSplitHolidayDayList.DatabaseDeleted -= new EntityEventHandler(m_objSplitHolidayDayList_DatabaseDeleted);
				m_objSplitHolidayDayList = null;
			}
			// The child lists hold no event subscriptions, so they are only dropped; their next
			// read queries again with the ShiftID current at that moment.
			m_objAbsenteeisms = null;
			m_objExportBatchColumnShifts = null;
			m_objFixedLogEntries = null;
			m_objLogEntryDailySummaries = null;
			m_objLogEntryInstances = null;
			m_objMoveFixedHolidayHoursToShifts = null;
			m_objShiftGroups = null;
			m_objUserReportShiftColumns = null;
			// The base cleanup runs after this class has released its own objects.
			base.ClearObjects();
		}

		/// <summary>
		///  Saves all Lazy-loaded Objects that are associated to this object (inherited from CEntityBase)
		/// </summary>
		public override void SaveForeign()
		{
			// Saves only the related objects that a getter or setter has cached; a reference never
			// read is not loaded and not saved, and a blank object created for a zero ID is passed
			// to Save as well. The child lists are not saved here. Saves run in field order, and
			// any save that changes an object's ID reaches back into this shift through the
			// DatabaseSaved handler.
			if(m_objFrom_ShiftRounding != null) m_objFrom_ShiftRounding.Save();
			if(m_objTo_ShiftRounding != null) m_objTo_ShiftRounding.Save();
			if(m_objFrom_LunchRounding != null) m_objFrom_LunchRounding.Save();
			if(m_objTo_LunchRounding != null) m_objTo_LunchRounding.Save();
			if(m_objSplitLunch_Option != null) m_objSplitLunch_Option.Save();
			if(m_objMoveFixedHolidayHoursToShift != null) m_objMoveFixedHolidayHoursToShift.Save();
			if(m_objFrom_Late_ShiftRounding != null) m_objFrom_Late_ShiftRounding.Save();
			if(m_objTo_Late_ShiftRounding != null) m_objTo_Late_ShiftRounding.Save();
			if(m_objNormalTotalRounding != null) m_objNormalTotalRounding.Save();
			if(m_objOvertimeTotalRounding != null) m_objOvertimeTotalRounding.Save();
			if(m_objSplitHolidayDayList != null) m_objSplitHolidayDayList.Save();
		}

		#endregion

		#endregion


		#region Private Functions
		
		/// <summary>
		/// Runs for both DatabaseLoaded and DatabaseSaved of the cached From_ShiftRounding and
		/// copies its ID into the field. It reads the cached field rather than sender; the two are
		/// the same object because the subscription is moved whenever the field changes. Example: a
		/// new rounding cached with ID 0 is saved and receives 12; the field becomes 12 and the
		/// shift is marked changed.
		/// </summary>
		private void m_objFrom_ShiftRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intFrom_ShiftRoundingID = m_objFrom_ShiftRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Deleting the referenced rounding resets the foreign key to zero and marks the shift
		/// changed. The deleted object stays cached, so on the next read the getter compares its ID
		/// with 0 and rebuilds only if they differ.
		/// </summary>
		private void m_objFrom_ShiftRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intFrom_ShiftRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies the To rounding's ShiftRoundingID after it loads or saves, keeping the foreign
		/// key equal to the cached object's key.
		/// </summary>
		private void m_objTo_ShiftRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intTo_ShiftRoundingID = m_objTo_ShiftRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// A deleted To rounding leaves the shift with To_ShiftRoundingID zero, which the insert
		/// and update queries pass through GetForeignKeyString.
		/// </summary>
		private void m_objTo_ShiftRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intTo_ShiftRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Follows the From lunch rounding's current ID after a load or a save.
		/// </summary>
		private void m_objFrom_LunchRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intFrom_LunchRoundingID = m_objFrom_LunchRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Clears From_LunchRoundingID when the referenced rounding is deleted.
		/// </summary>
		private void m_objFrom_LunchRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intFrom_LunchRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Follows the To lunch rounding's ID after its load or save and flags the shift for
		/// saving.
		/// </summary>
		private void m_objTo_LunchRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intTo_LunchRoundingID = m_objTo_LunchRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Zeroes To_LunchRoundingID after the referenced rounding is deleted.
		/// </summary>
		private void m_objTo_LunchRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intTo_LunchRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies SplitLunch_OptionID from the cached option, which is of type CSplitLunch_Option
		/// rather than CShiftRounding.
		/// </summary>
		private void m_objSplitLunch_Option_DatabaseCommit(object sender, EventArgs e)
		{
			m_intSplitLunch_OptionID = m_objSplitLunch_Option.SplitLunch_OptionID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Drops the split-lunch option reference to zero on delete.
		/// </summary>
		private void m_objSplitLunch_Option_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intSplitLunch_OptionID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies the target shift's ShiftID after that shift loads or saves; for a shift inserted
		/// for the first time this is where the ID assigned by its CanInsert reaches this field.
		/// </summary>
		private void m_objMoveFixedHolidayHoursToShift_DatabaseCommit(object sender, EventArgs e)
		{
			m_intMoveFixedHolidayHoursToShiftID = m_objMoveFixedHolidayHoursToShift.ShiftID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// When the target shift is deleted, MoveFixedHolidayHoursToShiftID becomes zero and no
		/// target is recorded.
		/// </summary>
		private void m_objMoveFixedHolidayHoursToShift_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intMoveFixedHolidayHoursToShiftID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Tracks the From_Late rounding's ID after load or save.
		/// </summary>
		private void m_objFrom_Late_ShiftRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intFrom_Late_ShiftRoundingID = m_objFrom_Late_ShiftRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Resets From_Late_ShiftRoundingID on delete of the referenced rounding.
		/// </summary>
		private void m_objFrom_Late_ShiftRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intFrom_Late_ShiftRoundingID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Tracks the To_Late rounding's ID after load or save.
		/// </summary>
		private void m_objTo_Late_ShiftRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intTo_Late_ShiftRoundingID = m_objTo_Late_ShiftRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Resets To_Late_ShiftRoundingID on delete of the referenced rounding.
		/// </summary>
		private void m_objTo_Late_ShiftRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intTo_Late_ShiftRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies the normal total rounding's ID into NormalTotalRoundingID;
		/// NormalTotalRoundingValue is not changed.
		/// </summary>
		private void m_objNormalTotalRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intNormalTotalRoundingID = m_objNormalTotalRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Clears NormalTotalRoundingID when its rounding is deleted.
		/// </summary>
		private void m_objNormalTotalRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intNormalTotalRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies the overtime total rounding's ID into OvertimeTotalRoundingID.
		/// </summary>
		private void m_objOvertimeTotalRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intOvertimeTotalRoundingID = m_objOvertimeTotalRounding.ShiftRoundingID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Clears OvertimeTotalRoundingID when its rounding is deleted.
		/// </summary>
		private void m_objOvertimeTotalRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intOvertimeTotalRoundingID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Copies DayListID from the cached day list, the only reference here keyed by a DayListID.
		/// </summary>
		private void m_objSplitHolidayDayList_DatabaseCommit(object sender, EventArgs e)
		{
			m_intSplitHolidayDayListID = m_objSplitHolidayDayList.DayListID;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Zeroes SplitHolidayDayListID when the day list is deleted, after which HolidayDaysList
		/// returns an empty list.
		/// </summary>
		private void m_objSplitHolidayDayList_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intSplitHolidayDayListID = 0;
			FnValuesUpdated = true;
		}

		
		#endregion

		#region Properties

		/// <summary>
		/// Has no setter: the ID changes only through the int constructor, CanInsert and
		/// LoadFromDataTable.
		/// </summary>
		public int ShiftID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intShiftID; }
		}
		/// <summary>
		/// Reads pass the stored text through ENCD.Decode; writes store the value as given, and the
		/// insert and update queries pass it through ENCD.Encode.
		/// </summary>
		public string Name { [System.Diagnostics.DebuggerNonUserCode()]
			get { return ENCD.Decode( m_strName ); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_strName = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Handled like Name. DisplayName and ToString both combine the decoded Name and
		/// Description.
		/// </summary>
		public string Description { [System.Diagnostics.DebuggerNonUserCode()]
			get { return ENCD.Decode( m_strDescription ); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_strDescription = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Both read and write pass through m_objAccess.GetValidDateTime. Only the hour and minute
		/// are used by GetShiftDetails, GetShiftRegistryDate and the border-widened boundaries; the
		/// date part comes from the database or, after SetShiftDetails, is 1 January 1900.
		/// </summary>
		public DateTime Time_ShiftStart { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtTime_ShiftStart); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtTime_ShiftStart = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		/// <summary>
		/// May hold a clock time earlier than Time_ShiftStart; GetShiftTotalMinutes and
		/// GetShiftRegistryDate treat that as a shift running past midnight.
		/// </summary>
		public DateTime Time_ShiftEnd { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtTime_ShiftEnd); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtTime_ShiftEnd = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		/// <summary>
		/// Changing the ID here does not touch the cached From_ShiftRounding; that getter sees the
		/// mismatch and reloads on its next read.
		/// </summary>
		public int From_ShiftRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_ShiftRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_ShiftRoundingID = value; FnValuesUpdated = true; }
		}
		public int From_ShiftRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_ShiftRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_ShiftRoundingMinutes = value; FnValuesUpdated = true; }
		}
		public int To_ShiftRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_ShiftRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_ShiftRoundingID = value; FnValuesUpdated = true; }
		}
		public int To_ShiftRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_ShiftRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_ShiftRoundingMinutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// When true, GetShiftTotalMinutes subtracts the Time_LunchStart to Time_LunchEnd span from
		/// the shift length.
		/// </summary>
		public bool isLunch { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnisLunch; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnisLunch = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// The lunch span is found by subtracting Time_LunchStart from Time_LunchEnd directly, with
		/// no midnight wrap, so both values need the same date part for the span to equal the clock
		/// difference.
		/// </summary>
		public DateTime Time_LunchStart { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtTime_LunchStart); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtTime_LunchStart = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public DateTime Time_LunchEnd { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtTime_LunchEnd); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtTime_LunchEnd = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		/// <summary>
		/// Changing this ID makes the next read of From_LunchRounding load the matching rounding.
		/// </summary>
		public int From_LunchRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_LunchRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_LunchRoundingID = value; FnValuesUpdated = true; }
		}
		public int From_LunchRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_LunchRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_LunchRoundingMinutes = value; FnValuesUpdated = true; }
		}
		public int Lunch_IncludeLimit { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intLunch_IncludeLimit; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intLunch_IncludeLimit = value; FnValuesUpdated = true; }
		}
		public int Include_IfMinutesBeforeStart { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intInclude_IfMinutesBeforeStart; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intInclude_IfMinutesBeforeStart = value; FnValuesUpdated = true; }
		}
		public int Include_IfMinutesAfterEnd { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intInclude_IfMinutesAfterEnd; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intInclude_IfMinutesAfterEnd = value; FnValuesUpdated = true; }
		}
		public int To_LunchRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_LunchRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_LunchRoundingID = value; FnValuesUpdated = true; }
		}
		public int To_LunchRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_LunchRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_LunchRoundingMinutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// A positive TotalTime_Hours or TotalTime_Minutes makes GetShiftTotalMinutes return their
		/// sum in minutes and skip the start, end, lunch and break arithmetic.
		/// </summary>
		public int TotalTime_Hours { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTotalTime_Hours; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTotalTime_Hours = value; FnValuesUpdated = true; }
		}
		public int TotalTime_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTotalTime_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTotalTime_Minutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Gates the break deduction in GetShiftTotalMinutes; TotalBreakMinutes does not check it.
		/// </summary>
		public bool isBreak { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnisBreak; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnisBreak = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Multiplied by 60 and added to Break_Minutes for the break length; the deduction in
		/// GetShiftTotalMinutes uses this only when isBreak is true.
		/// </summary>
		public int Break_Hours { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intBreak_Hours; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intBreak_Hours = value; FnValuesUpdated = true; }
		}
		public int Break_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intBreak_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intBreak_Minutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Written into SQL with the invariant culture, so the decimal separator is always a dot;
		/// IsActiveOnDate orders its group query by this column.
		/// </summary>
		public decimal SalaryMultiplier { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dSalaryMultiplier; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dSalaryMultiplier = value; FnValuesUpdated = true; }
		}
		public decimal SalaryMultiplier_Overtime { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dSalaryMultiplier_Overtime; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dSalaryMultiplier_Overtime = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// GetShiftTotalMinutes does not read this flag; its lunch deduction depends on isLunch
		/// alone.
		/// </summary>
		public bool isFixedLunch { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnisFixedLunch; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnisFixedLunch = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Stored as decimal and written with the invariant culture, as are the other decimal
		/// columns.
		/// </summary>
		public decimal FixedLunch_Hours { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dFixedLunch_Hours; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dFixedLunch_Hours = value; FnValuesUpdated = true; }
		}
		public decimal FixedLunch_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dFixedLunch_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dFixedLunch_Minutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Normalised through GetValidDateTime like the other date columns; IsActiveOnDate does not
		/// consult it.
		/// </summary>
		public DateTime Date_ActiveFrom { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtDate_ActiveFrom); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtDate_ActiveFrom = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public DateTime Date_ActiveTo { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtDate_ActiveTo); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtDate_ActiveTo = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public int ActiveFrom_Hour { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intActiveFrom_Hour; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intActiveFrom_Hour = value; FnValuesUpdated = true; }
		}
		public int ActiveFrom_Minute { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intActiveFrom_Minute; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intActiveFrom_Minute = value; FnValuesUpdated = true; }
		}
		public int ActiveTo_Hour { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intActiveTo_Hour; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intActiveTo_Hour = value; FnValuesUpdated = true; }
		}
		public int ActiveTo_Minute { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intActiveTo_Minute; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intActiveTo_Minute = value; FnValuesUpdated = true; }
		}
		public bool Split_OnSaturdays { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnSplit_OnSaturdays; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnSplit_OnSaturdays = value; FnValuesUpdated = true; }
		}
		public bool Split_OnSundays { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnSplit_OnSundays; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnSplit_OnSundays = value; FnValuesUpdated = true; }
		}
		public bool Split_OnHolidays { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnSplit_OnHolidays; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnSplit_OnHolidays = value; FnValuesUpdated = true; }
		}
		public bool IsSaturdayShift { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsSaturdayShift; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnIsSaturdayShift = value; FnValuesUpdated = true; }
		}
		public bool IsSundayShift { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsSundayShift; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnIsSundayShift = value; FnValuesUpdated = true; }
		}
		public bool IsHolidayShift { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsHolidayShift; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnIsHolidayShift = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// A persisted flag only; none of the methods here check it.
		/// </summary>
		public bool isDisabled { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnisDisabled; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnisDisabled = value; FnValuesUpdated = true; }
		}
		public int IncludeFixedLunchIfLessThanMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intIncludeFixedLunchIfLessThanMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intIncludeFixedLunchIfLessThanMinutes = value; FnValuesUpdated = true; }
		}
		public bool Split_OnStandardDays { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnSplit_OnStandardDays; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnSplit_OnStandardDays = value; FnValuesUpdated = true; }
		}
		public bool IsStandardShift { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsStandardShift; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnIsStandardShift = value; FnValuesUpdated = true; }
		}
		public decimal HolidayNormalHours { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dHolidayNormalHours; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dHolidayNormalHours = value; FnValuesUpdated = true; }
		}
		public decimal AddFixedHolidayHoursToRate { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dAddFixedHolidayHoursToRate; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dAddFixedHolidayHoursToRate = value; FnValuesUpdated = true; }
		}
		public int FixedLunch_AdditionalHours { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFixedLunch_AdditionalHours; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFixedLunch_AdditionalHours = value; FnValuesUpdated = true; }
		}
		public int FixedLunch_AdditionalMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFixedLunch_AdditionalMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFixedLunch_AdditionalMinutes = value; FnValuesUpdated = true; }
		}
		public int FixedLunch_AdditionalMinutesWorked { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFixedLunch_AdditionalMinutesWorked; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFixedLunch_AdditionalMinutesWorked = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Changing this ID makes the SplitLunch_Option getter load the matching option on its next
		/// read.
		/// </summary>
		public int SplitLunch_OptionID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intSplitLunch_OptionID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intSplitLunch_OptionID = value; FnValuesUpdated = true; }
		}
		public decimal SplitLunch_PercentageOne { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dSplitLunch_PercentageOne; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dSplitLunch_PercentageOne = value; FnValuesUpdated = true; }
		}
		public decimal SplitLunch_PercentageTwo { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dSplitLunch_PercentageTwo; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dSplitLunch_PercentageTwo = value; FnValuesUpdated = true; }
		}
		public decimal SplitLunch_IfMoreThanMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dSplitLunch_IfMoreThanMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dSplitLunch_IfMoreThanMinutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// A zero ID means no target shift; the MoveFixedHolidayHoursToShift getter then returns a
		/// blank CShift.
		/// </summary>
		public int MoveFixedHolidayHoursToShiftID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intMoveFixedHolidayHoursToShiftID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intMoveFixedHolidayHoursToShiftID = value; FnValuesUpdated = true; }
		}
		public int From_Late_ShiftRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_Late_ShiftRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_Late_ShiftRoundingID = value; FnValuesUpdated = true; }
		}
		public int From_Late_ShiftRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intFrom_Late_ShiftRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intFrom_Late_ShiftRoundingMinutes = value; FnValuesUpdated = true; }
		}
		public int To_Late_ShiftRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_Late_ShiftRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_Late_ShiftRoundingID = value; FnValuesUpdated = true; }
		}
		public int To_Late_ShiftRoundingMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intTo_Late_ShiftRoundingMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intTo_Late_ShiftRoundingMinutes = value; FnValuesUpdated = true; }
		}
		public int Include_Late_IfMinutesBeforeStart { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intInclude_Late_IfMinutesBeforeStart; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intInclude_Late_IfMinutesBeforeStart = value; FnValuesUpdated = true; }
		}
		public int Include_Late_IfMinutesAfterEnd { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intInclude_Late_IfMinutesAfterEnd; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intInclude_Late_IfMinutesAfterEnd = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Stored as double and written with the invariant culture.
		/// </summary>
		public double WarnHourLevel { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dblWarnHourLevel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dblWarnHourLevel = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Not stamped anywhere in this class; the value saved is whatever was last assigned or
		/// loaded.
		/// </summary>
		public DateTime LastDateModified { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public DateTime LastDateSynchronised { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public int Add_EarlyIn_Border { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_EarlyIn_Border; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_EarlyIn_Border = value; FnValuesUpdated = true; }
		}
		public int Add_LateIn_Border { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_LateIn_Border; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_LateIn_Border = value; FnValuesUpdated = true; }
		}
		public int Add_EarlyOut_Border { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_EarlyOut_Border; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_EarlyOut_Border = value; FnValuesUpdated = true; }
		}
		public int Add_LateOut_Border { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_LateOut_Border; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_LateOut_Border = value; FnValuesUpdated = true; }
		}
		public int Add_EarlyIn_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_EarlyIn_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_EarlyIn_Minutes = value; FnValuesUpdated = true; }
		}
		public int Add_EarlyOut_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_EarlyOut_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_EarlyOut_Minutes = value; FnValuesUpdated = true; }
		}
		public int Add_LateIn_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_LateIn_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_LateIn_Minutes = value; FnValuesUpdated = true; }
		}
		public int Add_LateOut_Minutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intAdd_LateOut_Minutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intAdd_LateOut_Minutes = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Minutes subtracted from Time_ShiftStart by ShiftStart_Boundary, which widens the window
		/// GetShiftRegistryDate tests.
		/// </summary>
		public int BorderStart { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intBorderStart; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intBorderStart = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Minutes added to Time_ShiftEnd by ShiftEnd_Boundary.
		/// </summary>
		public int BorderEnd { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intBorderEnd; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intBorderEnd = value; FnValuesUpdated = true; }
		}
		public bool IsUseWeightApproach { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsUseWeightApproach; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnIsUseWeightApproach = value; FnValuesUpdated = true; }
		}
		public bool CountAsNormalShift { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnCountAsNormalShift; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnCountAsNormalShift = value; FnValuesUpdated = true; }
		}
		public bool LunchMinimumRule_IsActive { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnLunchMinimumRule_IsActive; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnLunchMinimumRule_IsActive = value; FnValuesUpdated = true; }
		}
		public double LunchMinimumRule_IfLessThanMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dblLunchMinimumRule_IfLessThanMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dblLunchMinimumRule_IfLessThanMinutes = value; FnValuesUpdated = true; }
		}
		public double LunchMinimumRule_SetEqualToMinutes { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dblLunchMinimumRule_SetEqualToMinutes; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dblLunchMinimumRule_SetEqualToMinutes = value; FnValuesUpdated = true; }
		}
		public int NormalTotalRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intNormalTotalRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intNormalTotalRoundingID = value; FnValuesUpdated = true; }
		}
		public int OvertimeTotalRoundingID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intOvertimeTotalRoundingID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intOvertimeTotalRoundingID = value; FnValuesUpdated = true; }
		}
		public int NormalTotalRoundingValue { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intNormalTotalRoundingValue; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intNormalTotalRoundingValue = value; FnValuesUpdated = true; }
		}
		public int OvertimeTotalRoundingValue { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intOvertimeTotalRoundingValue; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intOvertimeTotalRoundingValue = value; FnValuesUpdated = true; }
		}
		public double LunchMinimumRule_IfTotalTimeMoreThan { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_dblLunchMinimumRule_IfTotalTimeMoreThan; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_dblLunchMinimumRule_IfTotalTimeMoreThan = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Only a positive value makes HolidayDaysList read the day list.
		/// </summary>
		public int SplitHolidayDayListID { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intSplitHolidayDayListID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intSplitHolidayDayListID = value; FnValuesUpdated = true; }
		}
		public bool AddBreakTimeToNormaltime { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnAddBreakTimeToNormaltime; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnAddBreakTimeToNormaltime = value; FnValuesUpdated = true; }
		}
		public int ShiftWeightClashPreviousMinimumInclusion { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intShiftWeightClashPreviousMinimumInclusion; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_intShiftWeightClashPreviousMinimumInclusion = value; FnValuesUpdated = true; }
		}
		/// <summary>
		/// Persisted as a boolean through CAccess.GetBooleanString, like every other flag column.
		/// </summary>
		public bool NoOvertime { [System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnNoOvertime; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set { m_blnNoOvertime = value; FnValuesUpdated = true; }
		}

#endregion

		#region Private Members

		/// <summary>
		/// Backing fields for the persisted columns. Each property setter writes one and sets
		/// FnValuesUpdated, InitializeValues resets them and LoadFromDataTable fills them from a
		/// row.
		/// </summary>
		private int m_intShiftID;
		private string m_strName;
		private string m_strDescription;
		private System.DateTime m_dtTime_ShiftStart;
		private System.DateTime m_dtTime_ShiftEnd;
		private int m_intFrom_ShiftRoundingID;
		private int m_intFrom_ShiftRoundingMinutes;
		private int m_intTo_ShiftRoundingID;
		private int m_intTo_ShiftRoundingMinutes;
		private bool m_blnisLunch;
		private System.DateTime m_dtTime_LunchStart;
		private System.DateTime m_dtTime_LunchEnd;
		private int m_intFrom_LunchRoundingID;
		private int m_intFrom_LunchRoundingMinutes;
		private int m_intLunch_IncludeLimit;
		private int m_intInclude_IfMinutesBeforeStart;
		private int m_intInclude_IfMinutesAfterEnd;
		private int m_intTo_LunchRoundingID;
		private int m_intTo_LunchRoundingMinutes;
		private int m_intTotalTime_Hours;
		private int m_intTotalTime_Minutes;
		private bool m_blnisBreak;
		private int m_intBreak_Hours;
		private int m_intBreak_Minutes;
		private decimal m_dSalaryMultiplier;
		private decimal m_dSalaryMultiplier_Overtime;
		private bool m_blnisFixedLunch;
		private decimal m_dFixedLunch_Hours;
		private decimal m_dFixedLunch_Minutes;
		private System.DateTime m_dtDate_ActiveFrom;
		private System.DateTime m_dtDate_ActiveTo;
		private int m_intActiveFrom_Hour;
		private int m_intActiveFrom_Minute;
		private int m_intActiveTo_Hour;
		private int m_intActiveTo_Minute;
		private bool m_blnSplit_OnSaturdays;
		private bool m_blnSplit_OnSundays;
		private bool m_blnSplit_OnHolidays;
		private bool m_blnIsSaturdayShift;
		private bool m_blnIsSundayShift;
		private bool m_blnIsHolidayShift;
		private bool m_blnisDisabled;
		private int m_intIncludeFixedLunchIfLessThanMinutes;
		private bool m_blnSplit_OnStandardDays;
		private bool m_blnIsStandardShift;
		private decimal m_dHolidayNormalHours;
		private decimal m_dAddFixedHolidayHoursToRate;
		private int m_intFixedLunch_AdditionalHours;
		private int m_intFixedLunch_AdditionalMinutes;
		private int m_intFixedLunch_AdditionalMinutesWorked;
		private int m_intSplitLunch_OptionID;
		private decimal m_dSplitLunch_PercentageOne;
		private decimal m_dSplitLunch_PercentageTwo;
		private decimal m_dSplitLunch_IfMoreThanMinutes;
		private int m_intMoveFixedHolidayHoursToShiftID;
		private int m_intFrom_Late_ShiftRoundingID;
		private int m_intFrom_Late_ShiftRoundingMinutes;
		private int m_intTo_Late_ShiftRoundingID;
		private int m_intTo_Late_ShiftRoundingMinutes;
		private int m_intInclude_Late_IfMinutesBeforeStart;
		private int m_intInclude_Late_IfMinutesAfterEnd;
		private double m_dblWarnHourLevel;
		private System.DateTime m_dtLastDateModified;
		private System.DateTime m_dtLastDateSynchronised;
		private int m_intAdd_EarlyIn_Border;
		private int m_intAdd_LateIn_Border;
		private int m_intAdd_EarlyOut_Border;
		private int m_intAdd_LateOut_Border;
		private int m_intAdd_EarlyIn_Minutes;
		private int m_intAdd_EarlyOut_Minutes;
		private int m_intAdd_LateIn_Minutes;
		private int m_intAdd_LateOut_Minutes;
		private int m_intBorderStart;
		private int m_intBorderEnd;
		private bool m_blnIsUseWeightApproach;
		private bool m_blnCountAsNormalShift;
		private bool m_blnLunchMinimumRule_IsActive;
		private double m_dblLunchMinimumRule_IfLessThanMinutes;
		private double m_dblLunchMinimumRule_SetEqualToMinutes;
		private int m_intNormalTotalRoundingID;
		private int m_intOvertimeTotalRoundingID;
		private int m_intNormalTotalRoundingValue;
		private int m_intOvertimeTotalRoundingValue;
		private double m_dblLunchMinimumRule_IfTotalTimeMoreThan;
		private int m_intSplitHolidayDayListID;
		private bool m_blnAddBreakTimeToNormaltime;
		private int m_intShiftWeightClashPreviousMinimumInclusion;
		private bool m_blnNoOvertime;
		/// <summary>
		/// Editable two-digit strings for the shift and lunch times. Their initial values give
		/// 08:00 to 17:00 with lunch 12:45 to 13:30, and they stay in force for a new shift because
		/// GetShiftDetails does nothing when isAdd is true.
		/// </summary>
		private string m_ShiftStart_Hour = "08";
		private string m_ShiftStart_Minute = "00";
		private string m_ShiftEnd_Hour = "17";
		private string m_ShiftEnd_Minute = "00";
		private string m_LunchStart_Hour = "12";
		private string m_LunchStart_Minute = "45";
		private string m_LunchEnd_Hour = "13";
		private string m_LunchEnd_Minute = "30";
		/// <summary>
		/// The break strings start at one hour; no method here copies them to Break_Hours or
		/// Break_Minutes.
		/// </summary>
		private string m_BreakTime_Hours = "01";
		private string m_BreakTime_Minutes = "00";
		/// <summary>
		/// Backing list for both HoursList and HoursCountList, replaced on every read of either.
		/// </summary>
		private List<string> m_ListHours;
		private List<string> m_ListHours2;
		private List<string> m_ListMinutes;
		/// <summary>
		/// Holds the last list returned by ShiftRoundingList.
		/// </summary>
		private CShiftRoundingList m_RoundList;
		/// <summary>
		/// Public working values with no logic in this class; none of the queries persist them.
		/// </summary>
		public double ShiftWeight = 0;
		public double ShiftStartTimeDistance = 0;
		/// <summary>
		/// When true, GetShiftDetails leaves the time strings at their current values.
		/// </summary>
		public bool isAdd;
		/// <summary>
		/// Rebuilt by every read of HolidayDaysList.
		/// </summary>
		private List<DateTime> m_HolidayDaysList;

		/// <summary>
		/// Copies the hour and minute of the four stored times into the string fields. Example: a
		/// Time_ShiftStart of 07:05 sets ShiftStart_Hour to 07 and ShiftStart_Minute to 05. Break
		/// strings are not set from Break_Hours or Break_Minutes.
		/// </summary>
		public void GetShiftDetails()
		{
			if (!isAdd)
			{
				// PadLeft keeps two digits so the strings match the entries produced by HoursList
				// and MinutesList.
				m_ShiftStart_Hour = Time_ShiftStart.Hour.ToString().PadLeft(2, '0');
				m_ShiftStart_Minute = Time_ShiftStart.Minute.ToString().PadLeft(2, '0');
				m_ShiftEnd_Hour = Time_ShiftEnd.Hour.ToString().PadLeft(2, '0');
				m_ShiftEnd_Minute = Time_ShiftEnd.Minute.ToString().PadLeft(2, '0');
				m_LunchStart_Hour = Time_LunchStart.Hour.ToString().PadLeft(2, '0');
				m_LunchStart_Minute = Time_LunchStart.Minute.ToString().PadLeft(2, '0');
				m_LunchEnd_Hour = Time_LunchEnd.Hour.ToString().PadLeft(2, '0');
				m_LunchEnd_Minute = Time_LunchEnd.Minute.ToString().PadLeft(2, '0');

			}

		}

		/// <summary>
		/// Parses the eight strings back into the four time properties, each dated 1 January 1900
		/// with zero seconds. int.Parse throws FormatException for text that is not a number, and
		/// the DateTime constructor throws ArgumentOutOfRangeException for an hour over 23 or a
		/// minute over 59. The properties' setters run, so FnValuesUpdated is set; the break
		/// strings are not written back.
		/// </summary>
		public void SetShiftDetails()
		{
			Time_ShiftStart = new DateTime(1900, 1, 1, int.Parse(m_ShiftStart_Hour), int.Parse(m_ShiftStart_Minute), 0);
			Time_ShiftEnd = new DateTime(1900, 1, 1, int.Parse(m_ShiftEnd_Hour), int.Parse(m_ShiftEnd_Minute), 0);
			Time_LunchStart = new DateTime(1900, 1, 1, int.Parse(m_LunchStart_Hour), int.Parse(m_LunchStart_Minute), 0);
			Time_LunchEnd = new DateTime(1900, 1, 1, int.Parse(m_LunchEnd_Hour), int.Parse(m_LunchEnd_Minute), 0);

		}



		/// <summary>
		/// Builds a new list of the 24 strings 00 to 23 on every read.
		/// </summary>
		public List<string> HoursList
		{
			get
			{
				m_ListHours = new List<string>();
				for (int X = 0; X < 24; X++)
				{
					m_ListHours.Add(X.ToString().PadLeft(2, '0'));
				}
				return m_ListHours;
			}
		}

		/// <summary>
		/// Returns the same 24 strings as HoursList and overwrites the same backing field.
		/// </summary>
		public List<string> HoursCountList
		{
			get
			{
				m_ListHours = new List<string>();
				for (int X = 0; X < 24; X++)
				{
					m_ListHours.Add(X.ToString().PadLeft(2, '0'));
				}
				return m_ListHours;
			}
		}

		/// <summary>
		/// Builds a new list of the 60 strings 00 to 59 on every read.
		/// </summary>
		public List<string> MinutesList
		{
			get
			{
				m_ListMinutes = new List<string>();
				for (int X = 0; X < 60; X++)
				{
					m_ListMinutes.Add(X.ToString().PadLeft(2, '0'));
				}
				return m_ListMinutes;
			}
		}

		/// <summary>
		/// Creates and reloads a rounding list sorted by Description on every read, so each access
		/// queries the database again.
		/// </summary>
		public CShiftRoundingList ShiftRoundingList
		{
			get
			{
				m_RoundList = new CShiftRoundingList(false);
				m_RoundList.OrderBy = CShiftRounding.Fields.Description;
				m_RoundList.Reload();
				return m_RoundList;
			}
		}

		/// <summary>
		/// These string properties do not set FnValuesUpdated; edits reach the persisted times only
		/// when SetShiftDetails runs.
		/// </summary>
		public string ShiftStart_Hour
		{
			get { return m_ShiftStart_Hour; }
			set { m_ShiftStart_Hour = value; }
		}

		public string ShiftStart_Minute
		{
			get { return m_ShiftStart_Minute; }
			set { m_ShiftStart_Minute = value; }
		}

		public string ShiftEnd_Hour
		{
			get { return m_ShiftEnd_Hour; }
			set { m_ShiftEnd_Hour = value; }
		}

		public string ShiftEnd_Minute
		{
			get { return m_ShiftEnd_Minute; }
			set { m_ShiftEnd_Minute = value; }
		}

		/// <summary>
		/// Built on 1 January 1901, whereas SetShiftDetails writes 1 January 1900, so compare
		/// StartTime with Time_ShiftStart by TimeOfDay only. Parsing failures behave as in
		/// SetShiftDetails. Example: ShiftStart_Hour 06 and ShiftStart_Minute 30 give 06:30 on that
		/// date.
		/// </summary>
		public System.DateTime StartTime
		{
			get { return new DateTime(1901, 1, 1, int.Parse(ShiftStart_Hour), int.Parse(ShiftStart_Minute), 0); }
		}

		/// <summary>
		/// There is no midnight handling: end strings earlier than the start give an EndTime before
		/// StartTime on the same date.
		/// </summary>
		public System.DateTime EndTime
		{
			get { return new DateTime(1901, 1, 1, int.Parse(ShiftEnd_Hour), int.Parse(ShiftEnd_Minute), 0); }
		}

		public string LunchStart_Hour
		{
			get { return m_LunchStart_Hour; }
			set { m_LunchStart_Hour = value; }
		}

		public string LunchStart_Minute
		{
			get { return m_LunchStart_Minute; }
			set { m_LunchStart_Minute = value; }
		}

		public string LunchEnd_Hour
		{
			get { return m_LunchEnd_Hour; }
			set { m_LunchEnd_Hour = value; }
		}

		public string LunchEnd_Minute
		{
			get { return m_LunchEnd_Minute; }
			set { m_LunchEnd_Minute = value; }
		}

		/// <summary>
		/// Kept as strings for editing; the integer break columns are set separately.
		/// </summary>
		public string BreakTime_Hours
		{
			get { return m_BreakTime_Hours; }
			set { m_BreakTime_Hours = value; }
		}

		public string BreakTime_Minutes
		{
			get { return m_BreakTime_Minutes; }
			set { m_BreakTime_Minutes = value; }
		}

		/// <summary>
		/// Gives the same text as ToString; for example Name Early and Description Weekdays give
		/// "Early (Weekdays)".
		/// </summary>
		public string DisplayName
		{
			get { return Name + " (" + Description + ")"; }
		}

		#endregion

		/// <summary>
		/// Leaves all fields at their language defaults and loads nothing; the ShiftID stays 0
		/// until CanInsert assigns one.
		/// </summary>
		public CShift()
		{
		}

		/// <summary>
		/// Stores the ID first because the load queries build their WHERE clause from ShiftID, then
		/// calls Load.
		/// </summary>
		public CShift(int intShiftID)
		{
			m_intShiftID = intShiftID;
			Load();
		}

		#region Get and Set Methods

		#endregion

		/// <summary>
		/// Resets every persisted field except m_intShiftID to an empty or zero value. The time
		/// strings, isAdd and the public working fields keep their values.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strName = "";
			m_strDescription = "";
			m_dtTime_ShiftStart = new System.DateTime();
			m_dtTime_ShiftEnd = new System.DateTime();
			m_intFrom_ShiftRoundingID = 0;
			m_intFrom_ShiftRoundingMinutes = 0;
			m_intTo_ShiftRoundingID = 0;
			m_intTo_ShiftRoundingMinutes = 0;
			m_blnisLunch = false;
			m_dtTime_LunchStart = new System.DateTime();
			m_dtTime_LunchEnd = new System.DateTime();
			m_intFrom_LunchRoundingID = 0;
			m_intFrom_LunchRoundingMinutes = 0;
			m_intLunch_IncludeLimit = 0;
			m_intInclude_IfMinutesBeforeStart = 0;
			m_intInclude_IfMinutesAfterEnd = 0;
			m_intTo_LunchRoundingID = 0;
			m_intTo_LunchRoundingMinutes = 0;
			m_intTotalTime_Hours = 0;
			m_intTotalTime_Minutes = 0;
			m_blnisBreak = false;
			m_intBreak_Hours = 0;
			m_intBreak_Minutes = 0;
			m_dSalaryMultiplier = new decimal(0);
			m_dSalaryMultiplier_Overtime = new decimal(0);
			m_blnisFixedLunch = false;
			m_dFixedLunch_Hours = new decimal(0);
			m_dFixedLunch_Minutes = new decimal(0);
			m_dtDate_ActiveFrom = new System.DateTime();
			m_dtDate_ActiveTo = new System.DateTime();
			m_intActiveFrom_Hour = 0;
			m_intActiveFrom_Minute = 0;
			m_intActiveTo_Hour = 0;
			m_intActiveTo_Minute = 0;
			m_blnSplit_OnSaturdays = false;
			m_blnSplit_OnSundays = false;
			m_blnSplit_OnHolidays = false;
			m_blnIsSaturdayShift = false;
			m_blnIsSundayShift = false;
			m_blnIsHolidayShift = false;
			m_blnisDisabled = false;
			m_intIncludeFixedLunchIfLessThanMinutes = 0;
			m_blnSplit_OnStandardDays = false;
			m_blnIsStandardShift = false;
			m_dHolidayNormalHours = new decimal(0);
			m_dAddFixedHolidayHoursToRate = new decimal(0);
			m_intFixedLunch_AdditionalHours = 0;
			m_intFixedLunch_AdditionalMinutes = 0;
			m_intFixedLunch_AdditionalMinutesWorked = 0;
			m_intSplitLunch_OptionID = 0;
			m_dSplitLunch_PercentageOne = new decimal(0);
			m_dSplitLunch_PercentageTwo = new decimal(0);
			m_dSplitLunch_IfMoreThanMinutes = new decimal(0);
			m_intMoveFixedHolidayHoursToShiftID = 0;
			m_intFrom_Late_ShiftRoundingID = 0;
			m_intFrom_Late_ShiftRoundingMinutes = 0;
			m_intTo_Late_ShiftRoundingID = 0;
			m_intTo_Late_ShiftRoundingMinutes = 0;
			m_intInclude_Late_IfMinutesBeforeStart = 0;
			m_intInclude_Late_IfMinutesAfterEnd = 0;
			m_dblWarnHourLevel = 0;
			m_dtLastDateModified = new System.DateTime();
			m_dtLastDateSynchronised = new System.DateTime();
			m_intAdd_EarlyIn_Border = 0;
			m_intAdd_LateIn_Border = 0;
			m_intAdd_EarlyOut_Border = 0;
			m_intAdd_LateOut_Border = 0;
			m_intAdd_EarlyIn_Minutes = 0;
			m_intAdd_EarlyOut_Minutes = 0;
			m_intAdd_LateIn_Minutes = 0;
			m_intAdd_LateOut_Minutes = 0;
			m_intBorderStart = 0;
			m_intBorderEnd = 0;
			m_blnIsUseWeightApproach = false;
			m_blnCountAsNormalShift = false;
			m_blnLunchMinimumRule_IsActive = false;
			m_dblLunchMinimumRule_IfLessThanMinutes = 0;
			m_dblLunchMinimumRule_SetEqualToMinutes = 0;
			m_intNormalTotalRoundingID = 0;
			m_intOvertimeTotalRoundingID = 0;
			m_intNormalTotalRoundingValue = 0;
			m_intOvertimeTotalRoundingValue = 0;
			m_dblLunchMinimumRule_IfTotalTimeMoreThan = 0;
			m_intSplitHolidayDayListID = 0;
			m_blnAddBreakTimeToNormaltime = false;
			m_intShiftWeightClashPreviousMinimumInclusion = 0;
			m_blnNoOvertime = false;

			// Marks the reset values as changed.
			FnValuesUpdated = true;
			// Also releases every cached related object and child list, since they may belong to
			// the values just discarded.
			ClearObjects();
		}
		
		
		/// <summary>
		/// Allocates the key when the shift has none yet, using GetNextAvailableID for tblShift.
		/// Returns true only for a positive ID, so a negative ID is kept as it is and the insert is
		/// refused.
		/// </summary>
		protected override bool CanInsert()
		{	
			if (this.ShiftID == 0)
				m_intShiftID = m_objAccess.GetNextAvailableID( "tblShift" );
			return ( this.ShiftID > 0 );	
		}
		
		/// <summary>
		/// Fills every persisted field from row intIndex of the table; a null cell gives the
		/// field's default value. Integer, decimal, double and DateTime cells are unboxed with
		/// direct casts, which throw InvalidCastException unless the cell holds exactly that type,
		/// whereas the flag columns go through Convert.ToBoolean and so also accept numeric values
		/// such as 1 and 0. Cached objects are not cleared here; their getters compare IDs on the
		/// next read.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// The key is read from the row as well, so loading a row for a different shift changes
			// this object's identity.
			m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
			m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_dtTime_ShiftStart = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_ShiftStart") ?? new System.DateTime());
			m_dtTime_ShiftEnd = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_ShiftEnd") ?? new System.DateTime());
			m_intFrom_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_ShiftRoundingID") ?? 0);
			m_intFrom_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_ShiftRoundingMinutes") ?? 0);
			m_intTo_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_ShiftRoundingID") ?? 0);
			m_intTo_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_ShiftRoundingMinutes") ?? 0);
			// Convert.ToBoolean turns a non-zero number into true, so a numeric bit column loads
			// correctly as well as a boolean one.
			m_blnisLunch = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isLunch") ?? false);
			m_dtTime_LunchStart = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_LunchStart") ?? new System.DateTime());
			m_dtTime_LunchEnd = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Time_LunchEnd") ?? new System.DateTime());
			m_intFrom_LunchRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_LunchRoundingID") ?? 0);
			m_intFrom_LunchRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_LunchRoundingMinutes") ?? 0);
			m_intLunch_IncludeLimit = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Lunch_IncludeLimit") ?? 0);
			m_intInclude_IfMinutesBeforeStart = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_IfMinutesBeforeStart") ?? 0);
			m_intInclude_IfMinutesAfterEnd = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_IfMinutesAfterEnd") ?? 0);
			m_intTo_LunchRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LunchRoundingID") ?? 0);
			m_intTo_LunchRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LunchRoundingMinutes") ?? 0);
			m_intTotalTime_Hours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalTime_Hours") ?? 0);
			m_intTotalTime_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalTime_Minutes") ?? 0);
			m_blnisBreak = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isBreak") ?? false);
			m_intBreak_Hours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Break_Hours") ?? 0);
			m_intBreak_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Break_Minutes") ?? 0);
			// The cell must hold a boxed decimal; the fallback is written as new decimal(0) so
			// that the ?? expression has the type decimal.
			m_dSalaryMultiplier = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SalaryMultiplier") ?? new decimal(0));
			m_dSalaryMultiplier_Overtime = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SalaryMultiplier_Overtime") ?? new decimal(0));
			m_blnisFixedLunch = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isFixedLunch") ?? false);
			m_dFixedLunch_Hours = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_Hours") ?? new decimal(0));
			m_dFixedLunch_Minutes = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_Minutes") ?? new decimal(0));
			m_dtDate_ActiveFrom = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_ActiveFrom") ?? new System.DateTime());
			m_dtDate_ActiveTo = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_ActiveTo") ?? new System.DateTime());
			m_intActiveFrom_Hour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveFrom_Hour") ?? 0);
			m_intActiveFrom_Minute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveFrom_Minute") ?? 0);
			m_intActiveTo_Hour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveTo_Hour") ?? 0);
			m_intActiveTo_Minute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ActiveTo_Minute") ?? 0);
			m_blnSplit_OnSaturdays = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnSaturdays") ?? false);
			m_blnSplit_OnSundays = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnSundays") ?? false);
			m_blnSplit_OnHolidays = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnHolidays") ?? false);
			m_blnIsSaturdayShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSaturdayShift") ?? false);
			m_blnIsSundayShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSundayShift") ?? false);
			m_blnIsHolidayShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsHolidayShift") ?? false);
			m_blnisDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isDisabled") ?? false);
			m_intIncludeFixedLunchIfLessThanMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IncludeFixedLunchIfLessThanMinutes") ?? 0);
			m_blnSplit_OnStandardDays = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Split_OnStandardDays") ?? false);
			m_blnIsStandardShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsStandardShift") ?? false);
			m_dHolidayNormalHours = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HolidayNormalHours") ?? new decimal(0));
			m_dAddFixedHolidayHoursToRate = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddFixedHolidayHoursToRate") ?? new decimal(0));
			m_intFixedLunch_AdditionalHours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalHours") ?? 0);
			m_intFixedLunch_AdditionalMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalMinutes") ?? 0);
			m_intFixedLunch_AdditionalMinutesWorked = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedLunch_AdditionalMinutesWorked") ?? 0);
			m_intSplitLunch_OptionID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_OptionID") ?? 0);
			m_dSplitLunch_PercentageOne = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_PercentageOne") ?? new decimal(0));
			m_dSplitLunch_PercentageTwo = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_PercentageTwo") ?? new decimal(0));
			m_dSplitLunch_IfMoreThanMinutes = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_IfMoreThanMinutes") ?? new decimal(0));
			m_intMoveFixedHolidayHoursToShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MoveFixedHolidayHoursToShiftID") ?? 0);
			m_intFrom_Late_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_Late_ShiftRoundingID") ?? 0);
			m_intFrom_Late_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_Late_ShiftRoundingMinutes") ?? 0);
			m_intTo_Late_ShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_Late_ShiftRoundingID") ?? 0);
			m_intTo_Late_ShiftRoundingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_Late_ShiftRoundingMinutes") ?? 0);
			m_intInclude_Late_IfMinutesBeforeStart = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_Late_IfMinutesBeforeStart") ?? 0);
			m_intInclude_Late_IfMinutesAfterEnd = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Include_Late_IfMinutesAfterEnd") ?? 0);
			// The fallback 0d keeps the ?? expression a double, matching the cast.
			m_dblWarnHourLevel = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WarnHourLevel") ?? 0d);
			m_dtLastDateModified = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new System.DateTime());
			m_dtLastDateSynchronised = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new System.DateTime());
			m_intAdd_EarlyIn_Border = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_EarlyIn_Border") ?? 0);
			m_intAdd_LateIn_Border = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_LateIn_Border") ?? 0);
			m_intAdd_EarlyOut_Border = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_EarlyOut_Border") ?? 0);
			m_intAdd_LateOut_Border = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_LateOut_Border") ?? 0);
			m_intAdd_EarlyIn_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_EarlyIn_Minutes") ?? 0);
			m_intAdd_EarlyOut_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_EarlyOut_Minutes") ?? 0);
			m_intAdd_LateIn_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_LateIn_Minutes") ?? 0);
			m_intAdd_LateOut_Minutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Add_LateOut_Minutes") ?? 0);
			m_intBorderStart = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BorderStart") ?? 0);
			m_intBorderEnd = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BorderEnd") ?? 0);
			m_blnIsUseWeightApproach = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsUseWeightApproach") ?? false);
			m_blnCountAsNormalShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CountAsNormalShift") ?? false);
			m_blnLunchMinimumRule_IsActive = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchMinimumRule_IsActive") ?? false);
			m_dblLunchMinimumRule_IfLessThanMinutes = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchMinimumRule_IfLessThanMinutes") ?? 0d);
			m_dblLunchMinimumRule_SetEqualToMinutes = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchMinimumRule_SetEqualToMinutes") ?? 0d);
			m_intNormalTotalRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NormalTotalRoundingID") ?? 0);
			m_intOvertimeTotalRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "OvertimeTotalRoundingID") ?? 0);
			m_intNormalTotalRoundingValue = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NormalTotalRoundingValue") ?? 0);
			m_intOvertimeTotalRoundingValue = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "OvertimeTotalRoundingValue") ?? 0);
			m_dblLunchMinimumRule_IfTotalTimeMoreThan = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchMinimumRule_IfTotalTimeMoreThan") ?? 0d);
			m_intSplitHolidayDayListID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitHolidayDayListID") ?? 0);
			m_blnAddBreakTimeToNormaltime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddBreakTimeToNormaltime") ?? false);
			m_intShiftWeightClashPreviousMinimumInclusion = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftWeightClashPreviousMinimumInclusion") ?? 0);
			m_blnNoOvertime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NoOvertime") ?? false);

		}
		
		/// <summary>
		/// Selects only the key column, filtered by this ShiftID.
		/// </summary>
		protected override string QueryForCheckExists()
		{
			return "SELECT [ShiftID] FROM tblShift WHERE ([ShiftID] = " + this.ShiftID + ")";
		}

		/// <summary>
		/// Selects every column of the row for this ShiftID; LoadFromDataTable reads them by name,
		/// so column order does not matter.
		/// </summary>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblShift WHERE ([ShiftID] = " + this.ShiftID + ")";
		}

		/// <summary>
		/// Lists the columns and values in the same order. Text is passed through ENCD.Encode and
		/// quoted, dates go through GetValidDateTimeString and are quoted, foreign keys go through
		/// GetForeignKeyString unquoted, flags through CAccess.GetBooleanString, and decimal and
		/// double values are formatted with the invariant culture, so 1.5 is written as 1.5 on any
		/// machine locale.
		/// </summary>
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblShift ([ShiftID], [Name], [Description], [Time_ShiftStart], [Time_ShiftEnd], [From_ShiftRoundingID], [From_ShiftRoundingMinutes], [To_ShiftRoundingID], [To_ShiftRoundingMinutes], [isLunch], [Time_LunchStart], [Time_LunchEnd], [From_LunchRoundingID], [From_LunchRoundingMinutes], [Lunch_IncludeLimit], [Include_IfMinutesBeforeStart], [Include_IfMinutesAfterEnd], [To_LunchRoundingID], [To_LunchRoundingMinutes], [TotalTime_Hours], [TotalTime_Minutes], [isBreak], [Break_Hours], [Break_Minutes], [SalaryMultiplier], [SalaryMultiplier_Overtime], [isFixedLunch], [FixedLunch_Hours], [FixedLunch_Minutes], [Date_ActiveFrom], [Date_ActiveTo], [ActiveFrom_Hour], [ActiveFrom_Minute], [ActiveTo_Hour], [ActiveTo_Minute], [Split_OnSaturdays], [Split_OnSundays], [Split_OnHolidays], [IsSaturdayShift], [IsSundayShift], [IsHolidayShift], [isDisabled], [IncludeFixedLunchIfLessThanMinutes], [Split_OnStandardDays], [IsStandardShift], [HolidayNormalHours], [AddFixedHolidayHoursToRate], [FixedLunch_AdditionalHours], [FixedLunch_AdditionalMinutes], [FixedLunch_AdditionalMinutesWorked], [SplitLunch_OptionID], [SplitLunch_PercentageOne], [SplitLunch_PercentageTwo], [SplitLunch_IfMoreThanMinutes], [MoveFixedHolidayHoursToShiftID], [From_Late_ShiftRoundingID], [From_Late_ShiftRoundingMinutes], [To_Late_ShiftRoundingID], [To_Late_ShiftRoundingMinutes], [Include_Late_IfMinutesBeforeStart], [Include_Late_IfMinutesAfterEnd], [WarnHourLevel], [LastDateModified], [LastDateSynchronised], [Add_EarlyIn_Border], [Add_LateIn_Border], [Add_EarlyOut_Border], [Add_LateOut_Border], [Add_EarlyIn_Minutes], [Add_EarlyOut_Minutes], [Add_LateIn_Minutes], [Add_LateOut_Minutes], [BorderStart], [BorderEnd], [IsUseWeightApproach], [CountAsNormalShift], [LunchMinimumRule_IsActive], [LunchMinimumRule_IfLessThanMinutes], [LunchMinimumRule_SetEqualToMinutes], [NormalTotalRoundingID], [OvertimeTotalRoundingID], [NormalTotalRoundingValue], [OvertimeTotalRoundingValue], [LunchMinimumRule_IfTotalTimeMoreThan], [SplitHolidayDayListID], [AddBreakTimeToNormaltime], [ShiftWeightClashPreviousMinimumInclusion], [NoOvertime]) VALUES (" + m_intShiftID + ", '" + ENCD.Encode( m_strName ) + "', '" + ENCD.Encode( m_strDescription ) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftStart) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftEnd) + "', " + m_objAccess.GetForeignKeyString(m_intFrom_ShiftRoundingID) + ", " + m_intFrom_ShiftRoundingMinutes + ", " + m_objAccess.GetForeignKeyString(m_intTo_ShiftRoundingID) + ", " + m_intTo_ShiftRoundingMinutes + ", " + CAccess.GetBooleanString(m_blnisLunch) + ", '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchStart) + "', '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchEnd) + "', " + m_objAccess.GetForeignKeyString(m_intFrom_LunchRoundingID) + ", " + m_intFrom_LunchRoundingMinutes + ", " + m_intLunch_IncludeLimit + ", " + m_intInclude_IfMinutesBeforeStart + ", " + m_intInclude_IfMinutesAfterEnd + ", " + m_objAccess.GetForeignKeyString(m_intTo_LunchRoundingID) + ", " + m_intTo_LunchRoundingMinutes + ", " + m_intTotalTime_Hours + ", " + m_intTotalTime_Minutes + ", " + CAccess.GetBooleanString(m_blnisBreak) + ", " + m_intBreak_Hours + ", " + m_intBreak_Minutes + ", " + m_dSalaryMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSalaryMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnisFixedLunch) + ", " + m_dFixedLunch_Hours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dFixedLunch_Minutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveFrom) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveTo) + "', " + m_intActiveFrom_Hour + ", " + m_intActiveFrom_Minute + ", " + m_intActiveTo_Hour + ", " + m_intActiveTo_Minute + ", " + CAccess.GetBooleanString(m_blnSplit_OnSaturdays) + ", " + CAccess.GetBooleanString(m_blnSplit_OnSundays) + ", " + CAccess.GetBooleanString(m_blnSplit_OnHolidays) + ", " + CAccess.GetBooleanString(m_blnIsSaturdayShift) + ", " + CAccess.GetBooleanString(m_blnIsSundayShift) + ", " + CAccess.GetBooleanString(m_blnIsHolidayShift) + ", " + CAccess.GetBooleanString(m_blnisDisabled) + ", " + m_intIncludeFixedLunchIfLessThanMinutes + ", " + CAccess.GetBooleanString(m_blnSplit_OnStandardDays) + ", " + CAccess.GetBooleanString(m_blnIsStandardShift) + ", " + m_dHolidayNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dAddFixedHolidayHoursToRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_intFixedLunch_AdditionalHours + ", " + m_intFixedLunch_AdditionalMinutes + ", " + m_intFixedLunch_AdditionalMinutesWorked + ", " + m_objAccess.GetForeignKeyString(m_intSplitLunch_OptionID) + ", " + m_dSplitLunch_PercentageOne.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSplitLunch_PercentageTwo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dSplitLunch_IfMoreThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(m_intMoveFixedHolidayHoursToShiftID) + ", " + m_objAccess.GetForeignKeyString(m_intFrom_Late_ShiftRoundingID) + ", " + m_intFrom_Late_ShiftRoundingMinutes + ", " + m_objAccess.GetForeignKeyString(m_intTo_Late_ShiftRoundingID) + ", " + m_intTo_Late_ShiftRoundingMinutes + ", " + m_intInclude_Late_IfMinutesBeforeStart + ", " + m_intInclude_Late_IfMinutesAfterEnd + ", " + m_dblWarnHourLevel.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + m_intAdd_EarlyIn_Border + ", " + m_intAdd_LateIn_Border + ", " + m_intAdd_EarlyOut_Border + ", " + m_intAdd_LateOut_Border + ", " + m_intAdd_EarlyIn_Minutes + ", " + m_intAdd_EarlyOut_Minutes + ", " + m_intAdd_LateIn_Minutes + ", " + m_intAdd_LateOut_Minutes + ", " + m_intBorderStart + ", " + m_intBorderEnd + ", " + CAccess.GetBooleanString(m_blnIsUseWeightApproach) + ", " + CAccess.GetBooleanString(m_blnCountAsNormalShift) + ", " + CAccess.GetBooleanString(m_blnLunchMinimumRule_IsActive) + ", " + m_dblLunchMinimumRule_IfLessThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblLunchMinimumRule_SetEqualToMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(m_intNormalTotalRoundingID) + ", " + m_objAccess.GetForeignKeyString(m_intOvertimeTotalRoundingID) + ", " + m_intNormalTotalRoundingValue + ", " + m_intOvertimeTotalRoundingValue + ", " + m_dblLunchMinimumRule_IfTotalTimeMoreThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(m_intSplitHolidayDayListID) + ", " + CAccess.GetBooleanString(m_blnAddBreakTimeToNormaltime) + ", " + m_intShiftWeightClashPreviousMinimumInclusion + ", " + CAccess.GetBooleanString(m_blnNoOvertime) + ")";
		}
		
		/// <summary>
		/// Formats every value the same way as the insert; ShiftID is used only in the WHERE
		/// clause, so an update never changes the key.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblShift SET [Name] = '" + ENCD.Encode( m_strName ) + "', [Description] = '" + ENCD.Encode( m_strDescription ) + "', [Time_ShiftStart] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftStart) + "', [Time_ShiftEnd] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_ShiftEnd) + "', [From_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intFrom_ShiftRoundingID) + ", [From_ShiftRoundingMinutes] = " + m_intFrom_ShiftRoundingMinutes + ", [To_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intTo_ShiftRoundingID) + ", [To_ShiftRoundingMinutes] = " + m_intTo_ShiftRoundingMinutes + ", [isLunch] = " + CAccess.GetBooleanString(m_blnisLunch) + ", [Time_LunchStart] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchStart) + "', [Time_LunchEnd] = '" + m_objAccess.GetValidDateTimeString(m_dtTime_LunchEnd) + "', [From_LunchRoundingID] = " + m_objAccess.GetForeignKeyString(m_intFrom_LunchRoundingID) + ", [From_LunchRoundingMinutes] = " + m_intFrom_LunchRoundingMinutes + ", [Lunch_IncludeLimit] = " + m_intLunch_IncludeLimit + ", [Include_IfMinutesBeforeStart] = " + m_intInclude_IfMinutesBeforeStart + ", [Include_IfMinutesAfterEnd] = " + m_intInclude_IfMinutesAfterEnd + ", [To_LunchRoundingID] = " + m_objAccess.GetForeignKeyString(m_intTo_LunchRoundingID) + ", [To_LunchRoundingMinutes] = " + m_intTo_LunchRoundingMinutes + ", [TotalTime_Hours] = " + m_intTotalTime_Hours + ", [TotalTime_Minutes] = " + m_intTotalTime_Minutes + ", [isBreak] = " + CAccess.GetBooleanString(m_blnisBreak) + ", [Break_Hours] = " + m_intBreak_Hours + ", [Break_Minutes] = " + m_intBreak_Minutes + ", [SalaryMultiplier] = " + m_dSalaryMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SalaryMultiplier_Overtime] = " + m_dSalaryMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [isFixedLunch] = " + CAccess.GetBooleanString(m_blnisFixedLunch) + ", [FixedLunch_Hours] = " + m_dFixedLunch_Hours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [FixedLunch_Minutes] = " + m_dFixedLunch_Minutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [Date_ActiveFrom] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveFrom) + "', [Date_ActiveTo] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_ActiveTo) + "', [ActiveFrom_Hour] = " + m_intActiveFrom_Hour + ", [ActiveFrom_Minute] = " + m_intActiveFrom_Minute + ", [ActiveTo_Hour] = " + m_intActiveTo_Hour + ", [ActiveTo_Minute] = " + m_intActiveTo_Minute + ", [Split_OnSaturdays] = " + CAccess.GetBooleanString(m_blnSplit_OnSaturdays) + ", [Split_OnSundays] = " + CAccess.GetBooleanString(m_blnSplit_OnSundays) + ", [Split_OnHolidays] = " + CAccess.GetBooleanString(m_blnSplit_OnHolidays) + ", [IsSaturdayShift] = " + CAccess.GetBooleanString(m_blnIsSaturdayShift) + ", [IsSundayShift] = " + CAccess.GetBooleanString(m_blnIsSundayShift) + ", [IsHolidayShift] = " + CAccess.GetBooleanString(m_blnIsHolidayShift) + ", [isDisabled] = " + CAccess.GetBooleanString(m_blnisDisabled) + ", [IncludeFixedLunchIfLessThanMinutes] = " + m_intIncludeFixedLunchIfLessThanMinutes + ", [Split_OnStandardDays] = " + CAccess.GetBooleanString(m_blnSplit_OnStandardDays) + ", [IsStandardShift] = " + CAccess.GetBooleanString(m_blnIsStandardShift) + ", [HolidayNormalHours] = " + m_dHolidayNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [AddFixedHolidayHoursToRate] = " + m_dAddFixedHolidayHoursToRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [FixedLunch_AdditionalHours] = " + m_intFixedLunch_AdditionalHours + ", [FixedLunch_AdditionalMinutes] = " + m_intFixedLunch_AdditionalMinutes + ", [FixedLunch_AdditionalMinutesWorked] = " + m_intFixedLunch_AdditionalMinutesWorked + ", [SplitLunch_OptionID] = " + m_objAccess.GetForeignKeyString(m_intSplitLunch_OptionID) + ", [SplitLunch_PercentageOne] = " + m_dSplitLunch_PercentageOne.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SplitLunch_PercentageTwo] = " + m_dSplitLunch_PercentageTwo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SplitLunch_IfMoreThanMinutes] = " + m_dSplitLunch_IfMoreThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [MoveFixedHolidayHoursToShiftID] = " + m_objAccess.GetForeignKeyString(m_intMoveFixedHolidayHoursToShiftID) + ", [From_Late_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intFrom_Late_ShiftRoundingID) + ", [From_Late_ShiftRoundingMinutes] = " + m_intFrom_Late_ShiftRoundingMinutes + ", [To_Late_ShiftRoundingID] = " + m_objAccess.GetForeignKeyString(m_intTo_Late_ShiftRoundingID) + ", [To_Late_ShiftRoundingMinutes] = " + m_intTo_Late_ShiftRoundingMinutes + ", [Include_Late_IfMinutesBeforeStart] = " + m_intInclude_Late_IfMinutesBeforeStart + ", [Include_Late_IfMinutesAfterEnd] = " + m_intInclude_Late_IfMinutesAfterEnd + ", [WarnHourLevel] = " + m_dblWarnHourLevel.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [Add_EarlyIn_Border] = " + m_intAdd_EarlyIn_Border + ", [Add_LateIn_Border] = " + m_intAdd_LateIn_Border + ", [Add_EarlyOut_Border] = " + m_intAdd_EarlyOut_Border + ", [Add_LateOut_Border] = " + m_intAdd_LateOut_Border + ", [Add_EarlyIn_Minutes] = " + m_intAdd_EarlyIn_Minutes + ", [Add_EarlyOut_Minutes] = " + m_intAdd_EarlyOut_Minutes + ", [Add_LateIn_Minutes] = " + m_intAdd_LateIn_Minutes + ", [Add_LateOut_Minutes] = " + m_intAdd_LateOut_Minutes + ", [BorderStart] = " + m_intBorderStart + ", [BorderEnd] = " + m_intBorderEnd + ", [IsUseWeightApproach] = " + CAccess.GetBooleanString(m_blnIsUseWeightApproach) + ", [CountAsNormalShift] = " + CAccess.GetBooleanString(m_blnCountAsNormalShift) + ", [LunchMinimumRule_IsActive] = " + CAccess.GetBooleanString(m_blnLunchMinimumRule_IsActive) + ", [LunchMinimumRule_IfLessThanMinutes] = " + m_dblLunchMinimumRule_IfLessThanMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [LunchMinimumRule_SetEqualToMinutes] = " + m_dblLunchMinimumRule_SetEqualToMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [NormalTotalRoundingID] = " + m_objAccess.GetForeignKeyString(m_intNormalTotalRoundingID) + ", [OvertimeTotalRoundingID] = " + m_objAccess.GetForeignKeyString(m_intOvertimeTotalRoundingID) + ", [NormalTotalRoundingValue] = " + m_intNormalTotalRoundingValue + ", [OvertimeTotalRoundingValue] = " + m_intOvertimeTotalRoundingValue + ", [LunchMinimumRule_IfTotalTimeMoreThan] = " + m_dblLunchMinimumRule_IfTotalTimeMoreThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [SplitHolidayDayListID] = " + m_objAccess.GetForeignKeyString(m_intSplitHolidayDayListID) + ", [AddBreakTimeToNormaltime] = " + CAccess.GetBooleanString(m_blnAddBreakTimeToNormaltime) + ", [ShiftWeightClashPreviousMinimumInclusion] = " + m_intShiftWeightClashPreviousMinimumInclusion + ", [NoOvertime] = " + CAccess.GetBooleanString(m_blnNoOvertime) + " WHERE ([ShiftID] = " + ShiftID + ")";
		}
		
		/// <summary>
		/// Deletes the row with this ShiftID; cached objects and child lists are not touched.
		/// </summary>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblShift WHERE ([ShiftID] = " + this.ShiftID + ")";
		}


		/// <summary>
		/// Joins the decoded Name and Description as Name (Description).
		/// </summary>
		public override string ToString()
		{
			return Name + " (" + Description + ")";
		}


		#region GroupMethods

		/// <summary>
		/// Moves the start earlier by BorderStart minutes. Example: a start of 08:00 with
		/// BorderStart 30 gives 07:30. The date part comes from Time_ShiftStart, and a negative
		/// BorderStart moves the boundary later.
		/// </summary>
		public DateTime ShiftStart_Boundary
		{
			get { return this.Time_ShiftStart.AddMinutes(-this.BorderStart); }
		}

		/// <summary>
		/// Moves the end later by BorderEnd minutes; an end of 17:00 with BorderEnd 15 gives 17:15.
		/// </summary>
		public DateTime ShiftEnd_Boundary
		{
			get { return this.Time_ShiftEnd.AddMinutes(this.BorderEnd); }
		}

		
		#endregion

		#region Get times and lengths

		/// <summary>
		/// Returns the worked minutes of the shift. If either TotalTime value is positive their sum
		/// wins outright; otherwise the result is the start-to-end span, with an end earlier in the
		/// day than the start pushed one day on, minus the lunch span when isLunch is set and minus
		/// the break when isBreak is set. Example: 22:00 to 06:00 is 480 minutes; lunch 02:00 to
		/// 02:30 removes 30 and a 1 h 15 min break removes 75, giving 375.
		/// </summary>
		public double GetShiftTotalMinutes()
		{
			double dblLunchLength = 0;
			// A zero or negative total is ignored and the computed length is used instead.
			if (this.TotalTime_Hours > 0 || this.TotalTime_Minutes > 0)
			{
				return this.TotalTime_Hours * 60 + this.TotalTime_Minutes;
			}
			else
			{
				DateTime dtStart = Time_ShiftStart;
				DateTime dtEnd = Time_ShiftEnd;
				// Only the times of day are compared, so equal start and end times give a span of
				// zero minutes, not 24 hours.
				if (Time_ShiftEnd.TimeOfDay < Time_ShiftStart.TimeOfDay)
				{
					dtEnd = dtEnd.AddDays(1);
				}

				TimeSpan lengthofShift = dtEnd.Subtract(dtStart);

				// A lunch end earlier than the lunch start gives a negative span, which increases
				// the result.
				if (isLunch)
				{
					DateTime dtLunchStart = Time_LunchStart;
					DateTime dtLunchEnd = Time_LunchEnd;

					TimeSpan lengthFixedLunch = dtLunchEnd.Subtract(dtLunchStart);
					dblLunchLength = lengthFixedLunch.TotalMinutes;
				}

				// Break_Minutes is added even when Break_Hours is zero; the check on Break_Hours
				// only skips a multiplication by zero.
				int intBreakLength = 0;
				if (isBreak)
				{
					if (Break_Hours != 0)
					{
						intBreakLength = Break_Hours * 60;
					}
					intBreakLength += Break_Minutes;
				}
				
				// Break
				return lengthofShift.TotalMinutes - dblLunchLength - intBreakLength;
			}
		}

		/// <summary>
		/// Break length in minutes from the two columns, whether or not isBreak is set; 1 h 15 min
		/// gives 75.
		/// </summary>
		public int TotalBreakMinutes
		{
			get { return (this.Break_Hours * 60) + this.Break_Minutes; }
		}

		#endregion

		#region Criteria and rule checking

		/// <summary>
		/// Chooses the shift start that a clocking belongs to. It tries three candidate days, the
		/// day before the entry's start, the same day and the day after, building the
		/// border-widened start and end on each and accepting the first one on which the shift is
		/// active for the entry's employee and the window contains the entry's start, ends
		/// inclusive. Example: a 22:00 to 06:00 shift with no border and an entry at 02:00 on the
		/// 10th matches the first candidate, the 9th, so 22:00 on the 9th is returned.
		/// </summary>
		public DateTime GetShiftRegistryDate(CLogEntryInstance objLogEntryInstance)
		{
			// Starting a day early lets an overnight shift that began the previous evening claim
			// an entry made after midnight.
			DateTime dtDate = objLogEntryInstance.StartTime.AddDays(-1);
			DateTime? dtReturn = null;
			int intCount = 0;
			while (!dtReturn.HasValue)
			{
				// Only the hour and minute of the boundaries are used and are placed on the
				// candidate date; seconds are dropped.
				DateTime dtShiftStartBoundary = new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, this.ShiftStart_Boundary.Hour, this.ShiftStart_Boundary.Minute, 0);
				DateTime dtShiftEndBoundary = new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, this.ShiftEnd_Boundary.Hour, this.ShiftEnd_Boundary.Minute, 0);
				if (IsActiveOnDate(dtShiftStartBoundary, objLogEntryInstance.LanvatiaEmployee))
				{
					// An end at or before the start means the window crosses midnight, so the end
					// moves to the next day; equal times give a 24-hour window.
					if (dtShiftEndBoundary <= dtShiftStartBoundary)
						dtShiftEndBoundary = dtShiftEndBoundary.AddDays(1);

					// A clocking exactly on either boundary counts as inside.
					if (objLogEntryInstance.StartTime >= dtShiftStartBoundary
						&& objLogEntryInstance.StartTime <= dtShiftEndBoundary)
					{
						return dtShiftStartBoundary;
					}
				}
				dtDate = dtDate.AddDays(1);
				intCount++;
				// After the third candidate fails, the entry's own start, cut to the minute, is
				// returned instead of a shift date.
				if (intCount == 3)
				{
					return new DateTime(objLogEntryInstance.StartTime.Year, objLogEntryInstance.StartTime.Month, objLogEntryInstance.StartTime.Day, objLogEntryInstance.StartTime.Hour, objLogEntryInstance.StartTime.Minute, 0);
				}
			}

			return dtDate;
		}

		/// <summary>
		/// Returns true when the employee's department at that date links this shift through an
		/// enabled, active group allocation and at least one of those shift groups includes the
		/// date. No department at that date gives false without a query.
		/// </summary>
		public bool IsActiveOnDate(DateTime dtDate, CLanvatiaEmployee objLanvatiaEmployee)
		{
			// The department is resolved for the given date, so a department move changes which
			// group allocations apply.
			CLanvatiaDepartment objActiveDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(dtDate);
			if (objActiveDepartment != null)
			{
				// The query joins the shift's groups to the group allocations of the department;
				// the ORDER BY on SalaryMultiplier does not change the result, because any
				// matching group returns true.
				CShiftGroupList l_objList = new CShiftGroupList(@"
select * from tblShiftGroup
inner join tblShift on tblShiftGroup.ShiftID = tblShift.ShiftID
inner join tblGroupGroupAllocation on tblShiftGroup.GroupID = tblGroupGroupAllocation.GroupID
inner join tblGroupAllocation on tblGroupGroupAllocation.GroupAllocationID = tblGroupAllocation.GroupAllocationID
Where isEnabled = 1 
and isActive = 1
and LanvatiaDepartmentID = " + objActiveDepartment.LanvatiaDepartmentID + @"
and tblShiftGRoup.ShiftID = " + ShiftID + @"
order by tblShift.SalaryMultiplier
");
				// Each candidate group is tested with the shared g_ShiftFunctions.DayFallsinGroup,
				// passing the date, the group and the shift group.
				foreach (CShiftGroup objShiftGroup in l_objList)
				{
					if (Class.Global.g_ShiftFunctions.DayFallsinGroup((DateTime)dtDate, objShiftGroup.Group, objShiftGroup))
					{
						return true;
					}
				}
			}

			return false;
		}


		#endregion

		/// <summary>
		/// Builds a new list on each read from the dates in the split-holiday day list; with
		/// SplitHolidayDayListID zero or below it returns an empty list without touching the day
		/// list.
		/// </summary>
		public List<DateTime> HolidayDaysList
		{
			get
			{
				m_HolidayDaysList = new List<DateTime>();

				// The positive-ID check keeps this path from creating the blank CDayList the
				// getter would otherwise cache.
				if (this.SplitHolidayDayListID > 0)
				{
					foreach (CDayListDay objDay in this.SplitHolidayDayList.DayListDaies)
					{
						m_HolidayDaysList.Add(objDay.Date);
					}
				}

				return m_HolidayDaysList;
			}
		}

		/// <summary>
		/// Counts the days from dtFrom to dtTo, both included, on which at least one of the shift's
		/// groups includes the day. dtFrom later than dtTo gives 0.
		/// </summary>
		public int WorkingDayCount(DateTime dtFrom, DateTime dtTo)
		{
			int intWorkingDays = 0;
			// Stepping by AddDays keeps dtFrom's time of day, so a final day whose stepped time is
			// later than dtTo is excluded. Example: from the 1st at 08:00 to the 3rd at 00:00
			// checks only the 1st and the 2nd.
			for (DateTime dt = dtFrom; dt <= dtTo; dt = dt.AddDays(1))
			{
				foreach (CShiftGroup objShiftGroup in this.ShiftGroups)
				{
					// The break counts a day once even when several groups match; this test uses
					// the group's own DayFallsinGroup rather than the shared function used by
					// IsActiveOnDate.
					if (objShiftGroup.Group.DayFallsinGroup(dt))
					{
						intWorkingDays++;
						break;
					}
				}
			}

			return intWorkingDays;
		}

		/// <summary>
		/// Two shifts are equal when their IDs match, so two unsaved shifts, both with ShiftID 0,
		/// compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is CShift && (((CShift)obj).ShiftID == this.ShiftID));
		}

		/// <summary>
		/// Null-aware comparison by ShiftID: two nulls are equal, one null is unequal to anything,
		/// and otherwise the IDs decide.
		/// </summary>
		public static bool Equals(CShift left, CShift right)
		{
			if (left == null && right == null)
				return true;
			if (left == null || right == null)
				return false;
			return left.ShiftID == right.ShiftID;
		}

    }
}
