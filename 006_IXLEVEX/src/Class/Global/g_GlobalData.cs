using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.Class.Global
{
    /// <summary>
    /// Program-wide state and helpers shared by every part.
    /// </summary>
    public class g_GlobalData
    {
        /// <summary>
        /// Set once the start's probe has reached the database.
        /// </summary>
        public static bool IsOnline { get; set; }

        /// <summary>
        /// The OLE DB connection string that CAccess opens, kept in db.txt beside the program
        /// (the same file that CAccess.CONNECTIONSTRING reads).
        /// </summary>
        public static string DatabaseConnectionString
        {
            get
            {
                string sFile = Path.Combine(Application.StartupPath, "db.txt");
                return File.Exists(sFile) ? File.ReadAllText(sFile).Trim() : "";
            }
        }

        #region Constants
        /// <summary>
        /// The password CEncrypt uses for the values this program keeps encrypted in its own
        /// settings (the registered MAC addresses, the Entry_Beta dates).
        /// </summary>
        public const string DCKEY = "DCKEY_PLACEHOLDER";

        /// <summary>
        /// The setting that holds the employee portrait FTP user name.
        /// </summary>
        public const string FTPUserName = "LanvatiaEmployeeFTPUsername";

        /// <summary>
        /// tblExportDataType row "Units".
        /// </summary>
        public const int ExportDataType_UNITS = 3;

        /// <summary>
        /// The licence web service.
        /// </summary>
        public static IXLEVEX.LicenseServer.LicenseService LicenseServer = new IXLEVEX.LicenseServer.LicenseService();
        #endregion

        #region Dates and times
        /// <summary>
        /// The date part of a SQL date literal, "yyyy/MM/dd"; callers add the time.
        /// </summary>
        public static string CorrectDateTime(DateTime dtDate)
        {
            return dtDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A full SQL date literal to the second, "yyyy/MM/dd HH:mm:ss".
        /// </summary>
        public static string CorrectDateTimeWithTime(DateTime dtDate)
        {
            return dtDate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads back a date stored through CorrectDateTime (a date in the culture's own format is
        /// read too).
        /// </summary>
        public static DateTime GetDateFromStringBySettings(string sDate)
        {
            DateTime dtReturn;
            if (DateTime.TryParseExact(sDate, new string[] { "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd H:m" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtReturn))
            {
                return dtReturn;
            }
            return DateTime.Parse(sDate);
        }

        /// <summary>
        /// Minutes from dtStart to dtEnd.
        /// </summary>
        public static double GetTotalTime(DateTime dtStart, DateTime dtEnd)
        {
            return dtEnd.Subtract(dtStart).TotalMinutes;
        }

        /// <summary>
        /// Minutes of overlap between the times of day of two periods. A period whose end time of
        /// day is earlier than its start runs past midnight. Example: 22:00-06:00 and 05:00-07:00
        /// overlap by 60.
        /// </summary>
        public static double CalculateClashingTimes(DateTime dtStart1, DateTime dtEnd1, DateTime dtStart2, DateTime dtEnd2, CExportBatchColumn objExportBatchColumn = null)
        {
            double dTotal = 0;
            foreach (double[] first in DayParts(dtStart1, dtEnd1))
            {
                foreach (double[] second in DayParts(dtStart2, dtEnd2))
                {
                    double dOverlap = Math.Min(first[1], second[1]) - Math.Max(first[0], second[0]);
                    if (dOverlap > 0)
                    {
                        dTotal += dOverlap;
                    }
                }
            }
            return dTotal;
        }

        private static List<double[]> DayParts(DateTime dtStart, DateTime dtEnd)
        {
            double dStart = dtStart.TimeOfDay.TotalMinutes;
            double dEnd = dtEnd.TimeOfDay.TotalMinutes;
            List<double[]> lstParts = new List<double[]>();
            if (dEnd < dStart)
            {
                lstParts.Add(new double[] { dStart, 24 * 60 });
                lstParts.Add(new double[] { 0, dEnd });
            }
            else
            {
                lstParts.Add(new double[] { dStart, dEnd });
            }
            return lstParts;
        }

        /// <summary>
        /// New lists "00".."23" and "00".."59" on every read, as several combos bind to them.
        /// </summary>
        public static List<string> HoursList
        {
            get { return new CShift().HoursList; }
        }

        public static List<string> MinutesList
        {
            get { return new CShift().MinutesList; }
        }

        /// <summary>
        /// The weekday names, Monday first.
        /// </summary>
        public static List<string> DayList
        {
            get { return new List<string>() { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" }; }
        }
        #endregion

        #region Messages
        public static void ShowMessageBox(string sTitle, string sMessage)
        {
            MessageBox.Show(sMessage, sTitle);
        }

        public static bool ShowMessageBoxYesNo(string sTitle, string sMessage)
        {
            return MessageBox.Show(sMessage, sTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion

        #region DevExpress editors
        /// <summary>
        /// Shows date and time in the calendar editors.
        /// </summary>
        public static void FormatDevExpressCalendarXpressions(DevExpress.XtraEditors.DateEdit deDate)
        {
            deDate.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
        }

        /// <summary>
        /// Restores the drop-down size the user last gave this editor.
        /// </summary>
        public static void FormatDevExpressCheckedComboBoxEditLoad(DevExpress.XtraEditors.CheckedComboBoxEdit cbEdit)
        {
            string[] sSize = CSetting.GetValue(PopupSizeSetting(cbEdit), CustomEntities.g_Login.CurrentUser.LanvatiaUserID).Split(';');
            int iWidth, iHeight;
            if (sSize.Length == 2 && int.TryParse(sSize[0], out iWidth) && int.TryParse(sSize[1], out iHeight))
            {
                cbEdit.Properties.PopupFormSize = new Size(iWidth, iHeight);
            }
        }

        /// <summary>
        /// Keeps the editor's drop-down size for the user.
        /// </summary>
        public static void FormatDevExpressCheckedComboBoxEditSave(DevExpress.XtraEditors.CheckedComboBoxEdit cbEdit)
        {
            Size szPopup = cbEdit.Properties.PopupFormSize;
            CSetting.SetValue(PopupSizeSetting(cbEdit), CustomEntities.g_Login.CurrentUser.LanvatiaUserID, szPopup.Width + ";" + szPopup.Height);
        }

        private static string PopupSizeSetting(DevExpress.XtraEditors.CheckedComboBoxEdit cbEdit)
        {
            return "PopupFormSize_" + cbEdit.Name;
        }
        #endregion

        #region Working days and holidays
        /// <summary>
        /// True when the group works on the date: a special day of the group, or a weekday ticked
        /// in the group, unless it is one of the group's exception days. blnShiftRuleDays picks
        /// the "apply shift rules on" days (Day_*), otherwise the working days (WorkDay_*).
        /// </summary>
        public static bool DayFallsinWorkingGroup(DateTime dtDate, CGroup objGroup, List<DateTime> lstSpecialDays, bool blnShiftRuleDays)
        {
            if (objGroup.ExceptionDays.Contains(dtDate.Date))
            {
                return false;
            }
            if (lstSpecialDays != null && lstSpecialDays.Contains(dtDate.Date))
            {
                return true;
            }

            switch (dtDate.DayOfWeek)
            {
                case DayOfWeek.Monday: return blnShiftRuleDays ? objGroup.Day_Monday : objGroup.WorkDay_Monday;
                case DayOfWeek.Tuesday: return blnShiftRuleDays ? objGroup.Day_Tuesday : objGroup.WorkDay_Tuesday;
                case DayOfWeek.Wednesday: return blnShiftRuleDays ? objGroup.Day_Wednesday : objGroup.WorkDay_Wednesday;
                case DayOfWeek.Thursday: return blnShiftRuleDays ? objGroup.Day_Thursday : objGroup.WorkDay_Thursday;
                case DayOfWeek.Friday: return blnShiftRuleDays ? objGroup.Day_Friday : objGroup.WorkDay_Friday;
                case DayOfWeek.Saturday: return blnShiftRuleDays ? objGroup.Day_Saturday : objGroup.WorkDay_Saturday;
                default: return blnShiftRuleDays ? objGroup.Day_Sunday : objGroup.WorkDay_Sunday;
            }
        }

        /// <summary>
        /// The normal minutes the employee's department requires on the date; above 0 means a
        /// working day. A public holiday gives 0 unless blnIncludeHolidays.
        /// </summary>
        public static double DayFallsinWorkingGroupNormal(CLanvatiaEmployee objEmployee, DateTime dtDate, bool blnWorkingDays = true, bool blnIncludeHolidays = false)
        {
            CLanvatiaDepartment objDepartment = objEmployee.ActiveDepartmentAtDate(dtDate);
            if (objDepartment == null)
            {
                return 0;
            }
            return DayFallsinWorkingGroupNormal(objDepartment, dtDate, blnWorkingDays, blnIncludeHolidays);
        }

        /// <summary>
        /// The department's required normal minutes on the date: the longest normal (not holiday)
        /// shift of the groups of its allocation that work that day. blnWorkingDays picks the
        /// working days (WorkDay_*), otherwise the shift rule days (Day_*).
        /// </summary>
        public static double DayFallsinWorkingGroupNormal(CLanvatiaDepartment objDepartment, DateTime dtDate, bool blnWorkingDays, bool blnIncludeHolidays)
        {
            if (!blnIncludeHolidays && DayFallsinWorkingGroupHoliday(objDepartment, dtDate) > 0)
            {
                return 0;
            }

            double dMinutes = 0;
            foreach (CGroup objGroup in ActiveGroups(objDepartment))
            {
                if (!DayFallsinWorkingGroup(dtDate, objGroup, objGroup.SpecialDays, !blnWorkingDays))
                {
                    continue;
                }
                foreach (CShiftGroup objShiftGroup in objGroup.ShiftGroups.Where(x => x.isEnabled))
                {
                    CShift objShift = objShiftGroup.Shift;
                    if (!objShift.isDisabled && !objShift.IsHolidayShift)
                    {
                        dMinutes = Math.Max(dMinutes, objShift.GetShiftTotalMinutes());
                    }
                }
            }
            return dMinutes;
        }

        /// <summary>
        /// True on a working day of the employee; blnIncludeHolidays counts a public holiday that
        /// falls on a working day as one.
        /// </summary>
        public static bool IsDayFallsinWorkingGroupNormal(CLanvatiaEmployee objEmployee, DateTime dtDate, bool blnIncludeHolidays)
        {
            return DayFallsinWorkingGroupNormal(objEmployee, dtDate, true, blnIncludeHolidays) > 0;
        }

        /// <summary>
        /// The holiday minutes of the employee's department on the date; above 0 means a public
        /// holiday.
        /// </summary>
        public static double DayFallsinWorkingGroupHoliday(CLanvatiaEmployee objEmployee, DateTime dtDate)
        {
            CLanvatiaDepartment objDepartment = objEmployee.ActiveDepartmentAtDate(dtDate);
            if (objDepartment == null)
            {
                return 0;
            }
            return DayFallsinWorkingGroupHoliday(objDepartment, dtDate);
        }

        public static bool IsDayFallsinWorkingGroupHoliday(CLanvatiaEmployee objEmployee, DateTime dtDate)
        {
            return DayFallsinWorkingGroupHoliday(objEmployee, dtDate) > 0;
        }

        /// <summary>
        /// A public holiday is a special day of a group of the department's allocation that holds
        /// a holiday shift (the days on which the custom entries book the holiday hours). Returns
        /// the holiday shift's normal hours in minutes, or its length when it has none.
        /// </summary>
        private static double DayFallsinWorkingGroupHoliday(CLanvatiaDepartment objDepartment, DateTime dtDate)
        {
            foreach (CGroup objGroup in ActiveGroups(objDepartment))
            {
                if (!objGroup.SpecialDays.Contains(dtDate.Date) || objGroup.ExceptionDays.Contains(dtDate.Date))
                {
                    continue;
                }
                foreach (CShiftGroup objShiftGroup in objGroup.ShiftGroups.Where(x => x.isEnabled))
                {
                    CShift objShift = objShiftGroup.Shift;
                    if (!objShift.isDisabled && objShift.IsHolidayShift)
                    {
                        double dMinutes = System.Convert.ToDouble(objShift.HolidayNormalHours) * 60;
                        return dMinutes > 0 ? dMinutes : Math.Max(objShift.GetShiftTotalMinutes(), 1);
                    }
                }
            }
            return 0;
        }

        private static List<CGroup> ActiveGroups(CLanvatiaDepartment objDepartment)
        {
            return objDepartment.GroupAllocation.GroupGroupAllocations.Where(x => x.isActive).Select(x => x.Group).ToList();
        }

        /// <summary>
        /// True when the date is one of the column's bonus weekdays or in its bonus day list.
        /// </summary>
        public static bool DayFallsInBonusDayGroup(DateTime dtDate, CExportBatchColumn objColumn)
        {
            bool blnWeekday;
            switch (dtDate.DayOfWeek)
            {
                case DayOfWeek.Monday: blnWeekday = objColumn.BonusTime_Monday; break;
                case DayOfWeek.Tuesday: blnWeekday = objColumn.BonusTime_Tuesday; break;
                case DayOfWeek.Wednesday: blnWeekday = objColumn.BonusTime_Wednesday; break;
                case DayOfWeek.Thursday: blnWeekday = objColumn.BonusTime_Thursday; break;
                case DayOfWeek.Friday: blnWeekday = objColumn.BonusTime_Friday; break;
                case DayOfWeek.Saturday: blnWeekday = objColumn.BonusTime_Saturday; break;
                default: blnWeekday = objColumn.BonusTime_Sunday; break;
            }
            if (blnWeekday)
            {
                return true;
            }
            return objColumn.BonusTimeDayListID > 0 && objColumn.BonusTimeDayList.DayListDaies.FirstOrDefault(x => x.Date.Date == dtDate.Date) != null;
        }

        /// <summary>
        /// True when the clock-in time of day lies within the shift's start and end boundaries; a
        /// boundary that runs past midnight covers both sides of it.
        /// </summary>
        public static bool ShiftEncapsulateTimes(CShift objShift, CShiftGroup objShiftGroup, DateTime dtStart, DateTime dtEnd)
        {
            TimeSpan tsFrom = objShift.ShiftStart_Boundary.TimeOfDay;
            TimeSpan tsTo = objShift.ShiftEnd_Boundary.TimeOfDay;
            TimeSpan tsStart = dtStart.TimeOfDay;

            if (tsTo < tsFrom)
            {
                return tsStart >= tsFrom || tsStart <= tsTo;
            }
            return tsStart >= tsFrom && tsStart <= tsTo;
        }

        /// <summary>
        /// Hours the department requires over the period: its working days, public holidays left
        /// out.
        /// </summary>
        public static double HoursRequired(CLanvatiaDepartment objDepartment, DateTime dtFrom, DateTime dtTo)
        {
            double dMinutes = 0;
            for (DateTime dtDay = dtFrom.Date; dtDay <= dtTo.Date; dtDay = dtDay.AddDays(1))
            {
                dMinutes += DayFallsinWorkingGroupNormal(objDepartment, dtDay, true, false);
            }
            return dMinutes / 60;
        }

        /// <summary>
        /// Hours the department requires over the calendar days of the period, public holidays
        /// counted as working days.
        /// </summary>
        public static double HoursRequiredByCalendarDays(CLanvatiaDepartment objDepartment, DateTime dtFrom, DateTime dtTo)
        {
            double dMinutes = 0;
            for (DateTime dtDay = dtFrom.Date; dtDay <= dtTo.Date; dtDay = dtDay.AddDays(1))
            {
                dMinutes += DayFallsinWorkingGroupNormal(objDepartment, dtDay, true, true);
            }
            return dMinutes / 60;
        }

        /// <summary>
        /// The number of the department's working days in the period.
        /// </summary>
        public static int WorkingDays(CLanvatiaDepartment objDepartment, DateTime dtFrom, DateTime dtTo)
        {
            int iDays = 0;
            for (DateTime dtDay = dtFrom.Date; dtDay <= dtTo.Date; dtDay = dtDay.AddDays(1))
            {
                if (DayFallsinWorkingGroupNormal(objDepartment, dtDay, true, false) > 0)
                {
                    iDays++;
                }
            }
            return iDays;
        }
        #endregion

        #region Exports
        /// <summary>
        /// Rounds a total in hours up or down (tblExportRounding 1 Up, 2 Down, 3 Don't Round) to the
        /// step of the rounding value (hours for HH:DD and Units, minutes for HH:MM) and formats
        /// it by the data type.
        /// </summary>
        public static string RoundNumber(CExportDataType objDataType, CExportRounding objRounding, CExportRoundingValue objRoundingValue, string sValue)
        {
            double dValue = double.Parse(sValue);
            int iDataTypeID = objDataType != null ? objDataType.ExportDataTypeID : 1;
            if (objRounding != null && objRoundingValue != null && objRoundingValue.Description > 0)
            {
                double dStep = System.Convert.ToDouble(objRoundingValue.Description);
                if (iDataTypeID == 2)
                {
                    dStep = dStep / 60;
                }
                if (objRounding.ExportRoundingID == 1)
                {
                    dValue = Math.Ceiling(Math.Round(dValue / dStep, 6)) * dStep;
                }
                else if (objRounding.ExportRoundingID == 2)
                {
                    dValue = Math.Floor(Math.Round(dValue / dStep, 6)) * dStep;
                }
            }
            return CExportBatch.FormatShiftNumber(null, null, iDataTypeID, dValue);
        }
        #endregion

        #region Employees and departments
        /// <summary>
        /// The employees linked to the departments (and their child departments) and employed in
        /// the period; iLanvatiaEmployeeID above 0 keeps that employee only.
        /// </summary>
        public static CLanvatiaEmployeeList GetDistinctEmployeeList(CLanvatiaDepartmentList lstDepartments, DateTime dtFrom, DateTime dtTo, int iLanvatiaEmployeeID, bool blnOrderByName)
        {
            CLanvatiaEmployeeList lstEmployees = CLanvatiaDepartment.GetLanvatiaEmployeeList(lstDepartments, dtFrom, dtTo, blnOrderByName ? true : (bool?)null);
            if (iLanvatiaEmployeeID > 0)
            {
                lstEmployees.RemoveAll(x => x.LanvatiaEmployeeID != iLanvatiaEmployeeID);
            }
            return lstEmployees;
        }

        /// <summary>
        /// As the list version, for one department; 0 means every department.
        /// </summary>
        public static CLanvatiaEmployeeList GetDistinctEmployeeList(int iLanvatiaDepartmentID, DateTime dtFrom, DateTime dtTo, int iLanvatiaEmployeeID, bool blnOrderByName)
        {
            CLanvatiaDepartmentList lstDepartments;
            if (iLanvatiaDepartmentID > 0)
            {
                lstDepartments = new CLanvatiaDepartmentList(false) { new CLanvatiaDepartment(iLanvatiaDepartmentID) };
            }
            else
            {
                lstDepartments = new CLanvatiaDepartmentList(true);
            }
            return GetDistinctEmployeeList(lstDepartments, dtFrom, dtTo, iLanvatiaEmployeeID, blnOrderByName);
        }

        public static List<CLanvatiaEmployee> ActiveLanvatiaEmployeeListAtDateRange(int iLanvatiaDepartmentID, DateTime dtFrom, DateTime dtTo, bool blnOrderByName)
        {
            return GetDistinctEmployeeList(iLanvatiaDepartmentID, dtFrom, dtTo, 0, blnOrderByName).ToList();
        }

        public static string GetDepartmentWhere(CLanvatiaDepartmentList lstLanvatiaDepartments, string sAndUser)
        {
            return CLanvatiaDepartment.GetDepartmentWhere(lstLanvatiaDepartments, sAndUser);
        }

        /// <summary>
        /// True when the user's department links hold the department; 0 stands for "all
        /// departments".
        /// </summary>
        public static bool HasAccessToDepartment(int iLanvatiaDepartmentID, CLanvatiaUserLanvatiaDepartmentList lstUserDepartments)
        {
            return lstUserDepartments.FirstOrDefault(x => x.LanvatiaDepartmentID == iLanvatiaDepartmentID) != null;
        }

        /// <summary>
        /// The employee's value of a fixed or custom field, as the employee screens show it.
        /// </summary>
        public string GetLanvatiaEmployeeFieldValue(CLanvatiaEmployee objEmployee, CLanvatiaCustomField objField)
        {
            return objEmployee.GetUserFixedAndCustomFieldValue(objField);
        }

        /// <summary>
        /// The departments without a parent.
        /// </summary>
        public static IEnumerable<CLanvatiaDepartment> LanvatiaDepartmentList_Parents
        {
            get { return new CLanvatiaDepartmentList(true).Where(x => x.ParentLanvatiaDepartmentID <= 0); }
        }

        /// <summary>
        /// Fills the list with the departments, each followed by its child departments.
        /// blnCurrentUserOnly / blnApproveOnly keep those the signed-in user may see / approve.
        /// </summary>
        public static void PopulateCheckboxList_DepartmentList(CheckedListBox clbDepartments, bool blnChecked, bool blnTreeOrder, bool blnCurrentUserOnly, bool blnApproveOnly)
        {
            CLanvatiaDepartmentList lstAll = new CLanvatiaDepartmentList(true);
            List<CLanvatiaDepartment> lstOrdered = new List<CLanvatiaDepartment>();
            if (blnTreeOrder)
            {
                foreach (CLanvatiaDepartment objParent in lstAll.Where(x => x.ParentLanvatiaDepartmentID <= 0 || lstAll.FirstOrDefault(y => y.LanvatiaDepartmentID == x.ParentLanvatiaDepartmentID) == null).OrderBy(x => x.DisplayName))
                {
                    AddDepartmentTree(lstAll, objParent, lstOrdered);
                }
            }
            else
            {
                lstOrdered.AddRange(lstAll.OrderBy(x => x.DisplayName));
            }

            List<int> lstAllowed = null;
            if (blnCurrentUserOnly || blnApproveOnly)
            {
                int iUserID = CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
                lstAllowed = new List<int>();
                if (blnCurrentUserOnly)
                {
                    CLanvatiaUserLanvatiaDepartmentList lstLinks = new CLanvatiaUserLanvatiaDepartmentList(false);
                    lstLinks.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, iUserID);
                    lstLinks.Reload();
                    lstAllowed.AddRange(lstLinks.Select(x => x.LanvatiaDepartmentID));
                }
                if (blnApproveOnly)
                {
                    CLanvatiaUserLanvatiaDepartmentApproveList lstApprove = new CLanvatiaUserLanvatiaDepartmentApproveList(false);
                    lstApprove.AddFilter(CLanvatiaUserLanvatiaDepartmentApprove.Fields.LanvatiaUserID, FieldComparer.Equal, iUserID);
                    lstApprove.Reload();
                    List<int> lstApproveIDs = lstApprove.Select(x => x.LanvatiaDepartmentID).ToList();
                    lstAllowed = blnCurrentUserOnly ? lstAllowed.Intersect(lstApproveIDs).ToList() : lstApproveIDs;
                }
            }

            foreach (CLanvatiaDepartment objDepartment in lstOrdered)
            {
                if (lstAllowed == null || lstAllowed.Contains(objDepartment.LanvatiaDepartmentID))
                {
                    clbDepartments.Items.Add(objDepartment, blnChecked);
                }
            }
        }

        private static void AddDepartmentTree(CLanvatiaDepartmentList lstAll, CLanvatiaDepartment objDepartment, List<CLanvatiaDepartment> lstOrdered)
        {
            if (lstOrdered.Contains(objDepartment))
            {
                return;
            }
            lstOrdered.Add(objDepartment);
            foreach (CLanvatiaDepartment objChild in lstAll.Where(x => x.ParentLanvatiaDepartmentID == objDepartment.LanvatiaDepartmentID).OrderBy(x => x.DisplayName))
            {
                AddDepartmentTree(lstAll, objChild, lstOrdered);
            }
        }
        #endregion

        #region Images
        /// <summary>
        /// The image named sLogoName in tblImage, the department's own one first; null when there
        /// is none.
        /// </summary>
        public static byte[] GetLogoByteArray(string sLogoName, int iLanvatiaDepartmentID)
        {
            if (string.IsNullOrEmpty(sLogoName))
            {
                return null;
            }
            DataTable dtImages = SelectWithParameters("select ActualImage, LanvatiaDepartmentID from tblImage where ImageName = ?", sLogoName);
            DataRow drImage = dtImages.Rows.Cast<DataRow>().FirstOrDefault(x => x["LanvatiaDepartmentID"] != DBNull.Value && System.Convert.ToInt32(x["LanvatiaDepartmentID"]) == iLanvatiaDepartmentID)
                ?? dtImages.Rows.Cast<DataRow>().FirstOrDefault();
            if (drImage == null || drImage["ActualImage"] == DBNull.Value)
            {
                return null;
            }
            return (byte[])drImage["ActualImage"];
        }

        public static Image ConvertByteToImage(byte[] objBytes)
        {
            if (objBytes == null || objBytes.Length == 0)
            {
                return null;
            }
            using (MemoryStream msImage = new MemoryStream(objBytes))
            {
                return new Bitmap(Image.FromStream(msImage));
            }
        }

        /// <summary>
        /// The company logo: the tblImage image named by the "CompanyLogo" setting.
        /// </summary>
        public static Image GetCompanyLogo()
        {
            string sLogoName = CSetting.GetValue("CompanyLogo");
            if (sLogoName == "")
            {
                return null;
            }
            return ConvertByteToImage(GetLogoByteArray(sLogoName, 0));
        }

        private static DataTable SelectWithParameters(string sSQL, params object[] objValues)
        {
            DataTable dtResult = new DataTable();
            OleDbConnection objConnection = new OleDbConnection(DatabaseConnectionString);
            try
            {
                OleDbCommand objCommand = new OleDbCommand();
                objCommand.Connection = objConnection;
                objCommand.CommandText = sSQL;
                for (int i = 0; i < objValues.Length; i++)
                {
                    objCommand.Parameters.AddWithValue("@p" + i, objValues[i]);
                }
                OleDbDataAdapter objAdapter = new OleDbDataAdapter();
                objAdapter.SelectCommand = objCommand;
                objConnection.Open();
                objAdapter.Fill(dtResult);
            }
            finally
            {
                objConnection.Close();
            }
            return dtResult;
        }
        #endregion

        #region Settings and licence
        /// <summary>
        /// True once the update keyed sKey has been recorded as done.
        /// </summary>
        public static bool HasBeenUpdated(string sKey)
        {
            return CSetting.GetValue(sKey) != "";
        }

        /// <summary>
        /// True when this computer's MAC address is in the "MAC" list that the offline
        /// registration writes.
        /// </summary>
        public static bool IsMACLocallyRegistered()
        {
            CEncrypt objEncrypt = new CEncrypt(DCKEY);
            List<string> lstRegistered = new List<string>(CSetting.GetValue("MAC").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (System.Net.NetworkInformation.NetworkInterface objInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                string sMac = objInterface.GetPhysicalAddress().ToString();
                if (sMac != "" && lstRegistered.Contains(objEncrypt.EncrypText(sMac)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VIP payroll
        /// <summary>
        /// The ODBC connection string of a VIP company: its DSN "VIP_Company" + code and the
        /// company's stored logon values.
        /// </summary>
        public static string VIPCompanyConnectionString(CVIPPayrolCompany objCompany)
        {
            string sConnection = "DSN=VIP_Company" + objCompany.Name;
            sConnection += OdbcPart("GR_UID", objCompany.Username);
            sConnection += OdbcPart("GR_PWD", objCompany.PasswordHashed);
            sConnection += OdbcPart("GR_NTL", objCompany.NTL);
            sConnection += OdbcPart("GR_LLU", objCompany.LLU);
            sConnection += OdbcPart("GR_RDB", objCompany.RDB);
            sConnection += OdbcPart("GR_PC", objCompany.PC);
            sConnection += OdbcPart("GR_DS", objCompany.DS);
            sConnection += OdbcPart("GR_RO", objCompany.RO);
            return sConnection;
        }

        private static string OdbcPart(string sKey, string sValue)
        {
            return string.IsNullOrEmpty(sValue) ? "" : ";" + sKey + "=" + sValue;
        }

        /// <summary>
        /// Runs the VIP sync of every company and shows its result (frmVIPSync syncs straight away
        /// when the user may not select employees).
        /// </summary>
        public static void PerformSync()
        {
            using (TorroRo.frmVIPSync frmSync = new TorroRo.frmVIPSync())
            {
                frmSync.ShowDialog();
            }
        }

        private static Timer m_tmrVIPSync;
        private static DateTime m_dtLastVIPSync = DateTime.Now;

        /// <summary>
        /// (Re)starts the automatic VIP sync with the signed-in user's VIPSync_* settings: type 1
        /// every X minutes, 2 every day at a time, 3 weekly on a day at a time.
        /// </summary>
        public static void ShowUpdater()
        {
            if (m_tmrVIPSync == null)
            {
                m_tmrVIPSync = new Timer();
                m_tmrVIPSync.Interval = 60 * 1000;
                m_tmrVIPSync.Tick += delegate { VIPSyncTick(); };
            }
            m_dtLastVIPSync = DateTime.Now;
            m_tmrVIPSync.Enabled = CustomEntities.g_Login.CurrentUser != null && VIPSyncSetting("VIPSync_AutoSync").ToLower() == "true";
        }

        private static string VIPSyncSetting(string sKey)
        {
            return CSetting.GetValue(sKey, CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
        }

        private static void VIPSyncTick()
        {
            if (CustomEntities.g_Login.CurrentUser == null)
            {
                return;
            }
            DateTime dtNow = DateTime.Now;
            bool blnDue = false;
            int iValue;
            switch (VIPSyncSetting("VIPSync_SyncType"))
            {
                case "2":
                    blnDue = IsSyncTime(dtNow, "VIPSync_EveryDayHour", "VIPSync_EveryDayMinute");
                    break;
                case "3":
                    blnDue = dtNow.DayOfWeek.ToString() == VIPSyncSetting("VIPSync_WeeklyDay") && IsSyncTime(dtNow, "VIPSync_WeeklyHour", "VIPSync_WeeklyMinute");
                    break;
                default:
                    blnDue = int.TryParse(VIPSyncSetting("VIPSync_EveryXMinutes"), out iValue) && iValue > 0 && dtNow.Subtract(m_dtLastVIPSync).TotalMinutes >= iValue;
                    break;
            }
            if (blnDue)
            {
                m_dtLastVIPSync = dtNow;
                m_tmrVIPSync.Enabled = false;
                PerformSync();
                m_tmrVIPSync.Enabled = true;
            }
        }

        private static bool IsSyncTime(DateTime dtNow, string sHourKey, string sMinuteKey)
        {
            int iHour, iMinute;
            return int.TryParse(VIPSyncSetting(sHourKey), out iHour) && int.TryParse(VIPSyncSetting(sMinuteKey), out iMinute)
                && dtNow.Hour == iHour && dtNow.Minute == iMinute;
        }
        #endregion
    }
}
