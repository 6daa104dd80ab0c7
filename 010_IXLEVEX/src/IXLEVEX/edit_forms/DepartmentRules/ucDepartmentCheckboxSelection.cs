/*
 * Fills a checked list box once, in the constructor, with the department objects returned for the
 * current user. It offers ticking by ID, clearing all ticks, and reading the ticked set. The
 * department objects themselves are the items, so CheckedDepartments hands back the instances that
 * were loaded. Because loading happens during construction, g_Login.CurrentUser must be set before
 * the control is created.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;

namespace IXLEVEX.edit_forms.DepartmentRules
{
    /// <summary>
    /// A tick list of the departments the signed-in user has access to. The department rules
    /// screen ticks the departments its rules are written to; the statistics screen reads the
    /// ticked departments as its filter.
    /// </summary>
    public class ucDepartmentCheckboxSelection : UserControl
    {
        private IContainer components;
        private CheckedListBox clbDepartments;

        public ucDepartmentCheckboxSelection()
        {
            InitializeComponent();

            foreach (CLanvatiaDepartment department in g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess)
            {
                // Each item starts unticked. With no DisplayMember set, the list box shows each
                // item through its ToString.
                clbDepartments.Items.Add(department, false);
            }
        }

        /// <summary>
        /// The ticked departments, in list order.
        /// </summary>
        public CLanvatiaDepartmentList CheckedDepartments
        {
            get
            {
                // A new list is built on every read, so a caller can change it without affecting
                // the ticks.
                CLanvatiaDepartmentList lst = new CLanvatiaDepartmentList(false);
                foreach (object item in clbDepartments.CheckedItems)
                {
                    lst.Add(item as CLanvatiaDepartment);
                }
                return lst;
            }
        }

        /// <summary>
        /// Ticks the department with the same ID; null ticks nothing.
        /// </summary>
        public void SelectDepartment(CLanvatiaDepartment department)
        {
            if (department == null)
                return;

            // Rows are matched by LanvatiaDepartmentID, not by reference, so an object loaded
            // elsewhere still ticks the right row. The loop does not stop at the first match.
            // Nothing is unticked here, so call ClearAllDepartmentSelections first to replace a
            // selection.
            for (int i = 0; i < clbDepartments.Items.Count; i++)
            {
                if ((clbDepartments.Items[i] as CLanvatiaDepartment).LanvatiaDepartmentID == department.LanvatiaDepartmentID)
                {
                    clbDepartments.SetItemChecked(i, true);
                }
            }
        }

        public void ClearAllDepartmentSelections()
        {
            // Unticks every item, and the items themselves remain in the list.
            for (int i = 0; i < clbDepartments.Items.Count; i++)
            {
                clbDepartments.SetItemChecked(i, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.clbDepartments = new CheckedListBox();
            this.SuspendLayout();
            // 
            // clbDepartments
            // 
            this.clbDepartments.BorderStyle = BorderStyle.None;
            this.clbDepartments.CheckOnClick = true;
            this.clbDepartments.Dock = DockStyle.Fill;
            this.clbDepartments.FormattingEnabled = true;
            this.clbDepartments.IntegralHeight = false;
            this.clbDepartments.Location = new Point(0, 0);
            this.clbDepartments.Name = "clbDepartments";
            this.clbDepartments.Size = new Size(326, 400);
            this.clbDepartments.TabIndex = 0;
            // 
            // ucDepartmentCheckboxSelection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.clbDepartments);
            this.Name = "ucDepartmentCheckboxSelection";
            this.Size = new Size(326, 400);
            this.ResumeLayout(false);
        }
    }
}
