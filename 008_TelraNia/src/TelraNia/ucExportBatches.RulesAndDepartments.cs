/*
 * Event handlers for the ucExportBatches control that delete, duplicate and reorder export batches
 * and their columns, save a batch's department links and last shift rules, and enable or disable
 * option panels from their check boxes. Most handlers work on the shared CurrentExportBatch and on
 * the list controls, and write through the entity classes' Save and Delete or through direct
 * CAccess delete statements. Department links and last shift rows are saved by deleting all of the
 * batch's rows and then inserting one row per checked entry. After writing, handlers reload
 * through LoadExportBatches or LoadAllColumns, or rebuild CurrentExportBatch from its ID, so that
 * the screen matches the stored rows.
 */
namespace TelraNia
{
    using DevExpress.XtraTab;
    using IXLEVEX;
    using IXLEVEX.Class;
    using IXLEVEX.Class.CustomEntities;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ucExportBatches : UserControl
    {
        private void btnDeleteBatch_Click(object sender, EventArgs e)
        {
            // Clearing the selection raises lvExportBatches_SelectedIndexChanged, but with no item
            // selected that handler does nothing, so no other batch is loaded while this one is
            // being deleted.
            this.lvExportBatches.SelectedItems.Clear();
            // A separate batch is built from the ID and its lists are walked below, because
            // DeleteBatchColumn removes entries from CurrentExportBatch.ExportBatchColumns while
            // the loop is running.
            CExportBatch batch = new CExportBatch(this.CurrentExportBatch.ExportBatchID);
            foreach (CExportBatchLanvatiaDepartment department in batch.ExportBatchLanvatiaDepartments)
            {
                department.Delete();
            }
            // Each column's shifts are deleted before the column itself, and all departments and
            // columns are deleted before the batch row.
            foreach (CExportBatchColumn column in batch.ExportBatchColumns)
            {
                this.DeleteBatchColumn(column);
            }
            // The batch is deleted and the editor is cancelled before the batch is taken out of
            // ExportBatchList and the list view is rebuilt.
            this.CurrentExportBatch.Delete();
            this.CancelBatch();
            this.ExportBatchList.Remove(this.CurrentExportBatch);
            this.LoadExportBatches();
        }

        /// <summary>
        /// Deletes one column: its shift rows first, then the column row. It also drops the column
        /// from CurrentExportBatch's list and from ExportBatchColumnList, and resets the column
        /// editor.
        /// </summary>
        private void DeleteBatchColumn(CExportBatchColumn ebc)
        {
            foreach (CExportBatchColumnShift batch in ebc.ExportBatchColumnShifts)
            {
                batch.Delete();
            }
            // The Contains check means a column that is not in the current batch's list is still
            // deleted from storage.
            if (this.CurrentExportBatch.ExportBatchColumns.Contains(ebc))
            {
                this.CurrentExportBatch.ExportBatchColumns.Remove(ebc);
            }
            ebc.Delete();
            this.ExportBatchColumnList.Remove(ebc);
            this.CancelBatchColumn();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (this.lbExportBatchColumn.SelectedItem != null)
            {
                CExportBatchColumn selectedItem = this.lbExportBatchColumn.SelectedItem as CExportBatchColumn;
                // The last position is Items.Count - 1, so the bottom column keeps its index. It
                // is still saved, and the other columns are still renumbered.
                if (selectedItem.ColumnIndex < (this.lbExportBatchColumn.Items.Count - 1))
                {
                    selectedItem.ColumnIndex++;
                }
                selectedItem.Save();
                // Gives every other column, in list order, the next free index and skips the slot
                // the moved column now holds. Example: A0 B1 C2 D3 with B moved down makes B 2,
                // and the loop gives A 0, C 1, skips 2 and gives D 3. The result is A C B D.
                int index = 0;
                foreach (CExportBatchColumn column in this.lbExportBatchColumn.Items)
                {
                    if (column.ExportBatchColumnID == selectedItem.ExportBatchColumnID)
                    {
                        continue;
                    }
                    if (index == selectedItem.ColumnIndex)
                    {
                        index++;
                    }
                    column.ColumnIndex = index;
                    column.Save();
                    index++;
                }
                // Reloading rebuilds the list box in the new order, so the next move walks Items
                // in the order just saved.
                this.LoadAllColumns(this.CurrentExportBatch);
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (this.lbExportBatchColumn.SelectedItem != null)
            {
                CExportBatchColumn selectedItem = this.lbExportBatchColumn.SelectedItem as CExportBatchColumn;
                // The top column keeps index 0. The loop below then starts numbering the other
                // columns at 1.
                if (selectedItem.ColumnIndex > 0)
                {
                    selectedItem.ColumnIndex--;
                }
                selectedItem.Save();
                // Mirrors the move down renumbering. Example: A0 B1 C2 with C moved up makes C 1,
                // and the loop gives A 0, skips 1 and gives B 2. The result is A C B.
                int index = 0;
                foreach (CExportBatchColumn column in this.lbExportBatchColumn.Items)
                {
                    if (column.ExportBatchColumnID == selectedItem.ExportBatchColumnID)
                    {
                        continue;
                    }
                    if (index == selectedItem.ColumnIndex)
                    {
                        index++;
                    }
                    column.ColumnIndex = index;
                    column.Save();
                    index++;
                }
                this.LoadAllColumns(this.CurrentExportBatch);
            }
        }

        private void btnSelectColumnByRates_Click(object sender, EventArgs e)
        {
        }

        private void cbActivateLastShiftRule_CheckedChanged(object sender, EventArgs e)
        {
            // The last shift slot controls can only be edited while the rule is switched on.
            if (this.cbActivateLastShiftRule.Checked)
            {
                this.gbLastShiftRule.Enabled = true;
            }
            else
            {
                this.gbLastShiftRule.Enabled = false;
            }
        }

        private void cbEnableBonusTime_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateBonusStatus();
        }

        /// <summary>
        /// Keeps the bonus time panel editable only while bonus time is ticked.
        /// </summary>
        private void UpdateBonusStatus()
        {
            if (this.cbEnableBonusTime.Checked)
            {
                this.panBonusTime.Enabled = true;
            }
            else
            {
                this.panBonusTime.Enabled = false;
            }
        }


        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every entry in cblDepartments, including any entry that is not a
            // CLanvatiaDepartment.
            for (int i = 0; i < this.cblDepartments.Items.Count; i++)
            {
                this.cblDepartments.SetItemChecked(i, true);
            }
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            this.ClearAllDepartmentSelections();
        }

