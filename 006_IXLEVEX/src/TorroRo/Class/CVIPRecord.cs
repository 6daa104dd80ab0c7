/*
 * Represents one row of an imported employee table. The constructor copies each column into the
 * property of the same name, then finds the matching CLanvatiaEmployee in the supplied list, first
 * by clock card and then by employee code. IsUpdated compares the imported values with that
 * employee's stored values. PerformSync, when ShouldSync and IsUpdated both hold, writes the
 * mapped columns into the employee and saves it. For a new employee it then also writes employment
 * history and department history rows. The Employee, isShouldSyncIfEmpIsNull and
 * IsSavingNewEmployee members carry state between these steps, and reading IsNew also sets
 * IsSavingNewEmployee.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using IXLEVEX;
using System.Reflection;
using TorroRo.Class;

namespace TorroRo.Class
{
    public class CVIPRecord
    {
        /// <summary>
        /// Set to true as a side effect of reading IsNew, and never reset to false by the shown
        /// code. It lets PerformSync remember that the record was new before Employee.Save ran.
        /// </summary>
        public bool IsSavingNewEmployee = false;

        public string EmployeeCode { get; set; }
        public string ClockCardNumber { get; set; }
        public string CompanyCode { get; set; }
        public string EmployeeTitle { get; set; }
        public string Initials { get; set; }
        public string FullNames { get; set; }
        public string KnownAsName { get; set; }
        public string Surname { get; set; }
        public string Department { get; set; }
        public string Paypoint { get; set; }
        public string RSCCode { get; set; }
        public string Manager { get; set; }
        public string JobGradeCode { get; set; }
        public string JobTitleCode { get; set; }
        public string Category { get; set; }
        public string IDNumber { get; set; }
        public DateTime DateOfBirth { get; set; }
        public DateTime DateEngaged { get; set; }
        public DateTime TerminationDate { get; set; }
        public string HomeTelNo { get; set; }
        public string WorkTelNo { get; set; }
        public string CellPhoneNo { get; set; }
        public string EMailAddress { get; set; }
        /// <summary>
        /// Read in PerformSync to find the department for the new-employee department history row.
        /// </summary>
        public int LanvatiaDepartment { get; set; }

        private CLanvatiaEmployeeList EmployeeList { get; set; }
        private DataTable DataTableMain { get; set; }
        private CLanvatiaEmployee Employee { get; set; }

        /// <summary>
        /// Holds the sync choice while there is no stored employee (ID 0). It defaults to true, so
        /// unmatched rows sync unless told otherwise.
        /// </summary>
        private bool isShouldSyncIfEmpIsNull = true;

        public CVIPRecord(DataTable dt, DataRow dr, CLanvatiaEmployeeList employeeList, string sCompany)
        {
            EmployeeList = employeeList;

            DataTableMain = dt;
            // Set before the column loop, so a column named CompanyCode would overwrite this
            // argument.
            CompanyCode = sCompany;

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Matching uses the exact, case-sensitive property name, so columns with no
                // same-named public property are skipped.
                PropertyInfo info = GetType().GetProperty(dt.Columns[i].ColumnName);
                if (info != null)
                {
                    if (info.PropertyType == typeof(string))
                    {
                        // The property is looked up a second time by name, which returns the same
                        // property as info.
                        GetType().GetProperty(dt.Columns[i].ColumnName).SetValue(this, dr[i].ToString(), null);
                    }
                    else
                    {
                        // Any matching property that is not a string receives a DateTime: the
                        // parsed text, or DateTime.MinValue when the cell text is empty.
                        info.SetValue(this, dr[i].ToString() != "" ? DateTime.Parse(dr[i].ToString()) : new DateTime(), null);
                    }
                }
            }

            // Runs after the column loop, because the lookups depend on ClockCardNumber and
            // EmployeeCode having been filled from the row.
            LoadEmployee();
        }

        private void LoadEmployee()
        {
            // A clock card that is empty or a single space is never used as a match, so blank cards cannot pair
            // unrelated rows.
            Employee = EmployeeList.FirstOrDefault(x => x.ClockSystemCode == this.ClockCardNumber && x.ClockSystemCode != " " && x.ClockSystemCode != "");

            if (Employee == null)
            {
                // The employee-code fallback does not copy the sync flag here. The ShouldSync
                // getter reads it from the employee directly once the employee has a nonzero ID.
                Employee = EmployeeList.FirstOrDefault(x => x.VIPEmployeeID == this.EmployeeCode);
            }
            else
            {//if an employee is found by ClockCardNumber apply the employee's setting, because a user might change his card number
                ShouldSync = Employee.ShouldSyncFromVIP;
            }

            // After this line Employee is never null. An unmatched row gets an unsaved employee
            // whose ID is 0, and IsNew treats that as new.
            if (Employee == null)
                Employee = new CLanvatiaEmployee();
        }

        #region Properties

        /// <summary>
        /// This is an alias for ClockCardNumber, so a column with this name fills the clock card
        /// through the reflection loop in the constructor.
        /// </summary>
        public string PH_FIXED_INFO
        {
            get
            {
                return ClockCardNumber;
            }
            set
            {
                ClockCardNumber = value;
            }
        }

        public bool IsNew
        {
            get
            {
                // A found employee that has never been saved (ID 0) also counts as new.
                if (Employee == null || Employee.LanvatiaEmployeeID == 0)
                {
                    IsSavingNewEmployee = true;
                    return true;
                }
                return false;
            }
        }
        public bool IsUpdated
        {
            get
            {
                // Checked first, so IsNew's side effect on IsSavingNewEmployee happens whenever
                // IsUpdated is read.
                if (this.IsNew)
                {
                    return true;
                }
                else if (this.Employee.IDNumber != this.IDNumber)
                {
                    // The comparisons use string equality, so null and "" count as different. For
                    // example, a stored null email against an imported "" reports an update. Only
                    // the fields listed here are compared: columns such as WorkTelNo or Department
                    // do not.
                    return true;
                }
                else if (this.Employee.Title != this.EmployeeTitle)
                {
                    return true;
                }
                else if (this.Employee.Firstname != this.FullNames)
                {
                    return true;
                }
                else if (this.Employee.Lastname != this.Surname)
                {
                    return true;
                }
                else if (this.Employee.KnownAsName != this.KnownAsName)
                {
                    return true;
                }
                else if (this.Employee.JobGrade != this.JobGradeCode)
                {
                    return true;
                }
                else if (this.Employee.JobTitle != this.JobTitleCode)
                {
                    return true;
                }
                else if (this.Employee.TelNumber != this.HomeTelNo)
                {
                    return true;
                }
                else if (this.Employee.CellNumber != this.CellPhoneNo)
                {
                    return true;
                }
                else if (this.Employee.Email != this.EMailAddress)
                {
                    return true;
                }
                else if (this.Employee.Date_BirthDate != this.DateOfBirth)
                {
                    return true;
                }
                else if (this.Employee.ClockSystemCode != this.ClockCardNumber)
                {
                    return true;
                }
                else if (this.Employee.VIPCompanyID != CompanyCode)
                {
                    return true;
                }
                else if (this.Employee.VIPEmployeeID != EmployeeCode)
                {
                    return true;
                }

                return false;
            }
        }
        public bool ShouldSync
        {
            get
            {
                if (Employee != null && Employee.LanvatiaEmployeeID != 0)
                { // If employee row exists in the db:
                    // For a stored employee the flag lives on the employee, so changes made
                    // through the setter are saved along with it.
                    return Employee.ShouldSyncFromVIP;
                }

                return isShouldSyncIfEmpIsNull;
            }
            set
            {
                if (Employee != null && Employee.LanvatiaEmployeeID != 0)
                {
                    Employee.ShouldSyncFromVIP = value;
                }
                else
                {
                    isShouldSyncIfEmpIsNull = value;
                }
            }
        }

        #endregion
              
        public void PerformSync(CLanvatiaCustomFieldVIPColumnList lstCus, CLanvatiaCustomFieldList lstLanvatiaCus)
        {
            if (ShouldSync && IsUpdated)
            {
                #region Sync SetUserValueByVIPColumn Identity Details

                // Lanvatia-only and ignored column types are skipped; each remaining column is
                // read from the property of the same name and passed as text, with null sent as an
                // empty string.
                foreach (CVIPColumn col in new CVIPColumnList().Where(x => x.VIPColumnTypeID != (int)CVIPColumn.ColumnType.LanvatiaColumn && x.VIPColumnTypeID != (int)CVIPColumn.ColumnType.IgnoreColumn))
                {
                    PropertyInfo info = GetType().GetProperty(col.VIPColumnName);
                    if (info != null)
                    {
                        // A null property value is sent as "". Other values go as their ToString
                        // text, so dates arrive in the current culture's format.
                        string prop = info.GetValue(this, null) == null ? "" : info.GetValue(this, null).ToString();
                        Employee.SetUserValueByVIPColumn(col, prop, lstCus);
                    }
                }

                Employee.VIPCompanyID = CompanyCode;
                // A KnownAsName that is empty or a single space falls back to FullNames. For
                // example, KnownAsName " ", FullNames "X" and Surname "Y" give "X Y".
                Employee.FirstnameAndSurname = (KnownAsName == "" || KnownAsName == " " ? FullNames : KnownAsName) + " " + Surname;

                // For a new employee this copies the locally held flag onto the employee before it
                // is first saved.
                Employee.ShouldSyncFromVIP = ShouldSync;

                Employee.Save();

                //sync data in secondary tables
                #region sync history for new employees only
                if (IsNew || IsSavingNewEmployee)
                {                    
                    CLanvatiaEmployeeList lstEmpla = new CLanvatiaEmployeeList();
                    
                    #region save EmployeeHistory

                    CLanvatiaEmployeeEmployementHistoryList lstEmpHisto = null;

                    if (Employee != null)
                    {//if an employee is new or one with no history
                        lstEmpHisto = Employee.LanvatiaEmployeeEmployementHistories;
                        if (lstEmpHisto.Count > 0)
                        {
                            foreach (CLanvatiaEmployeeEmployementHistory hst in lstEmpHisto)
                            {
                                // Only histories that started before TerminationDate are marked.
                                // When the termination cell was empty, TerminationDate is
                                // DateTime.MinValue, so no history qualifies.
                                if (hst.Date_FromEmployed < TerminationDate)
                                {
                                    hst.IsTerminated = true;
                                    hst.Save();
                                }
                            }
                        }
                        else
                        {
                            CLanvatiaEmployeeEmployementHistory mp = new CLanvatiaEmployeeEmployementHistory();
                            mp.LanvatiaEmployeeID = Employee.LanvatiaEmployeeID;
                            mp.Date_FromEmployed = DateEngaged;
                            mp.Date_ToEmployed = TerminationDate;
                            // This is true only when TerminationDate is on or after DateEngaged.
                            // An empty termination date (DateTime.MinValue) gives false.
                            mp.IsTerminated = TerminationDate < DateEngaged ? false : true;
                            mp.Save();
                        }
                    }
                    #endregion

                    #region save Employee department History

                    CLanvatiaDepartmentLanvatiaEmployee dep = null;
                    CLanvatiaDepartment d = null;
                    // LanvatiaDepartment is never set from a mapped column of its own type here;
                    // when no department matches, no department history is written.
                    d = new CLanvatiaDepartmentList().FirstOrDefault(x => x.LanvatiaDepartmentID == LanvatiaDepartment);

                    if (d != null)
                    {
                        dep = new CLanvatiaDepartmentLanvatiaEmployee();
                        dep.LanvatiaEmployeeID = Employee.LanvatiaEmployeeID;
                        dep.LanvatiaDepartmentID = d.LanvatiaDepartmentID;
                        dep.Date_From = DateEngaged;
                        dep.Date_To = TerminationDate;
                        dep.IsTerminated = TerminationDate < DateEngaged ? false : true;
                        dep.Save();
                    }

                    #endregion
                }
                #endregion

                #endregion
            }
        }
    }
}
