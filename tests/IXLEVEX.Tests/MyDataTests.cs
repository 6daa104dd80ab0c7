/*
 * Drives the MyData screens for shifts, department rules and employees by setting their controls
 * and calling their handlers by name, then reads the saved rows back through the entity classes.
 * The constructor saves a user with add, edit and delete rights and signs it in before each test.
 * NewDepartment and OpenEmployee link what they create to g_Login.CurrentUser, so they rely on
 * that sign-in. Handlers that show a confirmation box run inside CloseMessageBoxes. That method
 * keeps a UI-thread timer closing message boxes until the handler returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.edit_forms;
using IXLEVEX.edit_forms.DepartmentRules;
using IXLEVEX.lists;
using TorroRo_BioStarLogEntries;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The MyData screens of part 010 (Shifts, Department Rules), driven through their own handlers
    // as the buttons call them, on a user who may edit them.
    public class MyDataTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts signed in as this user,
        /// unless the test signs in someone else itself.
        /// </summary>
        public MyDataTests(TestDatabase database)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "planner";
            objUser.Access_MyData_Shifts_Add = true;
            objUser.Access_MyData_Shifts_Edit = true;
            objUser.Access_MyData_Shifts_Delete = true;
            objUser.Access_MyData_Departments_Add = true;
            objUser.Access_MyData_DepartmentRules_Edit = true;
            objUser.Save();
            // Sign-in comes last so that CurrentUser is the saved user whose ID NewDepartment
            // writes into the user-department links.
            g_Login.Login(objUser);
        }

        // A new shift as the Shifts list's Add makes it, saved by edit_shift with a fixed lunch, a
        // 30-minute break, rounding up at the start and an end date; all of it reads back.
        [Fact]
        public void EditShiftSavesTheShiftRulesAndTheyReloadIntoTheEditor()
        {
            // isLunch starts true, yet after Fixed Lunch is chosen it reads back false, so the
            // radio choice replaces the plain lunch flag.
            CShift objShift = new CShift { isAdd = true, isLunch = true, isBreak = true, Name = "Day", Description = "Day shift",
                Date_ActiveFrom = new DateTime(2024, 1, 1), SalaryMultiplier = 1m, SalaryMultiplier_Overtime = 1.5m };
            using (edit_shift frmEdit = new edit_shift(objShift))
            {
                Field<RadioButton>(frmEdit, "rbFixedLunch").Checked = true;
                Field<ComboBox>(frmEdit, "cbBreakTime_Minutes").SelectedItem = "30";
                // The rounding is picked by value, not by index; the same 2 must come back as
                // From_ShiftRoundingID.
                Field<ComboBox>(frmEdit, "cbShiftStart_Round").SelectedValue = 2;
                // This box switches the end date on; the date below carries 17:00, but only its
                // date part is compared after the reload.
                Field<CheckBox>(frmEdit, "cbActoveToActive").Checked = true;
                Field<DevExpress.XtraEditors.DateEdit>(frmEdit, "deActiveTo").DateTime = new DateTime(2024, 12, 31, 17, 0, 0);
                // Cancelled staying false after the save handler shows that the save went through,
                // not an early return from a refused input.
                CloseMessageBoxes(() => Call(frmEdit, "btnSave_Click"));
                Assert.False(frmEdit.Cancelled);
            }

            // A fresh load by the ID the save gave the shift, so every assert below reads the
            // database and not the object just edited.
            CShift objLoaded = new CShift(objShift.ShiftID);
            Assert.Equal("Day", objLoaded.Name);
            Assert.True(objLoaded.isFixedLunch);
            Assert.False(objLoaded.isLunch);
            Assert.Equal(30, objLoaded.Break_Minutes);
            Assert.Equal(2, objLoaded.From_ShiftRoundingID);
            Assert.Equal(1.5m, objLoaded.SalaryMultiplier_Overtime);
            Assert.Equal(new DateTime(2024, 12, 31), objLoaded.Date_ActiveTo.Date);

            // A second editor on the reloaded shift checks the reverse path: the saved values set
            // the same controls again.
            using (edit_shift frmAgain = new edit_shift(objLoaded))
            {
                Assert.True(Field<RadioButton>(frmAgain, "rbFixedLunch").Checked);
                Assert.Equal("30", Field<ComboBox>(frmAgain, "cbBreakTime_Minutes").SelectedItem);
                Assert.True(Field<CheckBox>(frmAgain, "cbActoveToActive").Checked);
            }
        }

        // The Shifts list's Delete removes a shift no group uses, disables one a group uses, and
        // Enable brings that one back.
        [Fact]
        public void DeletingAShiftRemovesAnUnusedOneAndDisablesAUsedOne()
        {
            CShift objUnused = NewShift("Unused");
            CShift objUsed = NewShift("Used");
            CGroup objGroup = new CGroup { Name = "Weekdays", Description = "Mon-Fri" };
            objGroup.Save();
            // Only the "Used" shift gets an enabled group link; that link is what makes Delete
            // disable it rather than remove it.
            new CShiftGroup(objUsed.ShiftID, objGroup.GroupID) { isEnabled = true }.Save();

            using (shift_list ucList = new shift_list())
            {
                // Each call gets a freshly loaded shift, as the list's Delete would hand over the
                // selected one.
                Call(ucList, "ChangeShiftStatus", new CShift(objUnused.ShiftID));
                Call(ucList, "ChangeShiftStatus", new CShift(objUsed.ShiftID));
                // Both shifts drop out of the screen's own list, whichever way they were handled.
                Assert.DoesNotContain(ucList.shiftList, x => x.ShiftID == objUnused.ShiftID || x.ShiftID == objUsed.ShiftID);
            }
            // The unused one is gone from the database list, while the used one below still loads
            // with isDisabled set.
            Assert.DoesNotContain(new CShiftList(true), x => x.ShiftID == objUnused.ShiftID);
            Assert.True(new CShift(objUsed.ShiftID).isDisabled);

            using (shift_list ucList = new shift_list())
            {
                // A new list on the now-disabled shift takes the Enable path of the same method.
                Call(ucList, "ChangeShiftStatus", new CShift(objUsed.ShiftID));
            }
            Assert.False(new CShift(objUsed.ShiftID).isDisabled);
        }

        // Department Rules: the rules of one department, saved on its screen with two other
        // departments ticked, replace the rules of all three.
        [Fact]
        public void DepartmentRulesAreCopiedToTheTickedDepartments()
        {
            // NewDepartment links each department to the signed-in user, which puts it into the
            // rules screen's department combo box.
            CLanvatiaDepartment objSource = NewDepartment("Assembly");
            CLanvatiaDepartment objTargetA = NewDepartment("Packing");
            CLanvatiaDepartment objTargetB = NewDepartment("Stores");
            CGroup objGroup = new CGroup { Name = "Rules group", Description = "" };
            // Saved enabled, so the group is among the rows of lvGroups that the tick below looks
            // for.
            objGroup.isDisabled = false;
            objGroup.Save();

            // A host form gives the user control a parent.
            using (Form frmHost = new Form())
            {
                ucDepartmentRulesMain ucMain = new ucDepartmentRulesMain();
                frmHost.Controls.Add(ucMain);
                ComboBox cbDepartments = Field<ComboBox>(ucMain, "cbDepartments");
                // Picking the source department in the combo box is what fills the rules screen
                // with that department's rules.
                cbDepartments.SelectedItem = cbDepartments.Items.Cast<CLanvatiaDepartment>().First(x => x.LanvatiaDepartmentID == objSource.LanvatiaDepartmentID);

                ucDepartmentCheckboxSelection ucCheck = Field<ucDepartmentCheckboxSelection>(ucMain, "m_ucCheck");
                ucCheck.SelectDepartment(objTargetA);
                ucCheck.SelectDepartment(objTargetB);
                // The count of 3 includes the department picked in the combo box as well as the
                // two ticked ones.
                Assert.Equal(3, ucCheck.CheckedDepartments.Count);

                // The rules screen is the only child the main control puts into panMain.
                ucDepartmentRulesScreen ucScreen = (ucDepartmentRulesScreen)Field<Panel>(ucMain, "panMain").Controls[0];
                // Index 0 of the interval combo box has to be saved as HoursRequiredIntervalID 4,
                // as checked below.
                Field<ComboBox>(ucScreen, "cbRequiredHours").SelectedIndex = 0;
                Field<TextBox>(ucScreen, "txtRequiredHours").Text = "176";
                Field<CheckBox>(ucScreen, "cbNoOvertime").Checked = true;
                Field<ListView>(ucScreen, "lvGroups").Items.Cast<ListViewItem>().First(x => (x.Tag as CGroup).GroupID == objGroup.GroupID).Checked = true;
                CloseMessageBoxes(() => Call(ucScreen, "btnSave_Click"));
            }

            foreach (CLanvatiaDepartment objDepartment in new[] { objSource, objTargetA, objTargetB })
            {
                // Single() fails if a department ends up with no allocation or with a second one,
                // so a copy that added instead of replacing is caught.
                CGroupAllocation objAllocation = new CGroupAllocationList(CGroupAllocationList.FilterBy.LanvatiaDepartment, objDepartment.LanvatiaDepartmentID).Single();
                Assert.Equal(176m, objAllocation.HoursRequired);
                Assert.Equal(4, objAllocation.HoursRequiredIntervalID);
                Assert.True(objAllocation.NoOvertime);
                Assert.True(objAllocation.GroupGroupAllocations.Single(x => x.GroupID == objGroup.GroupID).isActive);
            }
        }

        // Employees: an employee of one of the user's departments is listed, and a value typed
        // into its custom field is saved by the Custom Fields tab's Save.
        [Fact]
        public void TheEmployeeScreenListsTheDepartmentsEmployeesAndSavesACustomField()
        {
            // Each test uses its own clock code (77 to 80), as all four share one database.
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { Firstname = "Thandi", Lastname = "Mokoena", FirstnameAndSurname = "Thandi Mokoena", ClockSystemCode = "77" };
            objEmployee.Save();
            CLanvatiaCustomField objField = new CLanvatiaCustomField { Name = "Shoe size", IsFixed = false };
            objField.Save();

            using (Form frmHost = new Form())
            {
                ucEmployeeManagement ucEmployees = OpenEmployee(frmHost, objEmployee);

                // The custom tab holds one TextBox per field, tagged with its field; Single()
                // requires exactly one for the new field.
                TextBox txtValue = Field<TableLayoutPanel>(ucEmployees, "tlpCustomDetails").Controls.OfType<TextBox>()
                    .Single(x => (x.Tag as CLanvatiaCustomField).LanvatiaCustomFieldID == objField.LanvatiaCustomFieldID);
                txtValue.Text = "9";
                CloseMessageBoxes(() => Call(ucEmployees, "btnSaveField_Click"));
            }

            // Read back by employee ID and field ID, independent of the screen.
            Assert.Equal("9", new CLanvatiaEmployeeCustomField(objEmployee.LanvatiaEmployeeID, objField.LanvatiaCustomFieldID).Value);
        }

        // Employee Details, Deleted Entries: the employee's three deleted clockings are listed, and
        // not the one that a changed copy replaced.
        [Fact]
        public void DeletedEntriesListsTheEmployeesDeletedClockings()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { FirstnameAndSurname = "Sipho Dube", ClockSystemCode = "78" };
            objEmployee.Save();
            // Three clockings on 2, 3 and 4 April, saved already disabled.
            foreach (int iDay in new[] { 2, 3, 4 })
                new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = new DateTime(2024, 4, iDay, 8, 0, 0), LogEntryEventID = 1, IsDisabled = true }.Save();
            // A fourth, enabled clocking on 5 April gets a "Changed" child; the count of 3 below
            // means neither of them is listed.
            CLogEntry objChanged = new CLogEntry { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, LoggedTime = new DateTime(2024, 4, 5, 8, 0, 0), LogEntryEventID = 1 };
            objChanged.Save();
            objChanged.GetChildEntry("Changed");

            // Starts at -1 so that a dialog that never opened fails with -1 instead of a plausible
            // 0.
            int iListed = -1;
            using (Form frmHost = new Form())
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                ucEmployeeManagement ucEmployees = OpenEmployee(frmHost, objEmployee);
                // The dialog is modal, so the handler call below does not return until it closes;
                // the timer ticks inside its message loop, reads the row count, then closes it.
                objTimer.Tick += delegate
                {
                    foreach (frmDeletedEntries frm in Application.OpenForms.OfType<frmDeletedEntries>().ToList())
                    {
                        iListed = Field<ListView>(frm, "lvLogs").Items.Count;
                        frm.Close();
                    }
                };
                objTimer.Start();
                // Returns only after the tick has closed the dialog.
                Call(ucEmployees, "btnDeletedEntries_Click");
            }
            Assert.Equal(3, iListed);
        }

        // Employment history: a period that starts while the employee is employed is refused; once
        // the open period is ended, a period that starts after it is saved.
        [Fact]
        public void ANewEmploymentPeriodIsSavedOnceTheOpenOneIsEnded()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { FirstnameAndSurname = "Lerato Nkosi", ClockSystemCode = "79" };
            objEmployee.Save();
            // One period from 1 January 2023 whose end is 1 January 1900, the value the test uses
            // for a period that is still open.
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2023, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();

            using (Form frmHost = new Form())
            {
                ucEmployeeManagement ucEmployees = OpenEmployee(frmHost, objEmployee);
                // First try: 1 March 2024 falls inside the open period, so the save is refused and
                // its message box is closed.
                Call(ucEmployees, "btnAddEmpHistory_Click");
                Field<DateTimePicker>(ucEmployees, "dtEmployeeFrom").Value = new DateTime(2024, 3, 1);
                CloseMessageBoxes(() => Call(ucEmployees, "btnSaveHistory_Click"));
                // Ending the first period on 31 January 2024 puts 1 March 2024 after it, so the
                // same input is saved on the second try.
                EndFirstEmploymentPeriod(ucEmployees, new DateTime(2024, 1, 31));
                Call(ucEmployees, "btnAddEmpHistory_Click");
                Field<DateTimePicker>(ucEmployees, "dtEmployeeFrom").Value = new DateTime(2024, 3, 1);
                CloseMessageBoxes(() => Call(ucEmployees, "btnSaveHistory_Click"));
            }
            // Exactly two start dates, so the refused attempt left no row.
            Assert.Equal(new[] { new DateTime(2023, 1, 1), new DateTime(2024, 3, 1) }, new CLanvatiaEmployeeEmployementHistoryList(CLanvatiaEmployeeEmployementHistoryList.FilterBy.LanvatiaEmployee, objEmployee.LanvatiaEmployeeID)
                .Select(x => x.Date_FromEmployed.Date).OrderBy(x => x));
        }

        // Ending employment closes the department link still open on its end date, and leaves a
        // link that had already ended inside the period as it was.
        [Fact]
        public void EndingEmploymentLeavesAnEarlierEndedDepartmentLinkAsItWas()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { FirstnameAndSurname = "Zanele Khumalo", ClockSystemCode = "80" };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2023, 1, 1), Date_ToEmployed = new DateTime(1900, 1, 1) }.Save();
            // A Packing link from 2022 to 30 June 2023, already terminated, which ends before the
            // period does.
            CLanvatiaDepartmentLanvatiaEmployee objEnded = new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = NewDepartment("Packing").LanvatiaDepartmentID, LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_From = new DateTime(2022, 1, 1), Date_To = new DateTime(2023, 6, 30), IsTerminated = true };
            objEnded.Save();

            using (Form frmHost = new Form())
            {
                ucEmployeeManagement ucEmployees = OpenEmployee(frmHost, objEmployee);
                EndFirstEmploymentPeriod(ucEmployees, new DateTime(2024, 1, 31));
            }

            // Ending the period on 31 January 2024 must not move this earlier end date.
            Assert.Equal(new DateTime(2023, 6, 30), new CLanvatiaDepartmentLanvatiaEmployee(objEnded.LanvatiaDepartmentLanvatiaEmployeeID).Date_To.Date);
            // The employee has two links: this one, and the open Stores link that OpenEmployee
            // adds, which now ends on 31 January 2024.
            Assert.Equal(new[] { new DateTime(2023, 6, 30), new DateTime(2024, 1, 31) }, new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID).LanvatiaDepartmentLanvatiaEmployees
                .Select(x => x.Date_To.Date).OrderBy(x => x));
        }

        // The Shifts list offers Delete on an enabled shift only to a user who may delete shifts.
        [Fact]
        public void TheShiftsListOffersDeleteOnlyWithTheDeleteRight()
        {
            CShift objShift = NewShift("Kept");
            // Edit right only, no Delete right; signing in replaces the constructor's user for
            // this test.
            CLanvatiaUser objUser = new CLanvatiaUser { Username = "editor", Access_MyData_Shifts_Edit = true };
            objUser.Save();
            g_Login.Login(objUser);

            using (shift_list ucList = new shift_list())
            {
                ListView lvShifts = Field<ListView>(ucList, "lvShifts");
                // Reading Handle forces the native list to be created before an item is selected;
                // the value itself is not used.
                IntPtr hList = lvShifts.Handle;
                lvShifts.Items.Cast<ListViewItem>().Single(x => (x.Tag as CShift).ShiftID == objShift.ShiftID).Selected = true;
                // Called directly because no selection event runs here, so the buttons are set
                // from the current selection.
                Call(ucList, "UpdateButtonStatus");
                Assert.False(Field<Button>(ucList, "btnDelete").Enabled);
            }
        }

        // The Employees screen with the employee, put in a department of the user, selected in its list.
        private static ucEmployeeManagement OpenEmployee(Form frmHost, CLanvatiaEmployee objEmployee)
        {
            // Each call makes a new "Stores" department of the current user and puts the employee
            // in it from 1 January 2023 with no end date, so the screen lists the employee.
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = NewDepartment("Stores").LanvatiaDepartmentID, LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_From = new DateTime(2023, 1, 1) }.Save();
            ucEmployeeManagement ucEmployees = new ucEmployeeManagement();
            frmHost.Controls.Add(ucEmployees);
            // All Employees is chosen before Load so the list is not narrowed to other states.
            Field<RadioButton>(ucEmployees, "rbAllEmployees").Checked = true;
            // The control is never shown, so its Load handler is called by hand.
            Call(ucEmployees, "ucEmployeeManagement_Load");
            ListView lvEmployees = Field<ListView>(ucEmployees, "lvEmployees");
            IntPtr hList = lvEmployees.Handle;
            lvEmployees.Items.Cast<ListViewItem>().Single(x => (x.Tag as CLanvatiaEmployee).LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).Selected = true;
            // The selection handler fills the detail tabs, such as custom fields, history and
            // deleted entries, for this employee.
            Call(ucEmployees, "lstvEmployee_SelectedIndexChanged");
            return ucEmployees;
        }

        // Selects the first employment period in the Employees screen, ends it on dtTo and saves.
        private static void EndFirstEmploymentPeriod(ucEmployeeManagement ucEmployees, DateTime dtTo)
        {
            ListView lsvEmpHistory = Field<ListView>(ucEmployees, "lsvEmpHistory");
            IntPtr hHistory = lsvEmpHistory.Handle;
            // Row 0 is the first period of the history list; the callers' employees have one
            // period at that point.
            lsvEmpHistory.Items[0].Selected = true;
            Call(ucEmployees, "lsvEmpHistory_SelectedIndexChanged");
            // The end-date box must be checked for dtEmployeeTo to be saved as the period's end.
            Field<CheckBox>(ucEmployees, "chbEmpEndDate").Checked = true;
            Field<DateTimePicker>(ucEmployees, "dtEmployeeTo").Value = dtTo;
            CloseMessageBoxes(() => Call(ucEmployees, "btnSaveHistory_Click"));
        }

        /// <summary>
        /// A saved shift active from 1 January 2024 with multipliers 1 and 1.5, linked to no group.
        /// </summary>
        private static CShift NewShift(string sName)
        {
            CShift objShift = new CShift { Name = sName, Description = sName, Date_ActiveFrom = new DateTime(2024, 1, 1), SalaryMultiplier = 1m, SalaryMultiplier_Overtime = 1.5m };
            objShift.Save();
            return objShift;
        }

        private static CLanvatiaDepartment NewDepartment(string sName)
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = sName, DisplayName = sName };
            objDepartment.Save();
            // The link to the signed-in user is what makes the department appear on that user's
            // screens.
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            return objDepartment;
        }

        // The screens confirm a save in a message box; a timer on the UI thread answers it.
        private static void CloseMessageBoxes(Action objAction)
        {
            // A Windows Forms timer ticks on the UI thread only while a message loop runs, which
            // the message box's own modal loop provides.
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    // ToList copies the matches before closing, since closing a form changes
                    // OpenForms; any form whose type name contains "MessageBox" is closed.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                        frm.Close();
                };
                objTimer.Start();
                // The timer is disposed once the action returns, which stops later ticks from
                // closing boxes in the next step.
                objAction();
            }
        }
    }
}
