/*
 * Lays out a department drop-down, a from/to date pair and three report-type radio buttons next to
 * a column-picker button, and exposes the choices through properties that the report reads. The
 * dates start at the first day of the current month and at today. DateEnd widens the end date to
 * the last second of its day. Choosing a department copies it into the base class's
 * SelectedLanvatiaDepartment, so the caller reads the department there rather than from the combo.
 */
using IXLEVEX;
using System;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;

namespace BelnoVel.forms_sharedcontrols
{
    /// <summary>
    /// Selection for the Employee Data Report: department, date range and report type (standard
    /// data, employees with no employment, employees with no department), plus the column picker.
    /// </summary>
    public class ucEmployeeDataReportSelection : IXLEVEX.forms_reports.sharedcontrols.ucBaseSelection
    {
        private ComboBox cbDepartment = new ComboBox();
        private DateTimePicker dtpStart = new DateTimePicker();
        private DateTimePicker dtpEnd = new DateTimePicker();
        private RadioButton rbStandardData = new RadioButton();
        private RadioButton rbNoEmployment = new RadioButton();
        private RadioButton rbNoDepartment = new RadioButton();
        private Button btnSelectColumns = new Button();

        public override DateTime DateStart
        {
            // The time of day is dropped, so the range starts at midnight of the chosen day.
            get { return dtpStart.Value.Date; }
            set { dtpStart.Value = value; }
        }

        /// <summary>
        /// The end date covers its whole day.
        /// </summary>
        public override DateTime DateEnd
        {
            // Example: an end picker showing day D at 10:30 gives D at 00:00, plus one day, minus
            // one second, so D at 23:59:59.
            get { return dtpEnd.Value.Date.AddDays(1).AddSeconds(-1); }
            set { dtpEnd.Value = value; }
        }

        /// <summary>
        /// The three radio buttons share one group box, so checking one unchecks the others;
        /// Standard data starts checked.
        /// </summary>
        public bool StandardData { get { return rbStandardData.Checked; } }
        public bool NoEmployment { get { return rbNoEmployment.Checked; } }
        public bool NoDepartment { get { return rbNoDepartment.Checked; } }

        public ucEmployeeDataReportSelection()
        {
            this.BackColor = Color.White;
            this.Size = new Size(700, 121);

            // The three group boxes sit side by side at x 0, 222 and 444 across the 700-pixel-wide
            // control.
            GroupBox gbDepartment = new GroupBox() { Text = "Department", Location = new Point(0, 0), Size = new Size(220, 121) };
            cbDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDepartment.Location = new Point(6, 25);
            cbDepartment.Size = new Size(205, 21);
            gbDepartment.Controls.Add(cbDepartment);

            GroupBox gbDates = new GroupBox() { Text = "Dates", Location = new Point(222, 0), Size = new Size(220, 121) };
            gbDates.Controls.Add(new Label() { Text = "From", Location = new Point(6, 28), Size = new Size(40, 17) });
            gbDates.Controls.Add(new Label() { Text = "To", Location = new Point(6, 58), Size = new Size(40, 17) });
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Location = new Point(50, 25);
            dtpStart.Size = new Size(160, 20);
            dtpEnd.Format = DateTimePickerFormat.Short;
            dtpEnd.Location = new Point(50, 55);
            dtpEnd.Size = new Size(160, 20);
            gbDates.Controls.Add(dtpStart);
            gbDates.Controls.Add(dtpEnd);

            GroupBox gbType = new GroupBox() { Text = "Report Type", Location = new Point(444, 0), Size = new Size(250, 121) };
            rbStandardData.Text = "Standard data";
            rbStandardData.Location = new Point(6, 20);
            rbStandardData.Size = new Size(230, 20);
            rbStandardData.Checked = true;
            rbNoEmployment.Text = "Employees with no employment";
            rbNoEmployment.Location = new Point(6, 42);
            rbNoEmployment.Size = new Size(230, 20);
            rbNoDepartment.Text = "Employees with no department";
            rbNoDepartment.Location = new Point(6, 64);
            rbNoDepartment.Size = new Size(230, 20);
            btnSelectColumns.Text = "Select Columns";
            btnSelectColumns.Location = new Point(6, 90);
            btnSelectColumns.Size = new Size(120, 23);
            btnSelectColumns.Click += new EventHandler(btnSelectColumns_Click);
            gbType.Controls.AddRange(new Control[] { rbStandardData, rbNoEmployment, rbNoDepartment, btnSelectColumns });

            this.Controls.AddRange(new Control[] { gbDepartment, gbDates, gbType });

            DateTime dtNow = DateTime.Now;
            // The default range runs from the first day of the current month through today.
            dtpStart.Value = new DateTime(dtNow.Year, dtNow.Month, 1);
            dtpEnd.Value = dtNow.Date;

            // The handler is attached before the data source is set, so the first department that
            // the binding selects is already copied into SelectedLanvatiaDepartment.
            cbDepartment.SelectedIndexChanged += new EventHandler(cbDepartment_SelectedIndexChanged);
            cbDepartment.DataSource = g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
        }

        private void cbDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, which clears the base selection.
            SelectedLanvatiaDepartment = cbDepartment.SelectedItem as CLanvatiaDepartment;
        }

        private void btnSelectColumns_Click(object sender, EventArgs e)
        {
            // Opens the column picker modally; its dialog result is not read here.
            frmSelectEmployeeColumns frm = new frmSelectEmployeeColumns();
            frm.ShowDialog();
        }
    }
}