        private void btnSaveDepartments_Click(object sender, EventArgs e)
        {
            CAccess objAccess = new CAccess();
            // All of the batch's existing links are removed first, so the checked list replaces
            // them. Saving with nothing checked leaves the batch with no department links.
            objAccess.ExecuteDelete("Delete from tblExportBatchLanvatiaDepartment where ExportBatchID = " + this.CurrentExportBatch.ExportBatchID);
            // One link row is written for each checked entry, keyed by the current batch's ID.
            for (int i = 0; i < this.cblDepartments.CheckedItems.Count; i++)
            {
                CExportBatchLanvatiaDepartment entity = new CExportBatchLanvatiaDepartment {
                    LanvatiaDepartmentID = (this.cblDepartments.CheckedItems[i] as CLanvatiaDepartment).LanvatiaDepartmentID,
                    ExportBatchID = this.CurrentExportBatch.ExportBatchID
                };
                entity.Save();
            }
            // After saving, the editor moves on to tab page 3.
            this.tcExportBatch.SelectedTabPageIndex = 3;
            // The batch is reloaded so that ExportBatchLanvatiaDepartments matches the rows just
            // written. Cancelling on the departments tab restores the checks from this list.
            this.CurrentExportBatch = new CExportBatch(this.CurrentExportBatch.ExportBatchID);
        }

