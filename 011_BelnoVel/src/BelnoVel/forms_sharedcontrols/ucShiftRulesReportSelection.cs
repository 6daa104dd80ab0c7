/*
 * Lets the user choose shifts, departments, groups and export batches for a report, using four
 * checked lists, one per tab, each filled from the database when the control is built. The
 * constructor runs the designer setup, loads each list in its query's sort order, then checks
 * every item so that everything is selected by default. Each tab's Select All and Select None
 * buttons call two shared helpers that set the check state on every item of one list. Callers read
 * the choice through the Selected properties, which copy the checked items into new lists, and
 * through TotalItems, which counts them across all tabs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.forms_reports.sharedcontrols;
using IXLEVEX;

namespace BelnoVel.forms_sharedcontrols
{
    public partial class ucShiftRulesReportSelection : ucBaseSelection
    {
        /// <summary>
        /// Sums the checked items over all four lists, so it is zero only when every tab is
        /// cleared; for example, 3 shifts, 2 departments, 0 groups and 1 batch give 6.
        /// </summary>
        public int TotalItems
        {
            get
            {
                return clbDepartments.CheckedItems.Count + clbExportBatches.CheckedItems.Count + clbShifts.CheckedItems.Count + clbGroups.CheckedItems.Count;
            }
        }

        public CShiftList SelectedShifts
        {
            get
            {
                // Builds a new list on each read, so later check changes in the control do not
                // alter lists already returned; items keep the order they have in the list box.
                CShiftList shifts = new CShiftList(false);
                for (int i = 0; i < clbShifts.CheckedItems.Count; i++)
                {
                    shifts.Add(clbShifts.CheckedItems[i] as CShift);
                }
                return shifts;
            }
        }
        public CExportBatchList SelectedExportBatches
        {
            get
            {
                CExportBatchList batches = new CExportBatchList(false);
                for (int i = 0; i < clbExportBatches.CheckedItems.Count; i++)
                {
                    batches.Add(clbExportBatches.CheckedItems[i] as CExportBatch);
                }
                return batches;
            }
        }
        public CLanvatiaDepartmentList SelectedLanvatiaDepartments
        {
            get
            {
                CLanvatiaDepartmentList nakos = new CLanvatiaDepartmentList(false);
                for (int i = 0; i < clbDepartments.CheckedItems.Count; i++)
                {
                    nakos.Add(clbDepartments.CheckedItems[i] as CLanvatiaDepartment);
                }
                return nakos;
            }
        }
        public CGroupList SelectedGroups
        {
            get
            {
                CGroupList groups = new CGroupList(false);
                for (int i = 0; i < clbGroups.CheckedItems.Count; i++)
                {
                    groups.Add(clbGroups.CheckedItems[i] as CGroup);
                }
                return groups;
            }
        }
   
        public ucShiftRulesReportSelection()
        {
            // Must run first, because the checked list boxes are created here and the loading
            // below adds items to them.
            InitializeComponent();

            CShiftList shifts = new CShiftList("select * from tblShift order by Description");
            foreach (CShift shift in shifts.ToList())
            {
                clbShifts.Items.Add(shift);
            }
            CExportBatchList batches = new CExportBatchList(" select * from tblExportBatch order by BatchName");
            foreach (CExportBatch batch in batches.ToList())
            {
                clbExportBatches.Items.Add(batch);
            }
            // Only departments with at least one row in the department-employee link table are
            // offered.
            CLanvatiaDepartmentList nakos = new CLanvatiaDepartmentList(@"select * From tblLanvatiaDepartment 
where exists(select LanvatiaDepartmentID from tblLanvatiaDepartmentLanvatiaEmployee where tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID)
order by DisplayName
");
            foreach (CLanvatiaDepartment lanvatia in nakos.ToList())
            {
                clbDepartments.Items.Add(lanvatia);
            }
            CGroupList groups = new CGroupList("select * from tblGroup order by Name");
            foreach (CGroup grp in groups.ToList())
            {
                clbGroups.Items.Add(grp);
            }
            // Every item starts checked, so a report run without touching the tabs covers
            // everything that was loaded.
            SelectAll(clbShifts);
            SelectAll(clbGroups);
            SelectAll(clbDepartments);
            SelectAll(clbExportBatches);

        }

        private void btnSelectAllShifts_Click(object sender, EventArgs e)
        {
            SelectAll(clbShifts);
        }

        private void btnSelectNoneShifts_Click(object sender, EventArgs e)
        {
            SelectNone(clbShifts);
        }

        private void btnSelectAllExportBatches_Click(object sender, EventArgs e)
        {
            SelectAll(clbExportBatches);
        }

        private void btnSelectNoneExportBatches_Click(object sender, EventArgs e)
        {
            SelectNone(clbExportBatches);
        }

        private void btnSelectAllDepartments_Click(object sender, EventArgs e)
        {
            SelectAll(clbDepartments);
        }

        private void btnSelectNoneDepartments_Click(object sender, EventArgs e)
        {
            SelectNone(clbDepartments);
        }

        private void btnSelectAllGroups_Click(object sender, EventArgs e)
        {
            SelectAll(clbGroups);
        }

        private void btnSelectNoneGroups_Click(object sender, EventArgs e)
        {
            SelectNone(clbGroups);
        }
        /// <summary>
        /// Checks each item by index; on an empty list the loop does nothing.
        /// </summary>
        private void SelectAll(CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, true);
            }
        }
        /// <summary>
        /// Clears each item by index, leaving the items themselves in place so Select All can check
        /// them again.
        /// </summary>
        private void SelectNone(CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, false);
            }
        }
    }
}
