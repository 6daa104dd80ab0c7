/*
 * Builds the fixed lookup rows for a database upgrade: each section fills one dictionary that maps
 * a row id to that row's field values as strings, and only after every dictionary is filled does
 * the block at the end hand each one, with its table name and id column name, to
 * g_DataBaseUpdate.AddInsertStatements. A failure while building any section therefore stops the
 * method before any of those calls is made. "null" in the field arrays is four letters of text,
 * not a C# null reference. Leave types alone travel as whole SQL statements in a string-valued
 * dictionary. UpdatetMainAdminUser runs once, last.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.DataBaseUpdate;
using System.Linq;

namespace IXLEVEX.General.Updates
{
    public partial class vs1231
	{
        /// <summary>
        /// Builds the standard rows for each lookup table and queues them with g_DataBaseUpdate,
        /// keyed by explicit ids. It then updates the main administrator account. Most rows give
        /// the descriptive text first and end with two "null" text values. Other code may refer to
        /// these ids by number, so keep existing ids as they are and give new rows unused numbers.
        /// </summary>
        void AddInsertStatements()
        {
            #region "Insert Statements"

            #region "tblExportBatchType"

            // Four rows, ids 1 to 4, each a name followed by the two "null" values. This
            // dictionary is queued near the end as tblExportBatchType with ExportBatchTypeID as
            // its id column, so a new batch type would take id 5.
            Dictionary<int, List<string>> dctExportBatchType = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctExportBatchType, 1, new string[] { "VIP Classic", "null", "null" });
            AddFieldsToDictionary(dctExportBatchType, 2, new string[] { "VIP Premier", "null", "null" });
            AddFieldsToDictionary(dctExportBatchType, 3, new string[] { "Other", "null", "null" });
            // Id 4 is the highest batch type id; ids 1 to 4 run without gaps.
            AddFieldsToDictionary(dctExportBatchType, 4, new string[] { "Pastel", "null", "null" });


            #endregion

            #region "tblExportDataType"

            // Three rows, ids 1 to 3. "HH:DD" and "HH:MM" are stored as literal text; nothing in
            // this method parses or checks them, so whatever is typed here is what gets queued.
            Dictionary<int, List<string>> dctExportDataType = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctExportDataType, 1, new string[] { "HH:DD", "null", "null" });
            AddFieldsToDictionary(dctExportDataType, 2, new string[] { "HH:MM", "null", "null" });
            // Id 3 ends the data types; the next free id is 4.
            AddFieldsToDictionary(dctExportDataType, 3, new string[] { "Units", "null", "null" });


            #endregion

            #region "tblExportRounding"

            // Three rows, ids 1 to 3. Of all the field arrays built in this method, only id 3
            // holds a value with an apostrophe, so any new text containing one needs the same
            // doubling.
            Dictionary<int, List<string>> dctExportRounding = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctExportRounding, 1, new string[] { "Up", "null", "null" });
            // Ids 1 and 2 are one-word names and need no escaping.
            AddFieldsToDictionary(dctExportRounding, 2, new string[] { "Down", "null", "null" });
            // The apostrophe is doubled, as SQL string literals require. A single one would end
            // the literal early if the text is written into the statement as is.
            AddFieldsToDictionary(dctExportRounding, 3, new string[] { "Don''t Round", "null", "null" });


            #endregion

            #region "tblExportRoundingValue"

            // Twenty rows of four fields: group, value, then the two "null" values. Group 3
            // repeats group 1 value for value with ids 13 higher, e.g. "0.25" is id 4 in group 1
            // and id 17 in group 3. Group 2 has six rows against seven, so the same position does
            // not line up across groups: the last row of each group is id 7, 13 and 20.
            Dictionary<int, List<string>> dctExportRoundingValue = new Dictionary<int, List<string>>();

            // The first field groups the rows. Groups 1 and 3 hold fractional steps from 1.00 down
            // to 0.00. Group 2 holds whole numbers from 60 down to 0. Ids run straight on across
            // groups: group 1 is ids 1 to 7, group 2 is ids 8 to 13 and group 3 is ids 14 to 20.
            AddFieldsToDictionary(dctExportRoundingValue, 1, new string[] { "1", "1.00", "null", "null" });
            // Group 1 values are strings with two decimal places, such as "0.75" rather than
            // ".75"; this method writes them as text and never converts them to numbers.
            AddFieldsToDictionary(dctExportRoundingValue, 2, new string[] { "1", "0.75", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 3, new string[] { "1", "0.50", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 4, new string[] { "1", "0.25", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 5, new string[] { "1", "0.15", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 6, new string[] { "1", "0.05", "null", "null" });
            // Id 7 closes group 1 with "0.00"; id 8 already starts group 2, so group 1 cannot grow
            // at id 8 without renumbering everything after it.
            AddFieldsToDictionary(dctExportRoundingValue, 7, new string[] { "1", "0.00", "null", "null" });

            // Group 2 values are whole-number strings with no decimal part, unlike the two-decimal
            // strings of groups 1 and 3.
            AddFieldsToDictionary(dctExportRoundingValue, 8, new string[] { "2", "60", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 9, new string[] { "2", "45", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 10, new string[] { "2", "30", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 11, new string[] { "2", "15", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 12, new string[] { "2", "5", "null", "null" });
            // Id 13, value "0", closes group 2; it is the group's sixth row, one fewer than groups
            // 1 and 3.
            AddFieldsToDictionary(dctExportRoundingValue, 13, new string[] { "2", "0", "null", "null" });


            // Group 3 starts at id 14 so that ids stay unique across all three groups; a new
            // rounding value in any group would take id 21 or higher, since 1 to 20 are all in
            // use.
            AddFieldsToDictionary(dctExportRoundingValue, 14, new string[] { "3", "1.00", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 15, new string[] { "3", "0.75", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 16, new string[] { "3", "0.50", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 17, new string[] { "3", "0.25", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 18, new string[] { "3", "0.15", "null", "null" });
            AddFieldsToDictionary(dctExportRoundingValue, 19, new string[] { "3", "0.05", "null", "null" });
            // Id 20, "0.00", is the highest id in this table.
            AddFieldsToDictionary(dctExportRoundingValue, 20, new string[] { "3", "0.00", "null", "null" });


            #endregion

            #region "tblExportBatchColumnShiftType"

            // Although the variable name says ShiftBatch, this dictionary is queued as
            // tblExportBatchColumnShiftType with ExportBatchColumnShiftTypeID; that pairing is
            // made only in the call near the end. Eight rows: ids 1 to 3 and 7 to 11.
            Dictionary<int, List<string>> dctShiftBatchColumnShiftType = new Dictionary<int, List<string>>();

            // Id 1 is "Standard"; ids 2 and 3 are the two rows after it and carry company and
            // employee variants of one name.
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 1, new string[] { "Standard", "null", "null" });
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 2, new string[] { "Biostar Company", "null", "null" });
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 3, new string[] { "Biostar Employee", "null", "null" });

            // Ids 4 to 6 are not used in this table.
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 7, new string[] { "Short Time", "null", "null" });
            // Ids 7 to 11 run on without gaps, so the highest id in this table is 11.
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 8, new string[] { "Bonus Time", "null", "null" });
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 9, new string[] { "Total", "null", "null" });
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 10, new string[] { "Paid Leave", "null", "null" });
            // Id 11 is the last row; every name here is followed by the same two "null" values.
            AddFieldsToDictionary(dctShiftBatchColumnShiftType, 11, new string[] { "Unpaid Leave", "null", "null" });


            #endregion

            #region "tblPageAccess"

            // Forty-four rows: ids 1 to 20, 23 and 25 to 47. Every row is a name followed by the
            // two "null" values, and the highest id is 47.
            Dictionary<int, List<string>> dctPageAccess = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctPageAccess, 1, new string[] { "Shifts", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 2, new string[] { "Groups", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 3, new string[] { "Departments", "null", "null" });
            // Ids 4 to 7 are report pages and id 15 is another report page; pages of one kind are
            // not kept together by id.
            AddFieldsToDictionary(dctPageAccess, 4, new string[] { "Daily Attendance Register Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 5, new string[] { "Attendance Register Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 6, new string[] { "Employee Summary Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 7, new string[] { "Employee Report Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 8, new string[] { "Export Setup", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 9, new string[] { "Export Batches", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 10, new string[] { "Export", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 11, new string[] { "Leave", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 12, new string[] { "Leave Types", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 13, new string[] { "Reason Codes", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 14, new string[] { "Export Leave", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 15, new string[] { "Job Costing Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 16, new string[] { "Event Setup", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 17, new string[] { "User Access Control", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 18, new string[] { "User Access Log", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 19, new string[] { "Proxy Settings", "null", "null" });
            // Id 20 ends the first unbroken run of ids, 1 to 20.
            AddFieldsToDictionary(dctPageAccess, 20, new string[] { "Change Client Key", "null", "null" });
            // Ids 21, 22 and 24 are not used in this table.
            AddFieldsToDictionary(dctPageAccess, 23, new string[] { "VIP Payroll Sync", "null", "null" });
            // Ids 25 to 31 are the "Edit ..." pages, which sit apart from the plain pages they
            // share words with, e.g. "Shifts" is id 1 and "Edit Shifts" is id 25, and
            // "Departments" is id 3 while "Edit Departments" is id 27.
            AddFieldsToDictionary(dctPageAccess, 25, new string[] { "Edit Shifts", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 26, new string[] { "Edit Groups", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 27, new string[] { "Edit Departments", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 28, new string[] { "Edit Department Rules", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 29, new string[] { "Edit Event Setup", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 30, new string[] { "Edit Time Entries", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 31, new string[] { "Edit Company Details", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 32, new string[] { "Run Nako Command", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 33, new string[] { "Biostar Sync Setup", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 34, new string[] { "Employee Management", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 35, new string[] { "Edit Custom Fields", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 36, new string[] { "Basic Employee Report", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 37, new string[] { "Basic Employee Summary", "null", "null" });
            // Ids 38 to 40 are the three "Stats ..." pages, next to each other in id order.
            AddFieldsToDictionary(dctPageAccess, 38, new string[] { "Stats Monthly Summary", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 39, new string[] { "Stats Departmental Summary", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 40, new string[] { "Stats Employee Workload", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 41, new string[] { "Import Export Time Entries", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 42, new string[] { "BioStar Sync", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 43, new string[] { "BioStar Sync Leave", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 44, new string[] { "Customize Report Fields", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 45, new string[] { "Sync Readers", "null", "null" });
            AddFieldsToDictionary(dctPageAccess, 46, new string[] { "Delete Employee", "null", "null" });
            // Ids 46 and 47 are the delete pages; each has its own row apart from "Employee
            // Management" at id 34 and "Departments" at id 3.
            AddFieldsToDictionary(dctPageAccess, 47, new string[] { "Delete Department", "null", "null" });


            #endregion

            #region "tblTnA Event Codes"

            //tblTnAEventCode
            Dictionary<int, List<string>> dctTnAEventCodes = new Dictionary<int, List<string>>();

            // Key and code differ by one here as well: key 1 holds code "0" and key 2 holds code
            // "1". The loop below continues this offset.
            AddFieldsToDictionary(dctTnAEventCodes, 1, new string[] { "0", "Clock In", "null", "null" });
            AddFieldsToDictionary(dctTnAEventCodes, 2, new string[] { "1", "Clock Out", "null", "null" });
            // Event codes 3 to 20 are filled in a loop. The stored code is one less than the key
            // and the name uses the key. For example, key 3 gives code "2" with name "Open3", and
            // key 20 gives code "19" with name "Open20". Together with the two fixed rows, this
            // covers codes 0 to 19 with no gaps.
            for (int intCtr = 3; intCtr < 21; intCtr++)
            {
                // Convert.ToString and the + concatenation give plain digits, so key 10 gives code
                // "9" and name "Open10" with no space. Each loop row has the same four fields as
                // the two fixed rows above. Raising the loop bound from 21 to 22 would add key 21
                // with code "20" and name "Open21".
                AddFieldsToDictionary(dctTnAEventCodes, intCtr, new string[] { Convert.ToString(intCtr - 1), "Open" + intCtr, "null", "null" });

            }

            #endregion

            #region "tblBioStarField"

            // Twenty-eight rows. Ids 1 to 7 are named fields, ids 8 to 27 are CustomField1 to
            // CustomField20, where CustomFieldN has id N + 7 (CustomField13 is id 20), and id 28
            // is "None". Because "None" takes id 28, a CustomField21 could not follow the N + 7
            // pattern and would need id 29.
            Dictionary<int, List<string>> dcttblBioStarField = new Dictionary<int, List<string>>();

            // Most of the first seven names keep a lower-case s or n prefix, e.g. "sUserName" and
            // "nStartDate", while id 2 is plain "Department"; every name is stored exactly as
            // written.
            AddFieldsToDictionary(dcttblBioStarField, 1, new string[] { "sUserName", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 2, new string[] { "Department", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 3, new string[] { "sTelNumber", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 4, new string[] { "sEmail", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 5, new string[] { "sUserID", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 6, new string[] { "nStartDate", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 7, new string[] { "nEndDate", "null", "null" });

            // First of the twenty custom field rows; CustomField1 is id 8 because ids 1 to 7 are
            // taken by the named fields.
            AddFieldsToDictionary(dcttblBioStarField, 8, new string[] { "CustomField1", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 9, new string[] { "CustomField2", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 10, new string[] { "CustomField3", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 11, new string[] { "CustomField4", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 12, new string[] { "CustomField5", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 13, new string[] { "CustomField6", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 14, new string[] { "CustomField7", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 15, new string[] { "CustomField8", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 16, new string[] { "CustomField9", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 17, new string[] { "CustomField10", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 18, new string[] { "CustomField11", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 19, new string[] { "CustomField12", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 20, new string[] { "CustomField13", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 21, new string[] { "CustomField14", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 22, new string[] { "CustomField15", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 23, new string[] { "CustomField16", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 24, new string[] { "CustomField17", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 25, new string[] { "CustomField18", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 26, new string[] { "CustomField19", "null", "null" });
            AddFieldsToDictionary(dcttblBioStarField, 27, new string[] { "CustomField20", "null", "null" });
            // "None" sits at id 28, after all the custom fields, rather than at id 0 or 1.
            AddFieldsToDictionary(dcttblBioStarField, 28, new string[] { "None", "null", "null" });

            #endregion

            #region "tblLanvatiaCustomField"

            // Sixteen rows of five fields: name, then "1" and "0", then the two "null" values.
            // Every row carries the same "1" and "0", so only the name tells the rows apart.
            Dictionary<int, List<string>> dctLanvatiaCustomField = new Dictionary<int, List<string>>();

            // Ids 1 to 16 run without gaps; the next custom field would take id 17.
            AddFieldsToDictionary(dctLanvatiaCustomField, 1, new string[] { "IDNumber", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 2, new string[] { "Title", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 3, new string[] { "Firstname", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 4, new string[] { "Lastname", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 5, new string[] { "KnownAsName", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 6, new string[] { "JobGrade", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 7, new string[] { "JobTitle", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 8, new string[] { "TelNumber", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 9, new string[] { "CellNumber", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 10, new string[] { "FaxNumber", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 11, new string[] { "Email", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 12, new string[] { "Date_BirthDate", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 13, new string[] { "ClockSystemCode", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 14, new string[] { "FirstnameAndSurname", "1", "0", "null", "null" });
            // Ids 15 and 16 are the only names in this table with spaces; the other fourteen are
            // single tokens such as "KnownAsName" and "Date_BirthDate".
            AddFieldsToDictionary(dctLanvatiaCustomField, 15, new string[] { "VIP Company ID", "1", "0", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaCustomField, 16, new string[] { "VIP Employee ID", "1", "0", "null", "null" });

            #endregion

            #region "tblHoursRequiredInterval"


            // Queued as tblHoursRequiredInterval with HoursRequiredIntervalID; it is the only
            // table in this method that gets a single row.
            Dictionary<int, List<string>> dcttblHoursRequiredInterval = new Dictionary<int, List<string>>();

            // This table gets one row, and its id is 4 rather than 1.
            AddFieldsToDictionary(dcttblHoursRequiredInterval, 4, new string[] { "Fixed", "null", "null" });

            #endregion


            #region "tblVIPColumnType"

            // Five rows, ids 1 to 5. These ids are the values held in the first field of every
            // column row in the next section, so renumbering a type here changes which type those
            // rows point at.
            Dictionary<int, List<string>> dcttblVIPColumnType = new Dictionary<int, List<string>>();

            // Id 1, "Select One", is also the type of column row 1, which carries the same name.
            AddFieldsToDictionary(dcttblVIPColumnType, 1, new string[] { "Select One", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumnType, 2, new string[] { "Ignore", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumnType, 3, new string[] { "Full List", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumnType, 4, new string[] { "Telephone List", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumnType, 5, new string[] { "Email List", "null", "null" });

            #endregion

            #region "tblVIPColumn"

            // Twenty-five rows, ids 1 to 22 and 24 to 26, each with five fields: type id, display
            // name, column name and the two "null" values. Display name and column name need not
            // match: id 5 shows "Firstname" but names "FullNames", and id 7 shows "Secondname" but
            // names "Surname".
            Dictionary<int, List<string>> dcttblVIPColumn = new Dictionary<int, List<string>>();

            // The first field is a tblVIPColumnType id from dcttblVIPColumnType. For example,
            // "Select One" is type 1, "Ignore" is type 2, the telephone and e-mail columns are
            // types 4 and 5, and the rest are type 3. The third field is left empty where no
            // column name applies.
            AddFieldsToDictionary(dcttblVIPColumn, 1, new string[] { "1", "Select One", "", "null", "null" });
            // Ids 2 to 18 are all type 3, the largest run of one type in this table.
            AddFieldsToDictionary(dcttblVIPColumn, 2, new string[] { "3", "Employee Code", "EmployeeCode", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 3, new string[] { "3", "Employee Title", "EmployeeTitle", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 4, new string[] { "3", "Initials", "Initials", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 5, new string[] { "3", "Firstname", "FullNames", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 6, new string[] { "3", "Known as Name", "KnownAsName", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 7, new string[] { "3", "Secondname", "Surname", "null", "null" });
            // Ids 8 and 9 use lower-case display names with an underscore, unlike the rows around
            // them; the text is stored as written.
            AddFieldsToDictionary(dcttblVIPColumn, 8, new string[] { "3", "desc_department", "Department", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 9, new string[] { "3", "desc_paypoint", "Paypoint", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 10, new string[] { "3", "Job Grade", "JobGradeCode", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 11, new string[] { "3", "Job Title", "JobTitleCode", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 12, new string[] { "3", "Category", "Category", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 13, new string[] { "3", "RSC Code", "RSCCode", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 14, new string[] { "3", "Manager", "Manager", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 15, new string[] { "3", "ID Nr", "IDNumber", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 16, new string[] { "3", "Date of Birth", "DateOfBirth", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 17, new string[] { "3", "Date Engaged (start date)", "DateEngaged", "null", "null" });
            // Type 3 rows run from id 2 to id 18 and resume at id 26, so rows of one type are not
            // kept together by id.
            AddFieldsToDictionary(dcttblVIPColumn, 18, new string[] { "3", "Date Terminated", "TerminationDate", "null", "null" });

            // This is the only type 2 row.
            AddFieldsToDictionary(dcttblVIPColumn, 19, new string[] { "2", "Ignore", "", "null", "null" });

            // Ids 20 to 22 are the three type 4 rows, each pairing a display name with a column
            // name ending in "No".
            AddFieldsToDictionary(dcttblVIPColumn, 20, new string[] { "4", "VIP Employee Home Number", "HomeTelNo", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 21, new string[] { "4", "VIP Employee Work Number", "WorkTelNo", "null", "null" });
            AddFieldsToDictionary(dcttblVIPColumn, 22, new string[] { "4", "VIP Employee Cellphone Number", "CellPhoneNo", "null", "null" });

            // Id 23 is not used in this table.
            AddFieldsToDictionary(dcttblVIPColumn, 24, new string[] { "5", "VIP Employee E-Mail", "EMailAddress", "null", "null" });

            // "EmployeeCode" appears twice, under type 3 (id 2) and type 5 (id 25), so the column
            // name by itself does not identify a row.
            AddFieldsToDictionary(dcttblVIPColumn, 25, new string[] { "5", "VIP Employee Code", "EmployeeCode", "null", "null" });
            // Id 26 is type 3 but is placed after the type 5 rows; it is the highest id, so a new
            // column row would take 27.
            AddFieldsToDictionary(dcttblVIPColumn, 26, new string[] { "3", "ClockCardNumber", "PH_FIXED_INFO", "null", "null" });


            #endregion


            #region "tblLeaveType"

            // Leave types are stored as complete SQL statements rather than field lists, so this
            // dictionary holds strings and goes through a different AddInsertStatements overload.
            // Each statement names LeaveTypeID itself, and it must match its dictionary key.
            Dictionary<int, string> dctLeaveType = new Dictionary<int, string>();

            // All text values are single-quoted literals, including the flags and numbers, and the
            // two date columns are SQL null.
            string strLeaveType1 = @"insert into tblLeaveType
	   (LeaveTypeID, Name, Description, IsIncludeForNormalHourCalculation, IsDisabled, MethodNr, LeaveLineNr, LeaveType, Earning, LastDateModified, LastDateSynchronised)
values (1, 'Annual Leave', 'Standard Annual Leave', '0', '0', '', '0', '', '0', null, null)";

            // The @ verbatim strings keep their line breaks and tabs inside the SQL text; SQL
            // treats them as whitespace, so the layout does not change the insert.
            string strLeaveType2 = @"insert into tblLeaveType
	   (LeaveTypeID, Name, Description, IsIncludeForNormalHourCalculation, IsDisabled, MethodNr, LeaveLineNr, LeaveType, Earning, LastDateModified, LastDateSynchronised)
values (2, 'Sick Leave', 'Standard Sick Leave', '0', '0', '', '0', '', '0', null, null)";

            // Apart from the id and the two names, the three statements are the same; each values
            // list has eleven entries in the same order as the eleven columns named above it.
            string strLeaveType3 = @"insert into tblLeaveType
	   (LeaveTypeID, Name, Description, IsIncludeForNormalHourCalculation, IsDisabled, MethodNr, LeaveLineNr, LeaveType, Earning, LastDateModified, LastDateSynchronised)
values (3, 'Family Leave', 'Standard Family Leave', '0', '0', '', '0', '', '0', null, null)";

            // Dictionary.Add throws ArgumentException if the same key is added twice, so each
            // leave type needs a key of its own; keys and statements are paired only by these
            // three calls.
            dctLeaveType.Add(1, strLeaveType1);
            dctLeaveType.Add(2, strLeaveType2);
            dctLeaveType.Add(3, strLeaveType3);

            #endregion


            #region "ReasonCode"

            // Three rows of five fields: code, name, "0", then the two trailing empty strings. Ids
            // 1 to 3 carry the same names as leave types 1 to 3, but no field in these arrays
            // holds a leave type id.
            Dictionary<int, List<string>> dctReasonCode = new Dictionary<int, List<string>>();

            // These rows end in two empty strings where the other tables use "null".
            AddFieldsToDictionary(dctReasonCode, 1, new string[] { "ANN", "Annual Leave", "0", "", "" });
            AddFieldsToDictionary(dctReasonCode, 2, new string[] { "SICK", "Sick Leave", "0", "", "" });
            // Id 3 is the last reason code; the next would take id 4.
            AddFieldsToDictionary(dctReasonCode, 3, new string[] { "FAM", "Family Leave", "0", "", "" });


            #endregion


            #region "tblSplitLunch_Option"

            // Three rows, ids 1 to 3. Id 2 contains a percent sign, which is stored here as
            // ordinary text.
            Dictionary<int, List<string>> dcttblSplitLunch_Option = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dcttblSplitLunch_Option, 1, new string[] { "Standard Distribution", "null", "null" });
            AddFieldsToDictionary(dcttblSplitLunch_Option, 2, new string[] { "As % of total clocking time", "null", "null" });
            AddFieldsToDictionary(dcttblSplitLunch_Option, 3, new string[] { "Custom distribution", "null", "null" });

            #endregion

            #region "tblLogEntryEvent"

            // Three rows. "Clock In" and "Clock Out" also appear among the event codes above, but
            // there they are codes "0" and "1", while here they are ids 1 and 2, so the two tables
            // number the same names differently.
            Dictionary<int, List<string>> dcttblLogEntryEvent = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dcttblLogEntryEvent, 1, new string[] { "Clock In", "null", "null" });
            AddFieldsToDictionary(dcttblLogEntryEvent, 2, new string[] { "Clock Out", "null", "null" });
            // Id 3, "Invalid Entries", has no counterpart among the event codes.
            AddFieldsToDictionary(dcttblLogEntryEvent, 3, new string[] { "Invalid Entries", "null", "null" });

            #endregion


            #region "tblLanvatiaReportField"


            // Two rows, ids 1 and 2; these are the same values that appear in the third field of
            // report custom field rows 3 and 4 below.
            Dictionary<int, List<string>> dctLanvatiaReportField = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctLanvatiaReportField, 1, new string[] { "Department", "null", "null" });
            AddFieldsToDictionary(dctLanvatiaReportField, 2, new string[] { "Report Date Period", "null", "null" });

            #endregion

            #region "tblReportCustomField"

            // Seven rows of six fields. In every row the first field repeats the key as text, e.g.
            // key 4 has "4", so changing a key without its first field would make the two
            // disagree. Only rows 1 and 2 fill the fourth field, with "13" and "14".
            Dictionary<int, List<string>> dcttblReportCustomField = new Dictionary<int, List<string>>();

            // The third field matches ids in dctLanvatiaReportField: "1" is Department and "2" is
            // Report Date Period. Rows 5 to 7 have empty names.
            AddFieldsToDictionary(dcttblReportCustomField, 1, new string[] { "1", "User ID", "null", "13", "null", "null" });
            AddFieldsToDictionary(dcttblReportCustomField, 2, new string[] { "2", "Name", "null", "14", "null", "null" });
            // Rows 3 and 4 are the only ones whose third field is not "null".
            AddFieldsToDictionary(dcttblReportCustomField, 3, new string[] { "3", "Department", "1", "null", "null", "null" }); 
            AddFieldsToDictionary(dcttblReportCustomField, 4, new string[] { "4", "Date", "2", "null", "null", "null" });
            // Rows 5 to 7 carry only their own number in the first field; every other field is
            // empty or "null".
            AddFieldsToDictionary(dcttblReportCustomField, 5, new string[] { "5", "", "null", "null", "null", "null" });
            AddFieldsToDictionary(dcttblReportCustomField, 6, new string[] { "6", "", "null", "null", "null", "null" });
            AddFieldsToDictionary(dcttblReportCustomField, 7, new string[] { "7", "", "null", "null", "null", "null" });


            #endregion


            #region "Holidays"

            // Each day list gets a separate DateTime.Now, so the three stamps can differ by a
            // little. They mark the time of the upgrade run, not any holiday date.
            Dictionary<int, List<string>> dctHoliday = new Dictionary<int, List<string>>();

            // Each day list has seven fields: name, description, the text returned by
            // g_GlobalData.CorrectDateTime, "1", then three "null" values, one more "null" than
            // most tables in this method.
            AddFieldsToDictionary(dctHoliday, 1, new string[] { "South Africa", "South Africa full holiday list", 
                g_GlobalData.CorrectDateTime(DateTime.Now), "1", "null", "null", "null" });

            AddFieldsToDictionary(dctHoliday, 2, new string[] { "Namibia", "Namibia full holiday list", 
                g_GlobalData.CorrectDateTime(DateTime.Now), "1", "null", "null", "null" });

            // Keys 1 to 3 are the day list ids used in the first field of every day row below; a
            // fourth list would take key 4.
            AddFieldsToDictionary(dctHoliday, 3, new string[] { "Lesotho", "Lesotho full holiday list",
                g_GlobalData.CorrectDateTime(DateTime.Now) , "1", "null", "null", "null" });


            // Each row holds a day list id from dctHoliday (1, 2 or 3), then the year, the
            // two-digit month and the two-digit day. Keys run on in one sequence across all lists.
            // Later rows for list 1, from key 39, add more dates for 2011 and dates for 2010, 2012
            // and 2013. New dates should take the next free key, whatever list they belong to.
            Dictionary<int, List<string>> dctHolidayDates = new Dictionary<int, List<string>>();

            //south
            AddFieldsToDictionary(dctHolidayDates, 1, new string[] { "1", "2011", "01", "01", "null", "null" });
            // Year, month and day are separate strings, and every row writes month and day as two
            // digits with a leading zero, e.g. "01", "03" and "09".
            AddFieldsToDictionary(dctHolidayDates, 2, new string[] { "1", "2011", "03", "21", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 3, new string[] { "1", "2011", "04", "22", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 4, new string[] { "1", "2011", "04", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 5, new string[] { "1", "2011", "04", "27", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 6, new string[] { "1", "2011", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 7, new string[] { "1", "2011", "05", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 8, new string[] { "1", "2011", "06", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 9, new string[] { "1", "2011", "08", "09", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 10, new string[] { "1", "2011", "09", "24", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 11, new string[] { "1", "2011", "12", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 12, new string[] { "1", "2011", "12", "25", "null", "null" });
            // Key 13 ends the first block of list 1; later dates for list 1 continue at key 39,
            // after the blocks of lists 2 and 3, rather than at key 14.
            AddFieldsToDictionary(dctHolidayDates, 13, new string[] { "1", "2011", "12", "26", "null", "null" });
            
            //namibia
            AddFieldsToDictionary(dctHolidayDates, 14, new string[] { "2", "2011", "01", "01", "null", "null" });
            // Keys 14 to 26 hold thirteen dates for list 2, all in 2011.
            AddFieldsToDictionary(dctHolidayDates, 15, new string[] { "2", "2011", "03", "21", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 16, new string[] { "2", "2011", "04", "22", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 17, new string[] { "2", "2011", "04", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 18, new string[] { "2", "2011", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 19, new string[] { "2", "2011", "05", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 20, new string[] { "2", "2011", "05", "04", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 21, new string[] { "2", "2011", "05", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 22, new string[] { "2", "2011", "06", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 23, new string[] { "2", "2011", "08", "26", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 24, new string[] { "2", "2011", "12", "10", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 25, new string[] { "2", "2011", "12", "25", "null", "null" });  
            AddFieldsToDictionary(dctHolidayDates, 26, new string[] { "2", "2011", "12", "26", "null", "null" });

            //lesotho
            AddFieldsToDictionary(dctHolidayDates, 27, new string[] { "3", "2011", "01", "01", "null", "null" });
            // Keys 27 to 38 hold twelve dates for list 3: eleven in 2011 and one in 2012.
            AddFieldsToDictionary(dctHolidayDates, 28, new string[] { "3", "2011", "03", "11", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 29, new string[] { "3", "2011", "04", "22", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 30, new string[] { "3", "2011", "04", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 31, new string[] { "3", "2011", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 32, new string[] { "3", "2011", "05", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 33, new string[] { "3", "2011", "06", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 34, new string[] { "3", "2011", "07", "17", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 35, new string[] { "3", "2011", "10", "04", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 36, new string[] { "3", "2011", "12", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 37, new string[] { "3", "2011", "12", "26", "null", "null" });
            // This 2012 date belongs to list 3, the same as the 2011 rows above it.
            AddFieldsToDictionary(dctHolidayDates, 38, new string[] { "3", "2012", "01", "01", "null", "null" });
           
            //south
            AddFieldsToDictionary(dctHolidayDates, 39, new string[] { "1", "2011", "05", "18", "null", "null" });
            // Keys do not follow date order within a list: 2011-05-18 at key 39 falls by date
            // between keys 7 and 8, and 2011-12-27 at key 40 comes after key 13.
            AddFieldsToDictionary(dctHolidayDates, 40, new string[] { "1", "2011", "12", "27", "null", "null" });


            // Keys 41 to 54 are fourteen 2010 dates for list 1, while 2011 for list 1 has fifteen
            // rows spread over keys 1 to 13, 39 and 40.
            AddFieldsToDictionary(dctHolidayDates, 41, new string[] { "1", "2010", "01", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 42, new string[] { "1", "2010", "03", "21", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 43, new string[] { "1", "2010", "03", "22", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 44, new string[] { "1", "2010", "04", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 45, new string[] { "1", "2010", "04", "05", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 46, new string[] { "1", "2010", "04", "27", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 47, new string[] { "1", "2010", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 48, new string[] { "1", "2010", "06", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 49, new string[] { "1", "2010", "08", "09", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 50, new string[] { "1", "2010", "09", "24", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 51, new string[] { "1", "2010", "12", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 52, new string[] { "1", "2010", "12", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 53, new string[] { "1", "2010", "12", "26", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 54, new string[] { "1", "2010", "12", "27", "null", "null" });
            // Keys 55 to 68 are fourteen 2012 dates for list 1.
            AddFieldsToDictionary(dctHolidayDates, 55, new string[] { "1", "2012", "01", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 56, new string[] { "1", "2012", "01", "02", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 57, new string[] { "1", "2012", "03", "21", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 58, new string[] { "1", "2012", "04", "06", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 59, new string[] { "1", "2012", "04", "09", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 60, new string[] { "1", "2012", "04", "27", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 61, new string[] { "1", "2012", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 62, new string[] { "1", "2012", "06", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 63, new string[] { "1", "2012", "08", "09", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 64, new string[] { "1", "2012", "09", "24", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 65, new string[] { "1", "2012", "12", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 66, new string[] { "1", "2012", "12", "17", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 67, new string[] { "1", "2012", "12", "25", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 68, new string[] { "1", "2012", "12", "26", "null", "null" });            
            // Keys 69 to 82 are fourteen 2013 dates for list 1.
            AddFieldsToDictionary(dctHolidayDates, 69, new string[] { "1", "2013", "01", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 70, new string[] { "1", "2013", "03", "21", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 71, new string[] { "1", "2013", "03", "29", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 72, new string[] { "1", "2013", "04", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 73, new string[] { "1", "2013", "04", "27", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 74, new string[] { "1", "2013", "05", "01", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 75, new string[] { "1", "2013", "06", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 76, new string[] { "1", "2013", "06", "17", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 77, new string[] { "1", "2013", "08", "09", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 78, new string[] { "1", "2013", "09", "24", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 79, new string[] { "1", "2013", "12", "16", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 80, new string[] { "1", "2013", "12", "17", "null", "null" });
            AddFieldsToDictionary(dctHolidayDates, 81, new string[] { "1", "2013", "12", "25", "null", "null" });
            // With key 82 the sequence runs from 1 to 82 with no gaps, 82 rows in all: 57 for list
            // 1 (15 + 14 + 14 + 14), 13 for list 2 and 12 for list 3.
            AddFieldsToDictionary(dctHolidayDates, 82, new string[] { "1", "2013", "12", "26", "null", "null" });

            #endregion

            #region "Forms"
            //Insert statements assigning forms
            Dictionary<int, List<string>> dctblLanvatiaForm = new Dictionary<int, List<string>>();
            // This overload takes the fields as separate arguments instead of an array. Fields are
            // the menu caption, form class name, display title, icon name and access key, followed
            // by the two "null" values.
            AddFieldsToDictionary(dctblLanvatiaForm, 1, "Report - Daily Attendance Register", "frmDailyAttendanceRegister", "Daily Attendance Register", "ico_DailyAttendanceRegister", "Access_Reports_DailyAttendanceRegister", "null", "null");
            // Every call in this section passes seven strings after the key in one fixed order;
            // this method does not check them, so a value in the wrong position, such as an icon
            // name where the access key belongs, would be queued as is.
            AddFieldsToDictionary(dctblLanvatiaForm, 2, "Report - Attendance Register", "frmAttendanceRegister", "Attendance Register", "ico_AttendanceRegister", "Access_Reports_AttendanceRegister", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 3, "Report - Basic Employee Report", "frmBasicEmployeeReport", "Basic Employee Report", "ico_BasicEmployeeReport", "Access_Reports_BasicEmployeeReport", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 4, "Report - Basic Employee Summary", "frmBasicEmployeeSummary", "Basic Employee Summary", "ico_BasicEmployeeSummary", "Access_Reports_BasicEmployeeSummary", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 5, "Report - Employee Report", "frmEmployeeReport", "Employee Report", "ico_EmployeeReport", "Access_Reports_EmployeeReport", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 6, "Report - Employee Summary", "frmEmployeeSummary", "Employee Summary", "ico_EmployeeSummary", "Access_Reports_EmployeeSummary", "null", "null");
            // Rows 1 to 7 share the "Report - " caption prefix, and the display title is the
            // caption without it, e.g. "Report - Latecomers Report" and "Latecomers Report".
            AddFieldsToDictionary(dctblLanvatiaForm, 7, "Report - Latecomers Report", "frmLatecomersReport", "Latecomers Report", "ico_latecomers", "Access_Reports_Latecomers", "null", "null");

            // Keys 8 to 10 are the export forms. Class names do not follow the captions: "Export
            // Batches" is paired with frmExportBatchRuns, while "Export Setup" is paired with
            // frmExportBatches.
            AddFieldsToDictionary(dctblLanvatiaForm, 8, "Export - Export", "frmExport", "Export", "ico_exportself", "Access_Exporting_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 9, "Export - Export Batches", "frmExportBatchRuns", "Export Batches", "ico_exportbatches", "Access_ExportBatches_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 10, "Export - Export Setup", "frmExportBatches", "Export Setup", "ico_setup", "Access_ExportSetup_View", "null", "null");

            // Keys 11 to 15 are the leave forms; among them only key 12 has an access key ending
            // in "_AllowAccess" rather than "_View".
            AddFieldsToDictionary(dctblLanvatiaForm, 11, "Leave - Leave", "frmLeave", "Leave", "ico_leaves", "Access_LeaveEntries_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 12, "Leave - Global Entry", "frmLeaveGlobalEntry", "Global Entry", "ico_globalentry", "Access_GlobalLeaveEntry_AllowAccess", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 13, "Leave - Leave Types", "frmLeaveLeaveTypes", "Leave Types", "ico_leavetypes2", "Access_LeaveTypes_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 14, "Leave - Reason Codes", "frmLeaveReasonCodes", "Reason Codes", "ico_reasoncodes", "Access_ReasonCodes_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 15, "Leave - Export Leave", "frmLeaveExportLeave", "Export Leave", "ico_export", "Access_ExportLeave_View", "null", "null");

            // Keys 16 to 18 share one access key prefix and differ only in the last part: "_View",
            // "_Report" and "_EditReasons".
            AddFieldsToDictionary(dctblLanvatiaForm, 16, "Absenteeism - Edit Absenteeisms", "frmEditAbsenteeisms", "Edit Absenteeisms", "ico_addabsenteeism", "Access_Abesnteeism_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 17, "Absenteeism - Absenteeism Report", "frmAbsenteeismReport", "Absenteeism Report", "ico_absenteeismreport", "Access_Abesnteeism_Report", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 18, "Absenteeism - Absenteeism Reasons", "frmAbsenteeismReasons", "Absenteeism Reasons", "ico_absenteeismreasons", "Access_Abesnteeism_EditReasons", "null", "null");


            // Key 19 is the only statistics form; the "Stats ..." page access rows are separate
            // rows in a different table with their own ids.
            AddFieldsToDictionary(dctblLanvatiaForm, 19, "Statistics - Departmental Summary", "frmStatsDepartmentSummary", "Departmental Summary", "ico_departmentstatistics", "Access_Statistics_DepartmentalStatistics", "null", "null");

            // Key 20 starts the synchronize forms; with 21 and 22 unused, they continue at 23 and
            // run to 27.
            AddFieldsToDictionary(dctblLanvatiaForm, 20, "Synchronize - Synchronize Softline VIP", "frmVIPSync", "Synchronize Softline VIP", "ico_vipsoftline", "Access_Synchronize_SoftlineVIP", "null", "null");
            // Ids 21 and 22 are not used in this table.
            AddFieldsToDictionary(dctblLanvatiaForm, 23, "Synchronize - BioStar Departments Sync Selection", "frmBiostarSelectDepartmentSync", "BioStar Departments Selection", "ico_biostardepartmentsyncselection", "Access_Sync_BioStarDeptSyncSelection", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 24, "Synchronize - Synchronize BioStar Leave", "frmSyncBiostarLeave", "Synchronize BioStar Leave", "ico_syncbiostarleave", "Access_Synchronize_BioStarLeave", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 25, "Synchronize - Synchronize Readers", "frmSyncReaders", "Synchronize Readers", "ico_syncreaders", "Access_Synchronize_Readers", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 26, "Synchronize - Import/Export Time Entries", "frmSyncExportImportTimeEntries", "Import/Export Time Entries", "ico_importexporttimeentries", "Access_Synchronize_ImportExportTimeEntries", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 27, "Synchronize - Export Employees/Departments", "frmAnalysis_LogBrowser", "Export Employees/Departments", "ico_empdepexport", "Access_Synchronize_ExportEmployeesDepartments", "null", "null");

            AddFieldsToDictionary(dctblLanvatiaForm, 28, "Data Analysis - Calculation Log Browser", "", "Calculation Log Browser", "ico_logbrowser", "Access_Analysis_LogBrowser", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 29, "Data Analysis - Readers Connected/Synchronized", "frmAnalysis_LastReaderDateSynched", "Readers Connected/Synchronized", "ico_readerslastdatesync", "Access_Analysis_ReaderLastDateSynced", "null", "null");
            // Keys 29 to 32 pair frmAnalysis_ class names with captions under "Data Analysis - ".
            AddFieldsToDictionary(dctblLanvatiaForm, 30, "Data Analysis - Daily Time Entry Analysis", "frmAnalysis_LogEntryInstance", "Daily Time Entry Analysis", "ico_analysisdaily", "Access_Analysis_Daily", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 31, "Data Analysis - Shift Time Analysis", "frmAnalysis_LogEntryDailySummary", "Shift Time Analysis", "ico_analysisshift", "Access_Analysis_Shift", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 32, "Data Analysis - Export Time Analysis", "frmAnalysis_ExportBatchRunExportBatchColumn", "Export Time Analysis", "ico_analysisexport", "Access_Analysis_Export", "null", "null");

            // Keys 33 to 40 are the MyData forms, and every access key among them starts with
            // "Access_MyData_".
            AddFieldsToDictionary(dctblLanvatiaForm, 33, "MyData - Edit Time Entries", "frmDataTimeEntries", "Edit Time Entries", "ico_timeentries", "Access_MyData_TimeEntries_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 34, "MyData - Insert Global Time Entry", "frmDataGlobalEntry", "Insert Global Time Entry", "ico_insertglobaltimeentry", "Access_MyData_GlobalTimeEntry_AllowAccess", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 35, "MyData - Employees", "frmDataEmployees", "Employees", "ico_employees", "Access_MyData_Employees_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 36, "MyData - Departments", "frmDataDepartments", "Departments", "ico_departments", "Access_MyData_Departments_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 37, "MyData - Shifts", "frmDataShifts", "Shifts", "ico_shifts", "Access_MyData_Shifts_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 38, "MyData - Department Rules", "frmDataDepartmentRules", "Department Rules", "ico_departmentrules", "Access_MyData_DepartmentRules_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 39, "MyData - Groups", "frmDataGroups", "Groups", "ico_groups", "Access_MyData_Groups_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 40, "MyData - Calculate Shift Rules", "frmTimeEntryCalculationsSelection", "Calculate Shift Rules", "ico_calculateshiftrules", "Access_MyData_CalculateShiftRules", "null", "null");

            // Keys 41 to 46 are setup forms; each access key among them starts with
            // "Access_Setup_" and ends in "_View".
            AddFieldsToDictionary(dctblLanvatiaForm, 41, "Setup - User Access Control", "frmSetupAccessControl", "User Access Control", "ico_useraccesscontrol", "Access_Setup_Users_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 42, "Setup - BioStar Synchronize Setup", "frmSetupBioStarSyncSetup", "BioStar Synchronize Setup", "ico_biostar1", "Access_Setup_BioStarSyncSetup_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 43, "Setup - NAKO Leave Setup", "frmSetupNakoLeaveSetup", "NAKO Leave Setup", "ico_leavesetup", "Access_Setup_NAKOLeaveSetup_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 44, "Setup - Company Details", "frmSetupCompanyDetails", "Company Details", "ico_companydetails", "Access_Setup_CompanyDetails_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 45, "Setup - Custom Fields", "frmSetupCustomFields", "Custom Fields", "ico_customfields", "Access_Setup_CustomFields_View", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 46, "Setup - Customize Report Fields", "frmSetupCustomizeReportFields", "Customize Report Fields", "ico_customizereportfields", "Access_Setup_ReportFields_View", "null", "null");

            // Keys 47 to 52 are not grouped by section: two report forms, a setup form, a document
            // form and two more follow one another, so a new form takes key 53 rather than a slot
            // next to its section.
            AddFieldsToDictionary(dctblLanvatiaForm, 47, "Reports - Shift Rules Report", "frmShiftRulesReport", "Shift Rules Report", "ico_shiftrulereport", "Access_Reports_ShiftRuleReport", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 48, "Setup - Day Lists", "frmDayLists", "Day Lists", "ico_daylists", "Access_Setup_DayLists", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 49, "Reports - Departmental Attendance Register", "frmDepartmentalAttendanceRegister", "Departmental Attendance Register", "ico_departmentalsummary", "Access_Reports_DepartmentalAttendanceRegister", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 50, "Document Management - Nako File Types", "frmDocumentManagementNakoFileTypes", "NAKO File Types", "ico_documentfiletypes", "Access_Document_LanvatiaFileTypes", "null", "null");
            // Keys 51 and 52 have no section prefix in the caption, unlike keys 1 to 50, so
            // caption and display title are the same text.
            AddFieldsToDictionary(dctblLanvatiaForm, 51, "Employee Data Report", "frmEmployeeDataReport", "Employee Data Report", "ico_employeedatareport", "Access_Reports_EmployeeDataReport", "null", "null");
            AddFieldsToDictionary(dctblLanvatiaForm, 52, "Export Analysis Report", "frmExportAnalysisRepotr", "Export Analysis Report", "ico_exportanalysisreport", "Access_Export_ExportAnalysisReport", "null", "null");


            #endregion

            #region "tblBatchRunStatus"

            // Five rows, ids 1 to 5; "InProgress" is written as one word, while two-word names
            // elsewhere in this method, such as "Type Changed", keep their space.
            Dictionary<int, List<string>> dctBatchRunStatus = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctBatchRunStatus, 1, new string[] { "Pending", "null", "null" });
            AddFieldsToDictionary(dctBatchRunStatus, 2, new string[] { "Approved", "null", "null" });
            AddFieldsToDictionary(dctBatchRunStatus, 3, new string[] { "Exported", "null", "null" });
            AddFieldsToDictionary(dctBatchRunStatus, 4, new string[] { "Denied", "null", "null" });
            // Id 5 is the highest status id; ids 1 to 5 run without gaps.
            AddFieldsToDictionary(dctBatchRunStatus, 5, new string[] { "InProgress", "null", "null" });

            #endregion

            #region "tblLogEntryLogType"

            // Nine rows, ids 1 to 9 with no gaps, so the next log type would take 10.
            Dictionary<int, List<string>> dctblLogEntryLogType = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dctblLogEntryLogType, 1, new string[] { "Added", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 2, new string[] { "Type Changed", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 3, new string[] { "Deleted", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 4, new string[] { "Synced from BioStar", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 5, new string[] { "Merged", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 6, new string[] { "Duplicate Removed", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 7, new string[] { "Modified", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 8, new string[] { "Set Active", "null", "null" });
            AddFieldsToDictionary(dctblLogEntryLogType, 9, new string[] { "Set Inactive", "null", "null" });

            #endregion

            #region "tblStandardReportColumn"

            // Eighteen rows, ids 1 to 18. Ids 17 and 18 put "Original" before the names at ids 5
            // and 6, so each clock time has two separate column rows.
            Dictionary<int, List<string>> dcttblStandardReportColumn = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dcttblStandardReportColumn, 1, new string[] { "User ID", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 2, new string[] { "Name", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 3, new string[] { "Department", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 4, new string[] { "Description", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 5, new string[] { "Clock IN Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 6, new string[] { "Clock OUT Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 7, new string[] { "Lunch Break", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 8, new string[] { "Other Break", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 9, new string[] { "Site IN", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 10, new string[] { "Site OUT", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 11, new string[] { "Total Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 12, new string[] { "Total Leave", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 13, new string[] { "Date", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 14, new string[] { "Day", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 15, new string[] { "Lost Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 16, new string[] { "Bonus Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 17, new string[] { "Original Clock IN Time", "null", "null" });
            AddFieldsToDictionary(dcttblStandardReportColumn, 18, new string[] { "Original Clock OUT Time", "null", "null" });

            #endregion

            #region "tblLanvatiaFileTypeSection"

            // Four sections, ids 1 to 4, each name ending in "Documents".
            Dictionary<int, List<string>> dcttblLanvatiaFileTypeSection = new Dictionary<int, List<string>>();

            AddFieldsToDictionary(dcttblLanvatiaFileTypeSection, 1, new string[] { "Leave Documents", "null", "null" });
            AddFieldsToDictionary(dcttblLanvatiaFileTypeSection, 2, new string[] { "Employee Documents", "null", "null" });
            AddFieldsToDictionary(dcttblLanvatiaFileTypeSection, 3, new string[] { "Department Documents", "null", "null" });
            AddFieldsToDictionary(dcttblLanvatiaFileTypeSection, 4, new string[] { "Personal Documents", "null", "null" });

            #endregion

            #region "tblErrorType"

            // Seven rows, ids 0 to 6, so the next error type would take 7.
            Dictionary<int, List<string>> dcttblErrorType = new Dictionary<int, List<string>>();

            // Error type ids start at 0, so "None" has id 0, unlike the other tables, which start
            // at 1.
            AddFieldsToDictionary(dcttblErrorType, 0, new string[] { "None", "null", "null" });
            AddFieldsToDictionary(dcttblErrorType, 1, new string[] { "Missing end time", "null", "null" });
            AddFieldsToDictionary(dcttblErrorType, 2, new string[] { "Missing start time", "null", "null" });
            AddFieldsToDictionary(dcttblErrorType, 3, new string[] { "Shift not found for entry", "null", "null" });
            AddFieldsToDictionary(dcttblErrorType, 4, new string[] { "Total clocking time more than shift limit", "null", "null" });
            AddFieldsToDictionary(dcttblErrorType, 5, new string[] { "Employee not active at date", "null", "null" });
            // Id 6 is the last error type; ids 0 to 6 have no gaps.
            AddFieldsToDictionary(dcttblErrorType, 6, new string[] { "Employee absent", "null", "null" });

            #endregion

            // Each dictionary is paired with its table and id column. The only ordering between
            // tables shown here is day lists before their days.
            g_DataBaseUpdate.AddInsertStatements(dcttblErrorType, "tblErrorType", "ErrorTypeID");
            // Each call pairs a dictionary with its table and with the id column named in the
            // third argument; these pairings exist only here, so a table name typed wrongly in one
            // call sends that dictionary's rows to another table name.
            g_DataBaseUpdate.AddInsertStatements(dcttblLanvatiaFileTypeSection, "tblLanvatiaFileTypeSection", "LanvatiaFileTypeSectionID");
            // The eighteen report column rows, ids 1 to 18.
            g_DataBaseUpdate.AddInsertStatements(dcttblStandardReportColumn, "tblStandardReportColumn", "StandardReportColumnID");
            // The variable is dctblLogEntryLogType, with one "t" fewer than the dcttbl... names;
            // its pairing with tblLogEntryLogType is made only in this call.
            g_DataBaseUpdate.AddInsertStatements(dctblLogEntryLogType, "tblLogEntryLogType", "LogEntryLogTypeID");
            // The five batch run status rows, ids 1 to 5.
            g_DataBaseUpdate.AddInsertStatements(dctBatchRunStatus, "tblBatchRunStatus", "BatchRunStatusID");
            // Day lists are queued before their days, so each list id used in dctHolidayDates is
            // added first.
            g_DataBaseUpdate.AddInsertStatements(dctHoliday, "tblDayList", "DayListID");
            // Every list id in the first field of these 82 rows, 1, 2 or 3, is a key of
            // dctHoliday, queued in the call just above.
            g_DataBaseUpdate.AddInsertStatements(dctHolidayDates, "tblDayListDay", "DayListDayID");
            // This table is queued well before the report custom field table, whose rows 3 and 4
            // carry its ids 1 and 2.
            g_DataBaseUpdate.AddInsertStatements(dctLanvatiaReportField, "tblLanvatiaReportField", "LanvatiaReportFieldID");
            g_DataBaseUpdate.AddInsertStatements(dcttblLogEntryEvent, "tblLogEntryEvent", "LogEntryEventID");
            g_DataBaseUpdate.AddInsertStatements(dcttblSplitLunch_Option, "tblSplitLunch_Option", "SplitLunch_OptionID");
            g_DataBaseUpdate.AddInsertStatements(dctExportBatchType, "tblExportBatchType", "ExportBatchTypeID");
            // The only call given a Dictionary<int, string>, so it goes through the overload for
            // whole SQL statements; table and id column names are passed the same way as in the
            // other calls.
            g_DataBaseUpdate.AddInsertStatements(dctLeaveType, "tblLeaveType", "LeaveTypeID");
            g_DataBaseUpdate.AddInsertStatements(dctExportDataType, "tblExportDataType", "ExportDataTypeID");
            g_DataBaseUpdate.AddInsertStatements(dctExportRounding, "tblExportRounding", "ExportRoundingID");
            // The twenty rounding value rows across three groups, ids 1 to 20, queued right after
            // the three rounding rows.
            g_DataBaseUpdate.AddInsertStatements(dctExportRoundingValue, "tblExportRoundingValue", "ExportRoundingValueID");
            // The column type rows are queued three calls before the column rows, whose first
            // field holds these type ids.
            g_DataBaseUpdate.AddInsertStatements(dcttblVIPColumnType, "tblVIPColumnType", "VIPColumnTypeID");
            // The forty-four page access rows, with the highest id 47.
            g_DataBaseUpdate.AddInsertStatements(dctPageAccess, "tblPageAccess", "PageAccessID");
            // The only place where dctShiftBatchColumnShiftType is tied to
            // tblExportBatchColumnShiftType; changing either name here changes which table
            // receives the eight rows.
            g_DataBaseUpdate.AddInsertStatements(dctShiftBatchColumnShiftType, "tblExportBatchColumnShiftType", "ExportBatchColumnShiftTypeID");
            // The twenty-five column rows, ids 1 to 22 and 24 to 26.
            g_DataBaseUpdate.AddInsertStatements(dcttblVIPColumn, "tblVIPColumn", "VIPColumnID");
            // The single row, id 4.
            g_DataBaseUpdate.AddInsertStatements(dcttblHoursRequiredInterval, "tblHoursRequiredInterval", "HoursRequiredIntervalID");
            // Unlike the other tables, the id column passed here is named TnAEventCode, while each
            // row also carries its own code value as the first field.
            g_DataBaseUpdate.AddInsertStatements(dctTnAEventCodes, "tblTnAEventCode", "TnAEventCode");
            // The twenty-eight field-name rows, ids 1 to 28, with "None" last.
            g_DataBaseUpdate.AddInsertStatements(dcttblBioStarField, "tblBioStarField", "BioStarFieldID");
            g_DataBaseUpdate.AddInsertStatements(dctLanvatiaCustomField, "tblLanvatiaCustomField", "LanvatiaCustomFieldID");
            // The reason code rows are queued after the leave type statements, though they hold no
            // leave type id.
            g_DataBaseUpdate.AddInsertStatements(dctReasonCode, "tblReasonCode", "ReasonCodeID");
            // The seven report custom field rows, queued after the report field rows they refer to
            // in rows 3 and 4.
            g_DataBaseUpdate.AddInsertStatements(dcttblReportCustomField, "tblReportCustomField", "ReportCustomFieldID");
            // Forms are the last table queued: fifty rows with keys 1 to 52.
            g_DataBaseUpdate.AddInsertStatements(dctblLanvatiaForm, "tblLanvatiaForm", "LanvatiaFormID");

            #endregion

            // Runs after every insert has been queued.
            UpdatetMainAdminUser();
        }
    }
}