        private void btnSaveDefaultRules_Click(object sender, EventArgs e)
        {
            // Every checked slot is validated before anything is written, so an incomplete slot
            // leaves the batch, its flag and its stored last shift rows unchanged. Unchecked slots
            // are not validated.
            if (this.cbActivateLastShiftRule.Checked && (
                (this.cbLastShift1.Checked && !IsLastShiftSlotComplete(this.cbHourFrom1.SelectedItem, this.cbMinuteFrom1.SelectedItem, this.cbHourTo1.SelectedItem, this.cbMinuteTo1.SelectedItem, this.cbLastShiftMoveTo1.SelectedItem as CExportBatchColumn)) ||
                (this.cbLastShift2.Checked && !IsLastShiftSlotComplete(this.cbHourFrom2.SelectedItem, this.cbMinuteFrom2.SelectedItem, this.cbHourTo2.SelectedItem, this.cbMinuteTo2.SelectedItem, this.cbLastShiftMoveTo2.SelectedItem as CExportBatchColumn)) ||
                (this.cbLastShift3.Checked && !IsLastShiftSlotComplete(this.cbHourFrom3.SelectedItem, this.cbMinuteFrom3.SelectedItem, this.cbHourTo3.SelectedItem, this.cbMinuteTo3.SelectedItem, this.cbLastShiftMoveTo3.SelectedItem as CExportBatchColumn)) ||
                (this.cbLastShift4.Checked && !IsLastShiftSlotComplete(this.cbHourFrom4.SelectedItem, this.cbMinuteFrom4.SelectedItem, this.cbHourTo4.SelectedItem, this.cbMinuteTo4.SelectedItem, this.cbLastShiftMoveTo4.SelectedItem as CExportBatchColumn))))
            {
                MessageBox.Show("Please select the hours, minutes and target column for every checked last shift slot.");
                return;
            }
            this.CurrentExportBatch.LastShiftRuleActive = this.cbActivateLastShiftRule.Checked;
            // float.Parse reads the text with the current culture and throws on text that is not a
            // number. This happens before Save, so nothing is written in that case.
            this.CurrentExportBatch.LastShiftRuleTotalMinutes = float.Parse(this.txtLastShiftRuleTotalHours.Text);
            this.CurrentExportBatch.Save();
            // When the rule is switched off, only the flag is saved. The batch's rows in
            // tblExportBatchLastShift are left untouched.
            if (this.CurrentExportBatch.LastShiftRuleActive)
            {
                CAccess objAccess = new CAccess();
                // The delete runs before the inserts, so the stored rows always match the checked
                // slots of this save, and unchecked slots end up with no row.
                objAccess.ExecuteDelete("Delete from tblExportBatchLastShift where ExportBatchID = " + this.CurrentExportBatch.ExportBatchID);
                // The four slots are independent; only checked ones are saved. Checked slots were
                // confirmed complete above, before anything was written.
                if (this.cbLastShift1.Checked)
                {
                    this.CreateExportBatchLastShiftRule(int.Parse(this.cbHourFrom1.SelectedItem.ToString()), int.Parse(this.cbMinuteFrom1.SelectedItem.ToString()), int.Parse(this.cbHourTo1.SelectedItem.ToString()), int.Parse(this.cbMinuteTo1.SelectedItem.ToString()), this.cbLastShiftMoveTo1.SelectedItem as CExportBatchColumn);
                }
                if (this.cbLastShift2.Checked)
                {
                    this.CreateExportBatchLastShiftRule(int.Parse(this.cbHourFrom2.SelectedItem.ToString()), int.Parse(this.cbMinuteFrom2.SelectedItem.ToString()), int.Parse(this.cbHourTo2.SelectedItem.ToString()), int.Parse(this.cbMinuteTo2.SelectedItem.ToString()), this.cbLastShiftMoveTo2.SelectedItem as CExportBatchColumn);
                }
                if (this.cbLastShift3.Checked)
                {
                    this.CreateExportBatchLastShiftRule(int.Parse(this.cbHourFrom3.SelectedItem.ToString()), int.Parse(this.cbMinuteFrom3.SelectedItem.ToString()), int.Parse(this.cbHourTo3.SelectedItem.ToString()), int.Parse(this.cbMinuteTo3.SelectedItem.ToString()), this.cbLastShiftMoveTo3.SelectedItem as CExportBatchColumn);
                }
                if (this.cbLastShift4.Checked)
                {
                    this.CreateExportBatchLastShiftRule(int.Parse(this.cbHourFrom4.SelectedItem.ToString()), int.Parse(this.cbMinuteFrom4.SelectedItem.ToString()), int.Parse(this.cbHourTo4.SelectedItem.ToString()), int.Parse(this.cbMinuteTo4.SelectedItem.ToString()), this.cbLastShiftMoveTo4.SelectedItem as CExportBatchColumn);
                }
            }
            // After saving, the editor moves on to tab page 2.
            this.tcExportBatch.SelectedTabPageIndex = 2;
        }

