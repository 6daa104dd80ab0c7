/*
 * Runs one database schema update as a fixed sequence of steps on the shared g_DataBaseUpdate
 * object: it creates tblSetting, adds columns, creates and drops keys, tables and columns, deletes
 * rows, inserts data and runs updates. Table, column, primary key and foreign key lists are
 * reloaded between groups of steps, so the order of calls matters. It then seeds default leave
 * settings and installs date triggers once.
 */
using System.Collections.Generic;

namespace IXLEVEX.General.Updates
{
    public partial class vs1231
    {
        public vs1231()
        {

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableLists();
            // The CREATE statement already includes LanvatiaUserID, while the AddColumnsQuery call
            // below covers a tblSetting that exists without that column.
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddCreateTableQuery(new Dictionary<string, string>()    //tblSetting
                {
                    {"tblSetting", @"
CREATE TABLE [tblSetting]
(
	[SettingID]		[int]			PRIMARY KEY,
	[SettingKey]	[nvarchar](150)	NOT NULL,
	[Value]			[nvarchar](150)	NULL,
	LanvatiaUserID		INT			NULL
)
"}
                });


            // Table and column lists are reloaded here, before the column checks, and again
            // between later groups of steps.
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableList();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableColumnList();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblSetting", "LanvatiaUserID", @"
alter table tblSetting 
	add LanvatiaUserID		INT			NULL
");

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "LanvatiaDepartmentID", @"
alter table tblGroupAllocation
	add LanvatiaDepartmentID		int		NULL
");

            AddCreateTableQueries();

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableList();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableColumnList();

            AddAddColumnQueries();
            AddDeleteForeignKeysQueries();
            AddAlterColumnQueries();

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadForeignKeyList();
            AddDeleteRows();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableColumnList();
            AddCreatePrimaryKeysQueries();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadPrimaryKeyList();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadForeignKeyList();

            AddDropTables();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.LoadTableList();

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddDateColumns();
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.UpdateDepartmentIDs();

            AddInsertStatements();


            AddCreateForeignKeysQueries();

            AddExecuteUpdates();

            AddDropColumns();


            // An empty value counts as unset, and a stored value is never overwritten, so each
            // default is written only once.
            if (CSetting.GetValue("Leave_SickLeave") == "")
            {
                CSetting.SetValue("Leave_SickLeave", "8");
            }
            if (CSetting.GetValue("Leave_AnnualLeave") == "")
            {
                CSetting.SetValue("Leave_AnnualLeave", "9");
            }
            if (CSetting.GetValue("Leave_MonthlyLeave") == "")
            {
                CSetting.SetValue("Leave_MonthlyLeave", "10");
            }

            // This setting doubles as a completion marker, so AddTriggers runs only while the
            // setting is still empty.
            if (CSetting.GetValue("DBUpdate_DateTriggers") == "")
            {
                IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddTriggers();
                CSetting.SetValue("DBUpdate_DateTriggers", "Completed");
            }
        }

        /// <summary>
        /// Each call gives a table, a column and a condition fragment, here selecting rows whose
        /// column is null.
        /// </summary>
        private void AddDeleteRows()
        {

            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddDeleteFieldQuery("tblgroupAllocation", "hoursrequiredintervalid", " is null");
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddDeleteFieldQuery("tblLogEntry", "LanvatiaEmployeeID", "is null");

        }
    }
}
