/*
 * Represents one row of tblLanvatiaEmployeeExportBatchRunLog, keyed by an employee ID and an
 * export batch run ID, and holding a log text and a logged date. The two key integers are the
 * stored state. The LanvatiaEmployee and ExportBatchRun properties build the related objects from
 * those keys when read and write the keys back when assigned. Event handlers on the related
 * objects copy their IDs into the keys after each load or save, and set them to 0 after a delete.
 * The QueryFor* methods turn the keys and values into SQL text with string.Format.
 */
using System;

namespace IXLEVEX
{
    public class CLanvatiaEmployeeExportBatchRunLog : CEntityBase
    {
        /// <summary>
        /// Cached related objects: null until the matching property is first read or assigned, and
        /// set back to null by ClearObjects.
        /// </summary>
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        private CExportBatchRun m_objExportBatchRun;

        /// <summary>
        /// Lazily loads the employee whenever the cached object's ID differs from
        /// LanvatiaEmployeeID, and hooks its events so the key follows the employee's saves and
        /// deletes.
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // The cache is rebuilt whenever the key has moved away from the cached object, for
                // example after LoadFromDataTable sets the key to 7 while the cached employee
                // still has ID 5.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    // Unhooking the old object first stops its later loads, saves or deletes from
                    // rewriting this record's key after it has been replaced.
                    if (m_objLanvatiaEmployee != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                    }
                    // A key of 0 or less gives a new CLanvatiaEmployee built with no ID rather
                    // than null, so callers always get an object back.
                    if (LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }

                    // Loaded and Saved share one handler, which copies the employee's ID into the
                    // key; Deleted resets the key to 0.
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }

                return m_objLanvatiaEmployee;
            }
            set
            {
                // Steps run in this order: unhook the previous object, set the key from the new
                // value, cache it, then hook it, so only the current object drives the key.
                if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                }

                // Assigning null clears the key to 0, which makes CanInsert return false until a
                // new employee is set.
                m_intLanvatiaEmployeeID = (value != null ? value.LanvatiaEmployeeID : 0);
                FnValuesUpdated = true;

                m_objLanvatiaEmployee = value;
                
                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same lazy loading and event wiring as LanvatiaEmployee, applied to the batch run side of
        /// the key.
        /// </summary>
        public CExportBatchRun ExportBatchRun
        {
            get
            {
                if (m_objExportBatchRun == null || m_objExportBatchRun.ExportBatchRunID != ExportBatchRunID)
                {
                    if (m_objExportBatchRun != null)
                    {
                        m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                        m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                        m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;
                    }
                    if (ExportBatchRunID > 0)
                    {
                        m_objExportBatchRun = new CExportBatchRun(ExportBatchRunID);
                    }
                    else
                    {
                        m_objExportBatchRun = new CExportBatchRun();
                    }

                    m_objExportBatchRun.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }

                return m_objExportBatchRun;
            }
            set
            {
                if (m_objExportBatchRun != null)
                {
                    m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;
                }

                // As with the employee, assigning null sets the batch run key to 0.
                m_intExportBatchRunID = (value != null ? value.ExportBatchRunID : 0);
                FnValuesUpdated = true;

                m_objExportBatchRun = value;
                
                if (value != null)
                {
                    m_objExportBatchRun.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Unhooks and drops both cached objects before the base class runs its own clearing; the
        /// integer keys are kept, so the next read of either property rebuilds its object from
        /// them.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;

                m_objLanvatiaEmployee = null;
            }

            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;

                m_objExportBatchRun = null;
            }

            base.ClearObjects();
        }

        /// <summary>
        /// Saves only the related objects that have been read or assigned (the employee first, then
        /// the batch run); a related object that was never touched is not saved.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.Save();
            }

            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.Save();
            }

        }

        /// <summary>
        /// Runs after the employee loads or saves, so if saving gives it a new ID, the key here
        /// takes that ID as well.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// After the employee is deleted, the key drops to 0 and the record can no longer pass
        /// CanInsert.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }

        private void m_objExportBatchRun_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportBatchRunID = m_objExportBatchRun.ExportBatchRunID;
            FnValuesUpdated = true;
        }

        private void m_objExportBatchRun_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportBatchRunID = 0;
            FnValuesUpdated = true;
        }


        /// <summary>
        /// The key fields have public getters only; they change through the constructor,
        /// LoadFromDataTable, the object setters and the event handlers.
        /// </summary>
        private int m_intLanvatiaEmployeeID;
        private int m_intExportBatchRunID;
        /// <summary>
        /// Holds the log text as the setter received it or as it was read from the MyLog column.
        /// </summary>
        private string m_strMyLog;
        private DateTime m_dtDateLogged;

        public int LanvatiaEmployeeID
        {
            get
            {
                return m_intLanvatiaEmployeeID;
            }
        }

        public int ExportBatchRunID
        {
            get
            {
                return m_intExportBatchRunID;
            }
        }

        public string MyLog
        {
            get
            {
                // The getter passes the stored text through ENCD.Decode, while QueryForInsert and
                // QueryForUpdate pass it through ENCD.Encode.
                return ENCD.Decode(m_strMyLog);
            }
            set
            {
                m_strMyLog = value;
                FnValuesUpdated = true;
            }
        }

        public DateTime DateLogged
        {
            get
            {
                // The value goes through m_objAccess.GetValidDateTime on both read and write.
                return m_objAccess.GetValidDateTime(m_dtDateLogged);
            }
            set
            {
                m_dtDateLogged = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        public CLanvatiaEmployeeExportBatchRunLog()
            : base()
        { }

        /// <summary>
        /// The keys are set before Load because QueryForLoad builds its WHERE clause from them.
        /// </summary>
        public CLanvatiaEmployeeExportBatchRunLog(int intLanvatiaEmployeeID, int intExportBatchRunID)
            : base()
        {
            m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;
            m_intExportBatchRunID = intExportBatchRunID;

            Load();
        }

        /// <summary>
        /// Resets only the non-key values to an empty log and a default DateTime, then drops the
        /// cached related objects; the two IDs are kept.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strMyLog = "";
            m_dtDateLogged = new DateTime();

            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Both keys must be positive: an employee ID of 12 with a batch run ID of 0 returns false.
        /// </summary>
        protected override bool CanInsert()
        {
            return (LanvatiaEmployeeID > 0 && ExportBatchRunID > 0);
        }

        /// <summary>
        /// Null cells fall back to defaults: 0 for each key, an empty string for MyLog and the
        /// default DateTime (DateTime.MinValue) for DateLogged.
        /// </summary>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            m_intLanvatiaEmployeeID = ((Int32?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
            m_intExportBatchRunID = ((Int32?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunID") ?? 0);
            m_strMyLog = ((String)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MyLog") ?? "");
            m_dtDateLogged = ((DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLogged") ?? new DateTime());
        }

        /// <summary>
        /// Selects only the key columns, matching on the current pair of IDs.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return string.Format("SELECT [LanvatiaEmployeeID], [ExportBatchRunID] FROM tblLanvatiaEmployeeExportBatchRunLog WHERE ([LanvatiaEmployeeID] = {0}) AND ([ExportBatchRunID] = {1})", LanvatiaEmployeeID, ExportBatchRunID);
        }

        protected override string QueryForLoad()
        {
            return string.Format("SELECT * FROM tblLanvatiaEmployeeExportBatchRunLog WHERE ([LanvatiaEmployeeID] = {0}) AND ([ExportBatchRunID] = {1})", LanvatiaEmployeeID, ExportBatchRunID);
        }

        protected override string QueryForInsert()
        {
            // The log text is placed inside single quotes after ENCD.Encode; the date is written
            // as the string returned by m_objAccess.GetValidDateTimeString.
            return string.Format("INSERT INTO tblLanvatiaEmployeeExportBatchRunLog ([LanvatiaEmployeeID], [ExportBatchRunID], [MyLog], [DateLogged]) VALUES ({0}, {1}, '{2}', '{3}')", m_intLanvatiaEmployeeID, m_intExportBatchRunID, ENCD.Encode(m_strMyLog), m_objAccess.GetValidDateTimeString(m_dtDateLogged));
        }

        protected override string QueryForUpdate()
        {
            // Only MyLog and DateLogged are written; the key columns are used in the WHERE clause
            // alone, so the row matched is the one for the current pair of IDs.
            return string.Format("UPDATE tblLanvatiaEmployeeExportBatchRunLog SET [MyLog] = '{2}', [DateLogged] = '{3}' WHERE ([LanvatiaEmployeeID] = {0}) AND ([ExportBatchRunID] = {1})", LanvatiaEmployeeID, ExportBatchRunID, ENCD.Encode(m_strMyLog), m_objAccess.GetValidDateTimeString(m_dtDateLogged));
        }

        protected override string QueryForDelete()
        {
            return string.Format("DELETE FROM tblLanvatiaEmployeeExportBatchRunLog WHERE ([LanvatiaEmployeeID] = {0}) AND ([ExportBatchRunID] = {1})", LanvatiaEmployeeID, ExportBatchRunID);
        }
        
        /// <summary>
        /// None is 0, and the later members count on from 1 in the same order as the table columns.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaEmployeeID,
            ExportBatchRunID,
            MyLog,
            DateLogged,
        }
    }
}