        /// <summary>
        /// A slot counts as complete when all four time lists and the target column list have a
        /// selection. The range between the from and to times is not checked.
        /// </summary>
        internal static bool IsLastShiftSlotComplete(object hourFrom, object minuteFrom, object hourTo, object minuteTo, CExportBatchColumn target)
        {
            // The hour and minute lists hold only two-digit numbers, so a selection always parses.
            return hourFrom != null && minuteFrom != null && hourTo != null && minuteTo != null && target != null;
        }

        /// <summary>
        /// Writes one last shift row for the current batch. The time parts are stored as given, and
        /// the target is stored as its column ID. Callers pass a target that has already been
        /// checked for null.
        /// </summary>
        private void CreateExportBatchLastShiftRule(int iHourFrom, int iMinuteFrom, int iHourTo, int iMinuteTo, CExportBatchColumn objExportBatchColumn)
        {
            new CExportBatchLastShift { 
                ExportBatchID = this.CurrentExportBatch.ExportBatchID,
                FromHour = iHourFrom,
                FromMinute = iMinuteFrom,
                ToHour = iHourTo,
                ToMinute = iMinuteTo,
                ExportBatchColumnID = objExportBatchColumn.ExportBatchColumnID
            }.Save();
        }

        private void btnCancelDefaultRules_Click(object sender, EventArgs e)
        {
            // Cancelling the default rules goes through the same CancelBatch as cancelling the
            // whole batch.
            this.CancelBatch();
        }

