using System;
using System.Data;

namespace IXLEVEX
{
	/// <summary>
	/// Represents a record within the <see cref="tblExportBatchColumn"/> database table.
	/// </summary>
	public class CExportBatchColumn: CEntityBase

	{
		private CExportBatch m_objExportBatch;
		private CExportDataType m_objExportDataType;
		private CExportRounding m_objExportRounding;
		private CExportRoundingValue m_objExportRoundingValue;
		private CDayList m_objBonusTimeDayList;
		private CExportBatchColumnShiftList m_objExportBatchColumnShifts;
		private CExportBatchLastShiftList m_objExportBatchLastShifts;
		private CExportBatchRunExportBatchColumnList m_objExportBatchRunExportBatchColumns;
		private CExportBatchRunLastShiftList m_objExportBatchRunLastShifts;
		private int m_intExportBatchColumnID;
		private int m_intExportBatchID;
		private string m_strColumnName;
		private string m_strColumnHeading;
		private int m_intExportDataTypeID;
		private int m_intExportRoundingID;
		private int m_intExportRoundingValueID;
		private decimal m_dExceptionTime_LessThan;
		private decimal m_dExceptionTime_LessThanEqual;
		private decimal m_dExceptionTime_GreaterThan;
		private decimal m_dExceptionTime_GreaterThanMultiplyFirst;
		private decimal m_dExceptionTime_GreaterThanMultiplyFirstBy;
		private decimal m_dExceptionTime_GreaterThanRestBy;
		private int m_intBonusTime_FromHour;
		private int m_intBonusTime_FromMinute;
		private int m_intBonusTime_ToHour;
		private int m_intBonusTime_ToMinute;
		private bool m_blnBonusTime_Monday;
		private bool m_blnBonusTime_Tuesday;
		private bool m_blnBonusTime_Wednesday;
		private bool m_blnBonusTime_Thursday;
		private bool m_blnBonusTime_Friday;
		private bool m_blnBonusTime_Saturday;
		private bool m_blnBonusTime_Sunday;
		private int m_intColumnIndex;
		private int m_intBonusHours;
		private int m_intBonusMinutes;
		private bool m_blnHasBonusTime;
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
		private int m_intBonusTimeDayListID;
		private bool m_blnExcludeFromExport;
		private bool m_blnForceAsNormalTime;
		private bool m_blnHideOnExport;
		private string m_strTransactionCode;








