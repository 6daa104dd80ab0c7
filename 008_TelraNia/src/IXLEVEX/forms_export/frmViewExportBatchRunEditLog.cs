/*
 * Builds the edit-log list from an export batch run by collecting the column updates under each of
 * the run's columns, filtering them by user, and adding one list row per update, newest first. The
 * Close button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.forms_export
{
    /// <summary>
    /// Lists the audit rows (tblExportBatchRunColumnUpdate) that frmApproveExportValues writes when
    /// a value of an export batch run is edited: when, by whom, for which employee and column, the
    /// value before and after. blnAllUsers lists every user's edits; otherwise only the signed-in
    /// user's.
    /// </summary>
    public partial class frmViewExportBatchRunEditLog : Form
    {
        public frmViewExportBatchRunEditLog(CExportBatchRun objExportBatchRun, bool blnAllUsers)
        {
            InitializeComponent();

            // A null run leaves the form with its default title and an empty list.
            if (objExportBatchRun == null)
                return;

            Text = "Edit Log - " + objExportBatchRun.DateFrom.ToShortDateString() + " - " + objExportBatchRun.DateTo.ToShortDateString();

            List<CExportBatchRunColumnUpdate> lstUpdates = new List<CExportBatchRunColumnUpdate>();
            foreach (CExportBatchRunExportBatchColumn objColumn in objExportBatchRun.ExportBatchRunExportBatchColumns)
            {
                foreach (CExportBatchRunColumnUpdate objUpdate in objColumn.ExportBatchRunColumnUpdates)
                {
                    // The signed-in user's ID is read from the global login for each update.
                    if (blnAllUsers || objUpdate.LanvatiaUserID == Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)
                        lstUpdates.Add(objUpdate);
                }
            }

            // Sorted newest first, so edits at 09:15 and 14:40 on the same day show 14:40 on top.
            foreach (CExportBatchRunColumnUpdate objUpdate in lstUpdates.OrderByDescending(x => x.DateModified))
            {
                CExportBatchRunExportBatchColumn objColumn = objUpdate.ExportBatchRunExportBatchColumn;
                // In a custom format, '/' is replaced by the current culture's date separator.
                ListViewItem objItem = new ListViewItem(objUpdate.DateModified.ToString("yyyy/MM/dd HH:mm"));
                // A missing user, employee or column gives an empty cell instead of an exception.
                objItem.SubItems.Add(objUpdate.LanvatiaUser != null ? objUpdate.LanvatiaUser.Username : "");
                objItem.SubItems.Add(objColumn.LanvatiaEmployee != null ? objColumn.LanvatiaEmployee.FirstnameAndSurname : "");
                objItem.SubItems.Add(objColumn.ExportBatchColumn != null ? objColumn.ExportBatchColumn.ColumnHeading : "");
                objItem.SubItems.Add(objUpdate.ValuePreEdit);
                objItem.SubItems.Add(objUpdate.ValuePostEdit);
                // Tag holds the update object itself for the row.
                objItem.Tag = objUpdate;
                lvEditLog.Items.Add(objItem);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