        private void cbLastShift1_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the four slot panels is editable only while its own check box is ticked,
            // just as the save handler saves only checked slots.
            if (this.cbLastShift1.Checked)
            {
                this.panLastShift1.Enabled = true;
            }
            else
            {
                this.panLastShift1.Enabled = false;
            }
        }

        private void cbLastShift2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbLastShift2.Checked)
            {
                this.panLastShift2.Enabled = true;
            }
            else
            {
                this.panLastShift2.Enabled = false;
            }
        }

        private void cbLastShift3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbLastShift3.Checked)
            {
                this.panLastShift3.Enabled = true;
            }
            else
            {
                this.panLastShift3.Enabled = false;
            }
        }

        private void cbLastShift4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbLastShift4.Checked)
            {
                this.panLastShift4.Enabled = true;
            }
            else
            {
                this.panLastShift4.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecks every entry. This is used by Clear All and before the current batch's links are
        /// checked again.
        /// </summary>
        private void ClearAllDepartmentSelections()
        {
            for (int i = 0; i < this.cblDepartments.Items.Count; i++)
            {
                this.cblDepartments.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Shows the department links held by CurrentExportBatch, not rows read again from storage.
        /// That is why the departments save handler rebuilds CurrentExportBatch afterwards.
        /// </summary>
        private void SelectCorrectDepartments()
        {
            this.ClearAllDepartmentSelections();
            foreach (CExportBatchLanvatiaDepartment department in this.CurrentExportBatch.ExportBatchLanvatiaDepartments)
            {
                // A link with LanvatiaDepartmentID 0 is shown by checking the first list item.
                if (department.LanvatiaDepartmentID != 0)
                {
                    this.SelectDepartment(department.LanvatiaDepartment);
                }
                else
                {
                    this.SelectDepartment(null);
                }
            }
        }

        /// <summary>
        /// With null, checks list entry 0. Otherwise checks every CLanvatiaDepartment entry whose
        /// ID matches, skipping entries of other types. If no entry matches, nothing is checked.
        /// </summary>
        private void SelectDepartment(CLanvatiaDepartment department)
        {
            if (department == null)
            {
                this.cblDepartments.SetItemChecked(0, true);
            }
            else
            {
                for (int i = 0; i < this.cblDepartments.Items.Count; i++)
                {
                    if ((this.cblDepartments.Items[i] is CLanvatiaDepartment) && ((this.cblDepartments.Items[i] as CLanvatiaDepartment).LanvatiaDepartmentID == department.LanvatiaDepartmentID))
                    {
                        this.cblDepartments.SetItemChecked(i, true);
                    }
                }
            }
        }

        private void btnCancelDepartments_Click(object sender, EventArgs e)
        {
            // Unsaved changes to the checks are dropped by redrawing them from the current batch,
            // and then the editor returns to the first tab page.
            this.SelectCorrectDepartments();
            this.tcExportBatch.SelectedTabPageIndex = 0;
        }

        private void cbExportBatchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Batch type ID 4 forces delimited output and locks the fixed option.
            if ((this.cbExportBatchType.SelectedItem != null) && ((this.cbExportBatchType.SelectedItem as CExportBatchType).ExportBatchTypeID == 4))
            {
                this.rbExportTypeDelimeted.Checked = true;
                this.rbExportTypeFixed.Enabled = false;
            }
            else
            {
                // Any other type unlocks the fixed option but leaves whichever option is already
                // checked.
                this.rbExportTypeFixed.Enabled = true;
            }
        }

        private void btnDuplicateExportBatch_Click(object sender, EventArgs e)
        {
            // Does nothing when no batch is selected. Only the first selected item is copied.
            if (this.lvExportBatches.SelectedItems.Count > 0)
            {
                // The copy is taken from the object stored in the list item's Tag, not from a
                // batch reloaded by ID.
                CExportBatch tag = this.lvExportBatches.SelectedItems[0].Tag as CExportBatch;
                // The copy gets BatchNo "-" and the source name plus " (2)". The settings listed
                // here are copied. Department links, LastShiftRuleActive,
                // LastShiftRuleTotalMinutes and last shift rows are not, which is why the message
                // below asks for the departments to be updated.
                CExportBatch entity = new CExportBatch {
                    BatchNo = "-",
                    CompanyNo = tag.CompanyNo,
                    MultiplyNumbersBy = tag.MultiplyNumbersBy,
                    IsDelimeted = tag.IsDelimeted,
                    DelimeterValue = tag.DelimeterValue,
                    BatchName = tag.BatchName + " (2)",
                    ExportBatchTypeID = tag.ExportBatchTypeID,
                    MinCompanyNoLength = tag.MinCompanyNoLength,
                    UseAutomaticBatchRunPeriods = tag.UseAutomaticBatchRunPeriods,
                    AutomaticPeriodMonthToMonth = tag.AutomaticPeriodMonthToMonth,
                    AutomaticPeriodWeekToWeek = tag.AutomaticPeriodWeekToWeek,
                    AutomaticPeriodCustomPeriod = tag.AutomaticPeriodCustomPeriod,
                    DateWeekToWeekStart = tag.DateWeekToWeekStart,
                    DateCustomPeriodStart = tag.DateCustomPeriodStart,
                    CustomPeriodDurationInDays = tag.CustomPeriodDurationInDays,
                    CalculateBatchRunHoursByDepartment = tag.CalculateBatchRunHoursByDepartment,
                    CalculateBatchRunHoursByCustomValue = tag.CalculateBatchRunHoursByCustomValue,
                    CustomBatchRunRequiredHours = tag.CustomBatchRunRequiredHours
                };
                // The batch is saved before any of its columns, and each column takes its
                // ExportBatchID from the saved batch.
                entity.Save();
                foreach (CExportBatchColumn column in tag.ExportBatchColumns)
                {
                    CExportBatchColumn column2 = new CExportBatchColumn {
                        ExportBatchID = entity.ExportBatchID,
                        ColumnName = column.ColumnName,
                        ColumnHeading = column.ColumnHeading,
                        ExportDataTypeID = column.ExportDataTypeID,
                        ExportRoundingID = column.ExportRoundingID,
                        ExportRoundingValueID = column.ExportRoundingValueID,
                        ExceptionTime_GreaterThan = column.ExceptionTime_GreaterThan,
                        ExceptionTime_GreaterThanMultiplyFirst = column.ExceptionTime_GreaterThanMultiplyFirst,
                        ExceptionTime_GreaterThanMultiplyFirstBy = column.ExceptionTime_GreaterThanMultiplyFirstBy,
                        ExceptionTime_GreaterThanRestBy = column.ExceptionTime_GreaterThanRestBy,
                        ExceptionTime_LessThan = column.ExceptionTime_LessThan,
                        ExceptionTime_LessThanEqual = column.ExceptionTime_LessThanEqual
                    };
                    column2.BonusTimeDayListID = column.BonusTimeDayListID;
                    column2.BonusTime_Friday = column.BonusTime_Friday;
                    column2.BonusTime_FromHour = column.BonusTime_FromHour;
                    column2.BonusTime_FromMinute = column.BonusTime_FromMinute;
                    column2.BonusTime_Monday = column.BonusTime_Monday;
                    column2.BonusTime_Saturday = column.BonusTime_Saturday;
                    column2.BonusTime_Sunday = column.BonusTime_Sunday;
                    column2.BonusTime_Thursday = column.BonusTime_Thursday;
                    column2.BonusTime_ToHour = column.BonusTime_ToHour;
                    column2.BonusTime_ToMinute = column.BonusTime_ToMinute;
                    column2.BonusTime_Tuesday = column.BonusTime_Tuesday;
                    column2.BonusTime_Wednesday = column.BonusTime_Wednesday;
                    column2.BonusHours = column.BonusHours;
                    column2.BonusMinutes = column.BonusMinutes;
                    column2.HasBonusTime = column.HasBonusTime;
                    // ColumnIndex is copied as well, so the copied columns keep the source order.
                    column2.ColumnIndex = column.ColumnIndex;
                    column2.Save();
                    // Shift rows are copied for each column and point at the new column's ID, not
                    // the source column's.
                    foreach (CExportBatchColumnShift shift in column.ExportBatchColumnShifts)
                    {
                        new CExportBatchColumnShift { ExportBatchColumnID = column2.ExportBatchColumnID, ShiftID = shift.ShiftID, UseNormalRate = shift.UseNormalRate, ExportBatchColumnShiftTypeID = shift.ExportBatchColumnShiftTypeID, LeaveTypeID = shift.LeaveTypeID }.Save();
                    }
                }
                this.LoadExportBatches();
                MessageBox.Show("Export batch successfully duplicated. Please remember to update the department links for the new export batch.");
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets UserControl
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void lvExportBatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes raised while isLoad is set are ignored.
            if (!this.isLoad)
            {
                if (this.lvExportBatches.SelectedItems.Count > 0)
                {
                    // Users without export setup edit rights have the save, delete, move and new
                    // buttons disabled. This handler never turns them back on.
                    if (!g_Login.CurrentUser.Access_ExportSetup_Edit)
                    {
                        this.btnSave.Enabled = false;
                        this.btnSaveDepartments.Enabled = false;
                        this.btnSaveBatchColumn.Enabled = false;
                        this.btnDeleteBatchColumn.Enabled = false;
                        this.btnMoveDown.Enabled = false;
                        this.btnMoveUp.Enabled = false;
                        this.btnNewBatchColumn.Enabled = false;
                    }
                    // The column editor is reset before the next batch is shown. The batch is
                    // rebuilt from its ID so that the view shows a fresh copy, not the object held
                    // in the list item's Tag.
                    this.CancelBatchColumn();
                    CExportBatch entity = new CExportBatch((this.lvExportBatches.SelectedItems[0].Tag as CExportBatch).ExportBatchID);
                    this.ViewExportBatch(entity);
                }
            }
        }
    }
}