		/// <summary>
		/// Holds information on the parent <see cref="CExportBatch" /> object.
		/// </summary>
		public CExportBatch ExportBatch
		{
			get
			{
				// The cached parent is reloaded whenever its ID no longer matches ExportBatchID.
				// This covers the case where the plain ExportBatchID setter changed the key
				// without touching the object, so a stale parent is never returned. If the ID is
				// zero, a new blank CExportBatch is created and returned instead of null.
				if (m_objExportBatch == null || m_objExportBatch.ExportBatchID != ExportBatchID)
				{
					if (m_objExportBatch != null)
					{
						m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
					}
					// Load the foreign entity from the database
					if (ExportBatchID > 0)
					{
						// This constructor is given the parent's ID and loads that parent record.
						// Each reload therefore costs a database read, which happens on the first
						// access and again after every change to the ID.
						m_objExportBatch = new CExportBatch(ExportBatchID);
					}
					else
					{
						m_objExportBatch = new CExportBatch();
					}

					// Add commit events
					m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					// If the parent is deleted, the foreign key here is cleared to zero and the
					// record is flagged as changed. The next save then writes whatever
					// GetForeignKeyString produces for zero.
					m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}

				// Return the value
				return m_objExportBatch;
			}
			set
			{
				// Remove commit events
				if (m_objExportBatch != null)
				{
					// Handlers are removed from the old parent before the reference is replaced.
					// Otherwise the old parent would keep this column alive and could overwrite
					// the ID with its own.
					m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}

				// Set the current ID value
				m_intExportBatchID = value != null ? value.ExportBatchID : 0;
				// Force the Is Values Changed Flag
				FnValuesUpdated = true;

				// Set the value
				m_objExportBatch = value;

				// Add commit events
				if (value != null)
				{
					m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Holds information on the parent <see cref="CExportDataType" /> object.
		/// </summary>
		public CExportDataType ExportDataType
		{
			get
			{
				// This is the same reload rule as ExportBatch: a mismatch between the cached
				// object's ID and ExportDataTypeID forces a fresh load, and an ID of zero gives a
				// blank object.
				if (m_objExportDataType == null || m_objExportDataType.ExportDataTypeID != ExportDataTypeID)
				{
					if (m_objExportDataType != null)
					{
						m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
						m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
						m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
					}
					// Load the foreign entity from the database
					if (ExportDataTypeID > 0)
					{
						m_objExportDataType = new CExportDataType(ExportDataTypeID);
					}
					else
					{
						m_objExportDataType = new CExportDataType();
					}

					// Add commit events
					m_objExportDataType.DatabaseLoaded += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseSaved += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseDeleted += new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
				}

				// Return the value
				return m_objExportDataType;
			}
			set
			{
				// Remove commit events
				if (m_objExportDataType != null)
				{
					// Detach from the previous data type first, so that its later saves or deletes
					// no longer change this record.
					m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
				}

				// Set the current ID value
				m_intExportDataTypeID = value != null ? value.ExportDataTypeID : 0;
				// Force the Is Values Changed Flag
				FnValuesUpdated = true;

				// Set the value
				m_objExportDataType = value;

				// Add commit events
				if (value != null)
				{
					m_objExportDataType.DatabaseLoaded += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseSaved += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
					m_objExportDataType.DatabaseDeleted += new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Holds information on the parent <see cref="CExportRounding" /> object.
		/// </summary>
		public CExportRounding ExportRounding
		{
			get
			{
				// A rounding reference is reloaded when its ID differs from ExportRoundingID. An
				// ID of zero yields a blank CExportRounding.
				if (m_objExportRounding == null || m_objExportRounding.ExportRoundingID != ExportRoundingID)
				{
					if (m_objExportRounding != null)
					{
						m_objExportRounding.DatabaseLoaded -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
						m_objExportRounding.DatabaseSaved -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
						m_objExportRounding.DatabaseDeleted -= new EntityEventHandler(m_objExportRounding_DatabaseDeleted);
					}
					// Load the foreign entity from the database
					if (ExportRoundingID > 0)
					{
						m_objExportRounding = new CExportRounding(ExportRoundingID);
					}
					else
					{
						m_objExportRounding = new CExportRounding();
					}

					// Add commit events
					m_objExportRounding.DatabaseLoaded += new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseSaved += new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseDeleted += new EntityEventHandler(m_objExportRounding_DatabaseDeleted);
				}

				// Return the value
				return m_objExportRounding;
			}
			set
			{
				// Remove commit events
				if (m_objExportRounding != null)
				{
					// Detach from the previous rounding object before the reference is replaced.
					m_objExportRounding.DatabaseLoaded -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseSaved -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseDeleted -= new EntityEventHandler(m_objExportRounding_DatabaseDeleted);
				}

				// Set the current ID value
				m_intExportRoundingID = value != null ? value.ExportRoundingID : 0;
				// Force the Is Values Changed Flag
				FnValuesUpdated = true;

				// Set the value
				m_objExportRounding = value;

				// Add commit events
				if (value != null)
				{
					m_objExportRounding.DatabaseLoaded += new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseSaved += new EntityEventHandler(m_objExportRounding_DatabaseCommit);
					m_objExportRounding.DatabaseDeleted += new EntityEventHandler(m_objExportRounding_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Holds information on the parent <see cref="CExportRoundingValue" /> object.
		/// </summary>
		public CExportRoundingValue ExportRoundingValue
		{
			get
			{
				// A rounding value is reloaded when its ID differs from ExportRoundingValueID. An
				// ID of zero yields a blank object.
				if (m_objExportRoundingValue == null || m_objExportRoundingValue.ExportRoundingValueID != ExportRoundingValueID)
				{
					if (m_objExportRoundingValue != null)
					{
						m_objExportRoundingValue.DatabaseLoaded -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
						m_objExportRoundingValue.DatabaseSaved -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
						m_objExportRoundingValue.DatabaseDeleted -= new EntityEventHandler(m_objExportRoundingValue_DatabaseDeleted);
					}
					// Load the foreign entity from the database
					if (ExportRoundingValueID > 0)
					{
						m_objExportRoundingValue = new CExportRoundingValue(ExportRoundingValueID);
					}
					else
					{
						m_objExportRoundingValue = new CExportRoundingValue();
					}

					// Add commit events
					m_objExportRoundingValue.DatabaseLoaded += new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseSaved += new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseDeleted += new EntityEventHandler(m_objExportRoundingValue_DatabaseDeleted);
				}

				// Return the value
				return m_objExportRoundingValue;
			}
			set
			{
				// Remove commit events
				if (m_objExportRoundingValue != null)
				{
					// Detach from the previous rounding value before the reference is replaced.
					m_objExportRoundingValue.DatabaseLoaded -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseSaved -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseDeleted -= new EntityEventHandler(m_objExportRoundingValue_DatabaseDeleted);
				}

				// Set the current ID value
				m_intExportRoundingValueID = value != null ? value.ExportRoundingValueID : 0;
				// Force the Is Values Changed Flag
				FnValuesUpdated = true;

				// Set the value
				m_objExportRoundingValue = value;

				// Add commit events
				if (value != null)
				{
					m_objExportRoundingValue.DatabaseLoaded += new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseSaved += new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
					m_objExportRoundingValue.DatabaseDeleted += new EntityEventHandler(m_objExportRoundingValue_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Holds information on the parent <see cref="CDayList" /> object.
		/// </summary>
		public CDayList BonusTimeDayList
		{
			get
			{
				// The cached day list is compared by DayListID against BonusTimeDayListID. A
				// mismatch reloads it, and an ID of zero gives a blank CDayList.
				if (m_objBonusTimeDayList == null || m_objBonusTimeDayList.DayListID != BonusTimeDayListID)
				{
					if (m_objBonusTimeDayList != null)
					{
						m_objBonusTimeDayList.DatabaseLoaded -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
						m_objBonusTimeDayList.DatabaseSaved -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
						m_objBonusTimeDayList.DatabaseDeleted -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseDeleted);
					}
					// Load the foreign entity from the database
					if (BonusTimeDayListID > 0)
					{
						m_objBonusTimeDayList = new CDayList(BonusTimeDayListID);
					}
					else
					{
						m_objBonusTimeDayList = new CDayList();
					}

					// Add commit events
					m_objBonusTimeDayList.DatabaseLoaded += new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseSaved += new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseDeleted += new EntityEventHandler(m_objBonusTimeDayList_DatabaseDeleted);
				}

				// Return the value
				return m_objBonusTimeDayList;
			}
			set
			{
				// Remove commit events
				if (m_objBonusTimeDayList != null)
				{
					// Detach from the previous day list before the reference is replaced.
					m_objBonusTimeDayList.DatabaseLoaded -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseSaved -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseDeleted -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseDeleted);
				}

				// Set the current ID value
				m_intBonusTimeDayListID = value != null ? value.DayListID : 0;
				// Force the Is Values Changed Flag
				FnValuesUpdated = true;

				// Set the value
				m_objBonusTimeDayList = value;

				// Add commit events
				if (value != null)
				{
					m_objBonusTimeDayList.DatabaseLoaded += new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseSaved += new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
					m_objBonusTimeDayList.DatabaseDeleted += new EntityEventHandler(m_objBonusTimeDayList_DatabaseDeleted);
				}
			}
		}



		/// <summary>
		/// Holds information on the child <see cref="CExportBatchColumnShift" /> object(s).
		/// </summary>
		public CExportBatchColumnShiftList ExportBatchColumnShifts
		{
		    get
		    {
		        // The child list is loaded once, filtered by this column's ID, and then cached.
		        // Changing ExportBatchColumnID afterwards does not refresh it. A column with ID
		        // zero loads using the filter value zero.
		        if (m_objExportBatchColumnShifts == null)
		        {
		            m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.ExportBatchColumn, ExportBatchColumnID);
		        }
		        return m_objExportBatchColumnShifts;
		    }
		    set
		    {
		        // An assigned list replaces the cache as it is. Assigning null makes the next read
		        // load the list from the database again.
		        m_objExportBatchColumnShifts = value;
		    }
		}

		/// <summary>
		/// Holds information on the child <see cref="CExportBatchLastShift" /> object(s).
		/// </summary>
		public CExportBatchLastShiftList ExportBatchLastShifts
		{
		    get
		    {
		        // This is loaded once, filtered by this column's ID, and kept until ClearObjects
		        // or a null assignment.
		        if (m_objExportBatchLastShifts == null)
		        {
		            m_objExportBatchLastShifts = new CExportBatchLastShiftList(CExportBatchLastShiftList.FilterBy.ExportBatchColumn, ExportBatchColumnID);
		        }
		        return m_objExportBatchLastShifts;
		    }
		    set
		    {
		        m_objExportBatchLastShifts = value;
		    }
		}

		/// <summary>
		/// Holds information on the child <see cref="CExportBatchRunExportBatchColumn" /> object(s).
		/// </summary>
		public CExportBatchRunExportBatchColumnList ExportBatchRunExportBatchColumns
		{
		    get
		    {
		        // This is loaded once, filtered by this column's ID, and kept until ClearObjects
		        // or a null assignment.
		        if (m_objExportBatchRunExportBatchColumns == null)
		        {
		            m_objExportBatchRunExportBatchColumns = new CExportBatchRunExportBatchColumnList(CExportBatchRunExportBatchColumnList.FilterBy.ExportBatchColumn, ExportBatchColumnID);
		        }
		        return m_objExportBatchRunExportBatchColumns;
		    }
		    set
		    {
		        m_objExportBatchRunExportBatchColumns = value;
		    }
		}

		/// <summary>
		/// Holds information on the child <see cref="CExportBatchRunLastShift" /> object(s).
		/// </summary>
		public CExportBatchRunLastShiftList ExportBatchRunLastShifts
		{
		    get
		    {
		        // This is loaded once, filtered by this column's ID, and kept until ClearObjects
		        // or a null assignment.
		        if (m_objExportBatchRunLastShifts == null)
		        {
		            m_objExportBatchRunLastShifts = new CExportBatchRunLastShiftList(CExportBatchRunLastShiftList.FilterBy.ExportBatchColumn, ExportBatchColumnID);
		        }
		        return m_objExportBatchRunLastShifts;
		    }
		    set
		    {
		        m_objExportBatchRunLastShifts = value;
		    }
		}





		/// <summary>
		/// Removes all references within the entity to any contained object.
		/// </summary>
		public override void ClearObjects()
		{
			// Clear Foreign Object
			if (m_objExportBatch != null)
			{
				// Remove commit events
				m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				// The same handlers that the getter and setter attach are removed here, so a
				// cleared parent no longer writes its ID into this record.
				m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);

				// Clear the value
				m_objExportBatch = null;
			}
			// Clear Foreign Object
			if (m_objExportDataType != null)
			{
				// Remove commit events
				m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
				m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
				m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);

				// Clear the value
				m_objExportDataType = null;
			}
			// Clear Foreign Object
			if (m_objExportRounding != null)
			{
				// Remove commit events
				m_objExportRounding.DatabaseLoaded -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
				m_objExportRounding.DatabaseSaved -= new EntityEventHandler(m_objExportRounding_DatabaseCommit);
				m_objExportRounding.DatabaseDeleted -= new EntityEventHandler(m_objExportRounding_DatabaseDeleted);

				// Clear the value
				m_objExportRounding = null;
			}
			// Clear Foreign Object
			if (m_objExportRoundingValue != null)
			{
				// Remove commit events
				m_objExportRoundingValue.DatabaseLoaded -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
				m_objExportRoundingValue.DatabaseSaved -= new EntityEventHandler(m_objExportRoundingValue_DatabaseCommit);
				m_objExportRoundingValue.DatabaseDeleted -= new EntityEventHandler(m_objExportRoundingValue_DatabaseDeleted);

				// Clear the value
				m_objExportRoundingValue = null;
			}
			// Clear Foreign Object
			if (m_objBonusTimeDayList != null)
			{
				// Remove commit events
				m_objBonusTimeDayList.DatabaseLoaded -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
				m_objBonusTimeDayList.DatabaseSaved -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseCommit);
				m_objBonusTimeDayList.DatabaseDeleted -= new EntityEventHandler(m_objBonusTimeDayList_DatabaseDeleted);

				// Clear the value
				m_objBonusTimeDayList = null;
			}

			// Clear Child Properties
			m_objExportBatchColumnShifts = null;
			// Child lists hold no event handlers, so nulling them is enough. They reload on the
			// next access.
			m_objExportBatchLastShifts = null;
			m_objExportBatchRunExportBatchColumns = null;
			m_objExportBatchRunLastShifts = null;

			// Call the parent
			base.ClearObjects();

		}

        /// <summary>
        /// Calls the Save method for all associated objects.
        /// </summary>
		public override void SaveForeign()
		{
			// Only parents that have actually been created are saved. A parent that was never
			// accessed stays unloaded and is not written. Saving each parent raises its
			// DatabaseSaved event, which refreshes the matching foreign key here before this
			// record is written.
			if (m_objExportBatch != null)
			{
				m_objExportBatch.Save();
			}
			if (m_objExportDataType != null)
			{
				m_objExportDataType.Save();
			}
			if (m_objExportRounding != null)
			{
				m_objExportRounding.Save();
			}
			if (m_objExportRoundingValue != null)
			{
				m_objExportRoundingValue.Save();
			}
			if (m_objBonusTimeDayList != null)
			{
				m_objBonusTimeDayList.Save();
			}
		}

		void m_objExportBatch_DatabaseCommit(object sender, EventArgs e)
		{
			// The key is taken from the field that holds the parent, not from the sender, so this
			// relies on the handler being attached only to the current parent.
			m_intExportBatchID = m_objExportBatch.ExportBatchID;
			FnValuesUpdated = true;
		}

		void m_objExportBatch_DatabaseDeleted(object sender, EventArgs e)
		{
			// A deleted parent leaves a zero key, and the record is marked changed so that the
			// cleared key gets saved.
			m_intExportBatchID = 0;
			FnValuesUpdated = true;
		}

		void m_objExportDataType_DatabaseCommit(object sender, EventArgs e)
		{
			m_intExportDataTypeID = m_objExportDataType.ExportDataTypeID;
			FnValuesUpdated = true;
		}

		void m_objExportDataType_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intExportDataTypeID = 0;
			FnValuesUpdated = true;
		}

		void m_objExportRounding_DatabaseCommit(object sender, EventArgs e)
		{
			m_intExportRoundingID = m_objExportRounding.ExportRoundingID;
			FnValuesUpdated = true;
		}

		void m_objExportRounding_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intExportRoundingID = 0;
			FnValuesUpdated = true;
		}

		void m_objExportRoundingValue_DatabaseCommit(object sender, EventArgs e)
		{
			m_intExportRoundingValueID = m_objExportRoundingValue.ExportRoundingValueID;
			FnValuesUpdated = true;
		}

		void m_objExportRoundingValue_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intExportRoundingValueID = 0;
			FnValuesUpdated = true;
		}

		void m_objBonusTimeDayList_DatabaseCommit(object sender, EventArgs e)
		{
			m_intBonusTimeDayListID = m_objBonusTimeDayList.DayListID;
			FnValuesUpdated = true;
		}

		void m_objBonusTimeDayList_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intBonusTimeDayListID = 0;
			FnValuesUpdated = true;
		}





		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExportBatchColumnID.
		/// </summary>
		public int ExportBatchColumnID
		{
			get { return m_intExportBatchColumnID; }
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExportBatchID.
		/// </summary>
		public int ExportBatchID
		{
			get { return m_intExportBatchID; }
			set 
			{ 
				 m_intExportBatchID = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ColumnName.
		/// </summary>
		public string ColumnName
		{
			// The getter returns ENCD.Decode of the stored text, while the setter stores the value
			// as given. The insert and update queries write ENCD.Encode of the stored field.
			get { return ENCD.Decode(m_strColumnName); }
			set 
			{ 
				 m_strColumnName = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ColumnHeading.
		/// </summary>
		public string ColumnHeading
		{
			// The getter decodes through ENCD, and the setter stores the raw value, in the same
			// way as ColumnName.
			get { return ENCD.Decode(m_strColumnHeading); }
			set 
			{ 
				 m_strColumnHeading = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExportDataTypeID.
		/// </summary>
		public int ExportDataTypeID
		{
			get { return m_intExportDataTypeID; }
			set 
			{ 
				 m_intExportDataTypeID = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExportRoundingID.
		/// </summary>
		public int ExportRoundingID
		{
			get { return m_intExportRoundingID; }
			set 
			{ 
				 m_intExportRoundingID = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExportRoundingValueID.
		/// </summary>
		public int ExportRoundingValueID
		{
			get { return m_intExportRoundingValueID; }
			set 
			{ 
				 m_intExportRoundingValueID = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_LessThan.
		/// </summary>
		public decimal ExceptionTime_LessThan
		{
			get { return m_dExceptionTime_LessThan; }
			set 
			{ 
				 m_dExceptionTime_LessThan = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_LessThanEqual.
		/// </summary>
		public decimal ExceptionTime_LessThanEqual
		{
			get { return m_dExceptionTime_LessThanEqual; }
			set 
			{ 
				 m_dExceptionTime_LessThanEqual = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_GreaterThan.
		/// </summary>
		public decimal ExceptionTime_GreaterThan
		{
			get { return m_dExceptionTime_GreaterThan; }
			set 
			{ 
				 m_dExceptionTime_GreaterThan = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_GreaterThanMultiplyFirst.
		/// </summary>
		public decimal ExceptionTime_GreaterThanMultiplyFirst
		{
			get { return m_dExceptionTime_GreaterThanMultiplyFirst; }
			set 
			{ 
				 m_dExceptionTime_GreaterThanMultiplyFirst = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_GreaterThanMultiplyFirstBy.
		/// </summary>
		public decimal ExceptionTime_GreaterThanMultiplyFirstBy
		{
			get { return m_dExceptionTime_GreaterThanMultiplyFirstBy; }
			set 
			{ 
				 m_dExceptionTime_GreaterThanMultiplyFirstBy = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExceptionTime_GreaterThanRestBy.
		/// </summary>
		public decimal ExceptionTime_GreaterThanRestBy
		{
			get { return m_dExceptionTime_GreaterThanRestBy; }
			set 
			{ 
				 m_dExceptionTime_GreaterThanRestBy = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_FromHour.
		/// </summary>
		public int BonusTime_FromHour
		{
			get { return m_intBonusTime_FromHour; }
			set 
			{ 
				 m_intBonusTime_FromHour = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_FromMinute.
		/// </summary>
		public int BonusTime_FromMinute
		{
			get { return m_intBonusTime_FromMinute; }
			set 
			{ 
				 m_intBonusTime_FromMinute = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_ToHour.
		/// </summary>
		public int BonusTime_ToHour
		{
			get { return m_intBonusTime_ToHour; }
			set 
			{ 
				 m_intBonusTime_ToHour = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_ToMinute.
		/// </summary>
		public int BonusTime_ToMinute
		{
			get { return m_intBonusTime_ToMinute; }
			set 
			{ 
				 m_intBonusTime_ToMinute = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Monday.
		/// </summary>
		public bool BonusTime_Monday
		{
			get { return m_blnBonusTime_Monday; }
			set 
			{ 
				 m_blnBonusTime_Monday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Tuesday.
		/// </summary>
		public bool BonusTime_Tuesday
		{
			get { return m_blnBonusTime_Tuesday; }
			set 
			{ 
				 m_blnBonusTime_Tuesday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Wednesday.
		/// </summary>
		public bool BonusTime_Wednesday
		{
			get { return m_blnBonusTime_Wednesday; }
			set 
			{ 
				 m_blnBonusTime_Wednesday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Thursday.
		/// </summary>
		public bool BonusTime_Thursday
		{
			get { return m_blnBonusTime_Thursday; }
			set 
			{ 
				 m_blnBonusTime_Thursday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Friday.
		/// </summary>
		public bool BonusTime_Friday
		{
			get { return m_blnBonusTime_Friday; }
			set 
			{ 
				 m_blnBonusTime_Friday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Saturday.
		/// </summary>
		public bool BonusTime_Saturday
		{
			get { return m_blnBonusTime_Saturday; }
			set 
			{ 
				 m_blnBonusTime_Saturday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTime_Sunday.
		/// </summary>
		public bool BonusTime_Sunday
		{
			get { return m_blnBonusTime_Sunday; }
			set 
			{ 
				 m_blnBonusTime_Sunday = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ColumnIndex.
		/// </summary>
		public int ColumnIndex
		{
			get { return m_intColumnIndex; }
			set 
			{ 
				 m_intColumnIndex = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusHours.
		/// </summary>
		public int BonusHours
		{
			get { return m_intBonusHours; }
			set 
			{ 
				 m_intBonusHours = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusMinutes.
		/// </summary>
		public int BonusMinutes
		{
			get { return m_intBonusMinutes; }
			set 
			{ 
				 m_intBonusMinutes = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's HasBonusTime.
		/// </summary>
		public bool HasBonusTime
		{
			get { return m_blnHasBonusTime; }
			set 
			{ 
				 m_blnHasBonusTime = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's LastDateModified.
		/// </summary>
		public DateTime LastDateModified
		{
			// Both reading and writing pass through GetValidDateTime, so the stored value is
			// always whatever that method makes of the input.
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			set 
			{ 
				 m_dtLastDateModified = m_objAccess.GetValidDateTime(value); 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's LastDateSynchronised.
		/// </summary>
		public DateTime LastDateSynchronised
		{
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			set 
			{ 
				 m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's BonusTimeDayListID.
		/// </summary>
		public int BonusTimeDayListID
		{
			get { return m_intBonusTimeDayListID; }
			set 
			{ 
				 m_intBonusTimeDayListID = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ExcludeFromExport.
		/// </summary>
		public bool ExcludeFromExport
		{
			get { return m_blnExcludeFromExport; }
			set 
			{ 
				 m_blnExcludeFromExport = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's ForceAsNormalTime.
		/// </summary>
		public bool ForceAsNormalTime
		{
			get { return m_blnForceAsNormalTime; }
			set 
			{ 
				 m_blnForceAsNormalTime = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's HideOnExport.
		/// </summary>
		public bool HideOnExport
		{
			get { return m_blnHideOnExport; }
			set 
			{ 
				 m_blnHideOnExport = value; 
				 FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Represents the <see cref="CExportBatchColumn" /> database record's TransactionCode.
		/// </summary>
		public string TransactionCode
		{
			// The getter decodes through ENCD, and the setter stores the raw value, in the same
			// way as ColumnName.
			get { return ENCD.Decode(m_strTransactionCode); }
			set 
			{ 
				 m_strTransactionCode = value; 
				 FnValuesUpdated = true;
			}
		}



	    /// <summary>
		/// Constructor.
		/// </summary>
		public CExportBatchColumn()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CExportBatchColumn(int intExportBatchColumnID)
		{
			// The ID must be set before Load, because QueryForLoad builds its WHERE clause from
			// ExportBatchColumnID.
			m_intExportBatchColumnID = intExportBatchColumnID;
            Load();
		}



		/// <summary>
		/// Reset all the variables contained within the class to their default values.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intExportBatchID = 0;
			// Strings default to empty rather than null, so the ENCD calls in the getters and
			// queries always receive a string.
			m_strColumnName = "";
			m_strColumnHeading = "";
			m_intExportDataTypeID = 0;
			m_intExportRoundingID = 0;
			m_intExportRoundingValueID = 0;
			m_dExceptionTime_LessThan = 0;
			m_dExceptionTime_LessThanEqual = 0;
			m_dExceptionTime_GreaterThan = 0;
			m_dExceptionTime_GreaterThanMultiplyFirst = 0;
			m_dExceptionTime_GreaterThanMultiplyFirstBy = 0;
			m_dExceptionTime_GreaterThanRestBy = 0;
			m_intBonusTime_FromHour = 0;
			m_intBonusTime_FromMinute = 0;
			m_intBonusTime_ToHour = 0;
			m_intBonusTime_ToMinute = 0;
			m_blnBonusTime_Monday = false;
			m_blnBonusTime_Tuesday = false;
			m_blnBonusTime_Wednesday = false;
			m_blnBonusTime_Thursday = false;
			m_blnBonusTime_Friday = false;
			m_blnBonusTime_Saturday = false;
			m_blnBonusTime_Sunday = false;
			m_intColumnIndex = 0;
			m_intBonusHours = 0;
			m_intBonusMinutes = 0;
			m_blnHasBonusTime = false;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
			m_intBonusTimeDayListID = 0;
			m_blnExcludeFromExport = false;
			m_blnForceAsNormalTime = false;
			m_blnHideOnExport = false;
			m_strTransactionCode = "";

			// The reset record is flagged as changed, so a save after the reset writes these
			// defaults.
			FnValuesUpdated = true;

			// Remove all references to child and foreign classes
			ClearObjects();
		}



		/// <summary>
		/// This function is called during the save function, it is used to determine if the data object has a
		/// unique key. Key types can be Identity or any other piece of data that ensures uniqueness to the record.
		/// Call the FnMarkIdentity on one column to mark it as the unique key for the table, you can also override
		/// the Load Data Table, this is called by the nkapi argument.
		/// </summary>
		/// <returns>False if the record does not have a unique key defined</returns>	
		protected override bool CanInsert()
        {
			if (ExportBatchColumnID == 0)
			{
				// A zero ID marks a record that has never been given a key. The next free ID for
				// tblExportBatchColumn is taken here, before the insert, because QueryForInsert
				// writes m_intExportBatchColumnID as an explicit value and the table is not left
				// to assign one. If GetNextAvailableID returns zero or less, the check below
				// reports false and the insert does not go ahead.
				m_intExportBatchColumnID = m_objAccess.GetNextAvailableID("tblExportBatchColumn");
			}
			// The ID is checked again rather than trusting the branch above, so a record that
			// arrives already holding a positive ID is accepted as it is. A record whose ID is
			// still zero, or negative, after the lookup cannot be inserted.
			return ExportBatchColumnID > 0;
		}

		/// <summary>
		/// This function takes a data record set, accesses the first record, then populates all
		/// values within the class. The record set should be ordered correctly otherwise only
		/// the first record out of the data set will be used.
		/// </summary>
		/// <param name='dtDataSource'>Cannot be nothing, a populated data table with a list of records.</param>
		/// <param name='intIndex'>The index for the column.</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// A missing cell falls back to the default after the ?? operator. A present value is
			// cast directly, so the column's stored type must match int, decimal, string or
			// DateTime exactly, or the cast throws.
			m_intExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? 0);
			m_intExportBatchID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0);
			m_strColumnName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnName") ?? "");
			m_strColumnHeading = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnHeading") ?? "");
			m_intExportDataTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportDataTypeID") ?? 0);
			m_intExportRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingID") ?? 0);
			m_intExportRoundingValueID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingValueID") ?? 0);
			m_dExceptionTime_LessThan = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_LessThan") ?? 0m);
			m_dExceptionTime_LessThanEqual = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_LessThanEqual") ?? 0m);
			m_dExceptionTime_GreaterThan = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThan") ?? 0m);
			m_dExceptionTime_GreaterThanMultiplyFirst = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanMultiplyFirst") ?? 0m);
			m_dExceptionTime_GreaterThanMultiplyFirstBy = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanMultiplyFirstBy") ?? 0m);
			m_dExceptionTime_GreaterThanRestBy = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionTime_GreaterThanRestBy") ?? 0m);
			m_intBonusTime_FromHour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_FromHour") ?? 0);
			m_intBonusTime_FromMinute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_FromMinute") ?? 0);
			m_intBonusTime_ToHour = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_ToHour") ?? 0);
			m_intBonusTime_ToMinute = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_ToMinute") ?? 0);
			// Convert.ToBoolean is used here instead of a cast, so flag columns stored as numbers
			// or as bit values are both accepted.
			m_blnBonusTime_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Monday") ?? false);
			m_blnBonusTime_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Tuesday") ?? false);
			m_blnBonusTime_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Wednesday") ?? false);
			m_blnBonusTime_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Thursday") ?? false);
			m_blnBonusTime_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Friday") ?? false);
			m_blnBonusTime_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Saturday") ?? false);
			m_blnBonusTime_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime_Sunday") ?? false);
			m_intColumnIndex = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ColumnIndex") ?? 0);
			m_intBonusHours = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusHours") ?? 0);
			m_intBonusMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusMinutes") ?? 0);
			m_blnHasBonusTime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HasBonusTime") ?? false);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
			m_intBonusTimeDayListID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTimeDayListID") ?? 0);
			m_blnExcludeFromExport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExcludeFromExport") ?? false);
			m_blnForceAsNormalTime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ForceAsNormalTime") ?? false);
			m_blnHideOnExport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HideOnExport") ?? false);
			m_strTransactionCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TransactionCode") ?? "");
		}


		/// <summary>
		/// This SQL statement is used both internally and through the nkapi arguments, it will take all the
		/// object's variables and check to see if there is a match within the database. Only the Unique Key
		/// is checked within the where statement.
		/// </summary>
		protected override string QueryForCheckExists()
        {
			// The existence check compares only the key. Two records with the same ID count as the
			// same record, whatever their other values are.
			return "SELECT [ExportBatchColumnID] FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID +")";
		}

		/// <summary>
		/// This SQL statement is used both internally and through the nkapi arguments, it will return a record
		/// set which should be passed to the loadfromdatatable function. The value should be returned as
		/// SELECT * FROM [TableName] therefore the where criteria should be built into a function
		/// </summary>
		protected override string QueryForLoad()
        {
			return "SELECT * FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")";
		}

		/// <summary>
		/// This SQL statement is used both internally and through the nkapi arguments, it will be called when
		/// the Save function is called along with the Is Values Updated flag.
		/// </summary>
        protected override string QueryForInsert()
        {	
            // The ID is written explicitly, so CanInsert must have assigned it before this runs.
            // Foreign keys go through GetForeignKeyString, strings go through ENCD.Encode inside
            // single quotes, and decimals are concatenated using the current culture's formatting.
            return "INSERT INTO tblExportBatchColumn ([ExportBatchColumnID], [ExportBatchID], [ColumnName], [ColumnHeading], [ExportDataTypeID], [ExportRoundingID], [ExportRoundingValueID], [ExceptionTime_LessThan], [ExceptionTime_LessThanEqual], [ExceptionTime_GreaterThan], [ExceptionTime_GreaterThanMultiplyFirst], [ExceptionTime_GreaterThanMultiplyFirstBy], [ExceptionTime_GreaterThanRestBy], [BonusTime_FromHour], [BonusTime_FromMinute], [BonusTime_ToHour], [BonusTime_ToMinute], [BonusTime_Monday], [BonusTime_Tuesday], [BonusTime_Wednesday], [BonusTime_Thursday], [BonusTime_Friday], [BonusTime_Saturday], [BonusTime_Sunday], [ColumnIndex], [BonusHours], [BonusMinutes], [HasBonusTime], [LastDateModified], [LastDateSynchronised], [BonusTimeDayListID], [ExcludeFromExport], [ForceAsNormalTime], [HideOnExport], [TransactionCode]) VALUES (" + m_intExportBatchColumnID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", '" + ENCD.Encode(m_strColumnName) + "', '" + ENCD.Encode(m_strColumnHeading) + "', " + m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", " + m_objAccess.GetForeignKeyString(m_intExportRoundingID) + ", " + m_objAccess.GetForeignKeyString(m_intExportRoundingValueID) + ", " + m_dExceptionTime_LessThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_LessThanEqual.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanMultiplyFirst.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanMultiplyFirstBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dExceptionTime_GreaterThanRestBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_intBonusTime_FromHour + ", " + m_intBonusTime_FromMinute + ", " + m_intBonusTime_ToHour + ", " + m_intBonusTime_ToMinute + ", " + CAccess.GetBooleanString(m_blnBonusTime_Monday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Tuesday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Wednesday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Thursday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Friday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Saturday) + ", " + CAccess.GetBooleanString(m_blnBonusTime_Sunday) + ", " + m_intColumnIndex + ", " + m_intBonusHours + ", " + m_intBonusMinutes + ", " + CAccess.GetBooleanString(m_blnHasBonusTime) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + m_objAccess.GetForeignKeyString(m_intBonusTimeDayListID) + ", " + CAccess.GetBooleanString(m_blnExcludeFromExport) + ", " + CAccess.GetBooleanString(m_blnForceAsNormalTime) + ", " + CAccess.GetBooleanString(m_blnHideOnExport) + ", '" + ENCD.Encode(m_strTransactionCode) + "')";
        }

		
		/// <summary>
		/// This SQL statement is used both internally and through the nkapi arguments, it will be called when
		/// the Save function is called along with the Is Values Updated flag.
		/// </summary>
        protected override string QueryForUpdate()
        {
			// Every column is rewritten, including unchanged ones, and the key is used only in the
			// WHERE clause.
			return "UPDATE tblExportBatchColumn SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchID) + ", [ColumnName] = '" + ENCD.Encode(m_strColumnName) + "', [ColumnHeading] = '" + ENCD.Encode(m_strColumnHeading) + "', [ExportDataTypeID] = " + m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", [ExportRoundingID] = " + m_objAccess.GetForeignKeyString(m_intExportRoundingID) + ", [ExportRoundingValueID] = " + m_objAccess.GetForeignKeyString(m_intExportRoundingValueID) + ", [ExceptionTime_LessThan] = " + m_dExceptionTime_LessThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_LessThanEqual] = " + m_dExceptionTime_LessThanEqual.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThan] = " + m_dExceptionTime_GreaterThan.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanMultiplyFirst] = " + m_dExceptionTime_GreaterThanMultiplyFirst.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanMultiplyFirstBy] = " + m_dExceptionTime_GreaterThanMultiplyFirstBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ExceptionTime_GreaterThanRestBy] = " + m_dExceptionTime_GreaterThanRestBy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BonusTime_FromHour] = " + m_intBonusTime_FromHour + ", [BonusTime_FromMinute] = " + m_intBonusTime_FromMinute + ", [BonusTime_ToHour] = " + m_intBonusTime_ToHour + ", [BonusTime_ToMinute] = " + m_intBonusTime_ToMinute + ", [BonusTime_Monday] = " + CAccess.GetBooleanString(m_blnBonusTime_Monday) + ", [BonusTime_Tuesday] = " + CAccess.GetBooleanString(m_blnBonusTime_Tuesday) + ", [BonusTime_Wednesday] = " + CAccess.GetBooleanString(m_blnBonusTime_Wednesday) + ", [BonusTime_Thursday] = " + CAccess.GetBooleanString(m_blnBonusTime_Thursday) + ", [BonusTime_Friday] = " + CAccess.GetBooleanString(m_blnBonusTime_Friday) + ", [BonusTime_Saturday] = " + CAccess.GetBooleanString(m_blnBonusTime_Saturday) + ", [BonusTime_Sunday] = " + CAccess.GetBooleanString(m_blnBonusTime_Sunday) + ", [ColumnIndex] = " + m_intColumnIndex + ", [BonusHours] = " + m_intBonusHours + ", [BonusMinutes] = " + m_intBonusMinutes + ", [HasBonusTime] = " + CAccess.GetBooleanString(m_blnHasBonusTime) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [BonusTimeDayListID] = " + m_objAccess.GetForeignKeyString(m_intBonusTimeDayListID) + ", [ExcludeFromExport] = " + CAccess.GetBooleanString(m_blnExcludeFromExport) + ", [ForceAsNormalTime] = " + CAccess.GetBooleanString(m_blnForceAsNormalTime) + ", [HideOnExport] = " + CAccess.GetBooleanString(m_blnHideOnExport) + ", [TransactionCode] = '" + ENCD.Encode(m_strTransactionCode) + "' WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")";
		}
	
	
	
		/// <summary>
		/// This SQL statement is used both internally and through the nkapi arguments, it will only be called if
		/// Delete command is called. It should be a simple delete based off of the unique key values only.
		/// </summary>
        protected override string QueryForDelete()
        {
			// Only this row is removed. The child lists above are not touched here.
			return "DELETE FROM tblExportBatchColumn WHERE ([ExportBatchColumnID] = " + ExportBatchColumnID + ")";
		}
		/// <summary>
        /// Represents to the <see cref="CExportBatchColumn" />'s display value in the LANVATIA Batch Processing component.
        /// </summary>
		public string ExportBatchDisplayValue
        {
			get
			{
                // An empty heading shows as "N/A". A null heading is not equal to "" and is
                // returned as it is.
                return (ColumnHeading != "") ? ColumnHeading : "N/A";
            }
        }

        /// <summary>
        /// Return a basic string representation of the class.
        /// </summary>
        public override string ToString()
        {
            return (ColumnHeading != "") ? ColumnHeading : "N/A";
        }

        /// <summary>
        /// Return true if the variable passed is another instance of <see cref="CExportBatchColumn" />
        /// and is considered to be the same record.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Records match by ID alone, so two unsaved records that both have ID zero are treated
            // as equal.
            return obj is CExportBatchColumn && this.ExportBatchColumnID == (obj as CExportBatchColumn).ExportBatchColumnID;
        }

        /// <summary>
        /// Return true if both variables are null, or if both contain the same reference.
        /// </summary>
        public static bool Equals(CExportBatchColumn left, CExportBatchColumn right)
        {
            // The == operator is not overloaded in the shown code, so these are reference checks
            // against null. Beyond the null cases, the comparison is by ID and not by reference.
            if (left == null && right == null)
            {
                return true;
            }
            return (left == null || right == null) ? false : left.ExportBatchColumnID == right.ExportBatchColumnID;
        }



		/// <summary> 
		/// Provides a reference to all the fields for the current data object
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// These values follow the column order used in the insert query, with the key at 1 and
			/// 0 reserved for None.
			/// </summary>
			None = 0, 
			ExportBatchColumnID = 1, 
			ExportBatchID = 2, 
			ColumnName = 3, 
			ColumnHeading = 4, 
			ExportDataTypeID = 5, 
			ExportRoundingID = 6, 
			ExportRoundingValueID = 7, 
			ExceptionTime_LessThan = 8, 
			ExceptionTime_LessThanEqual = 9, 
			ExceptionTime_GreaterThan = 10, 
			ExceptionTime_GreaterThanMultiplyFirst = 11, 
			ExceptionTime_GreaterThanMultiplyFirstBy = 12, 
			ExceptionTime_GreaterThanRestBy = 13, 
			BonusTime_FromHour = 14, 
			BonusTime_FromMinute = 15, 
			BonusTime_ToHour = 16, 
			BonusTime_ToMinute = 17, 
			BonusTime_Monday = 18, 
			BonusTime_Tuesday = 19, 
			BonusTime_Wednesday = 20, 
			BonusTime_Thursday = 21, 
			BonusTime_Friday = 22, 
			BonusTime_Saturday = 23, 
			BonusTime_Sunday = 24, 
			ColumnIndex = 25, 
			BonusHours = 26, 
			BonusMinutes = 27, 
			HasBonusTime = 28, 
			LastDateModified = 29, 
			LastDateSynchronised = 30, 
			BonusTimeDayListID = 31, 
			ExcludeFromExport = 32, 
			ForceAsNormalTime = 33, 
			HideOnExport = 34, 
			TransactionCode = 35
		}
	}
}
