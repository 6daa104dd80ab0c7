/*
 * Binds one leave record to a two-column dialog of fields. The add constructor creates an empty
 * record that carries only the employee's ID. The edit constructor takes an existing record and
 * copies its values into the fields, disabling the fields and Save when editing is not allowed. On
 * Save the form checks the type and period, copies every field back onto the record, stamps the
 * modification time and saves it. The record given to the edit constructor is therefore the object
 * that changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.edit_forms
{
    /// <summary>
    /// Adds a leave record to an employee, or edits an existing one: type, period, days and
    /// hours taken, reason, reference, doctor and comments. Save writes the record and closes
    /// the form with DialogResult.OK; Cancel closes it unchanged.
    /// </summary>
    public class edit_leave2 : Form
    {
        /// <summary>
        /// In edit mode this is the caller's own record object, so Save changes it in place.
        /// </summary>
        private readonly CLeave m_objLeave;
        private readonly bool m_blnEdit;

        private IContainer components;
        private TableLayoutPanel tlpFields;
        private ComboBox cbLeaveType;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private NumericUpDown nudDaysTaken;
        private NumericUpDown nudHoursTaken;
        private TextBox txtReason;
        private TextBox txtRefNr;
        private TextBox txtDoctorName;
        private TextBox txtDoctorPracticeNr;
        private CheckBox cbNoteRecieved;
        private TextBox txtComments;
        private Panel panButtons;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// A new leave record for the employee, from today to today.
        /// </summary>
        public edit_leave2(CLanvatiaEmployee objEmployee)
        {
            InitializeComponent();
            m_objLeave = new CLeave();
            // Only the employee ID is set here. Every other field comes from the controls when
            // Save is pressed.
            m_objLeave.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            m_blnEdit = false;
            LoadLeaveTypes();
            // Both pickers start at today's midnight, since DateTime.Today has no time of day, and
            // the HH:mm format shows 00:00.
            dtpFrom.Value = DateTime.Today;
            dtpTo.Value = DateTime.Today;
            Text = "Add Leave - " + objEmployee.FirstnameAndSurname;
        }

        /// <summary>
        /// The given leave record; blnEdit opens it for editing, otherwise it is shown read-only.
        /// </summary>
        public edit_leave2(CLeave objLeave, bool blnEdit)
        {
            InitializeComponent();
            m_objLeave = objLeave;
            m_blnEdit = blnEdit;
            LoadLeaveTypes();
            // LoadLeave depends on this order. InitializeComponent has already set the
            // NumericUpDown maxima it clamps to, and LoadLeaveTypes has filled the combo it
            // selects from.
            LoadLeave();
            // Disabling the table disables every field inside it in one step. Cancel stays usable,
            // so a read-only view can still be closed.
            tlpFields.Enabled = blnEdit;
            btnSave.Enabled = blnEdit;
            Text = "Edit Leave";
        }

        private void LoadLeaveTypes()
        {
            foreach (CLeaveType objType in new CLeaveTypeList(true))
            {
                // The type objects themselves are the combo items, so Save reads LeaveTypeID
                // straight from SelectedItem.
                cbLeaveType.Items.Add(objType);
            }
        }

        private void LoadLeave()
        {
            // If the record's type ID is not in the list, the combo stays unselected and Save asks
            // for a type.
            for (int i = 0; i < cbLeaveType.Items.Count; i++)
            {
                if ((cbLeaveType.Items[i] as CLeaveType).LeaveTypeID == m_objLeave.LeaveTypeID)
                {
                    cbLeaveType.SelectedIndex = i;
                }
            }
            // A DateTimePicker throws on a value below its MinDate. A date at or below MinDate,
            // such as an unset DateTime.MinValue, therefore leaves the picker at its default.
            if (m_objLeave.LeaveTakenFrom > dtpFrom.MinDate)
                dtpFrom.Value = m_objLeave.LeaveTakenFrom;
            if (m_objLeave.LeaveTakenTo > dtpTo.MinDate)
                dtpTo.Value = m_objLeave.LeaveTakenTo;
            // NumericUpDown throws on out-of-range values, so the value is clamped into 0..Maximum
            // first. For example, 1500 days shows as 1000 and -2 shows as 0. Save then writes the
            // clamped value back.
            nudDaysTaken.Value = (decimal)Math.Max(0, Math.Min((double)nudDaysTaken.Maximum, m_objLeave.DaysTaken));
            nudHoursTaken.Value = (decimal)Math.Max(0, Math.Min((double)nudHoursTaken.Maximum, m_objLeave.HoursTaken));
            txtReason.Text = m_objLeave.LeaveReason;
            txtRefNr.Text = m_objLeave.LeaveRefNr;
            txtDoctorName.Text = m_objLeave.DoctorName;
            txtDoctorPracticeNr.Text = m_objLeave.DoctorPracticeNr;
            cbNoteRecieved.Checked = m_objLeave.NoteRecieved;
            txtComments.Text = m_objLeave.Comments;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no selection, SelectedItem is null, which also fails this type test.
            if (!(cbLeaveType.SelectedItem is CLeaveType))
            {
                MessageBox.Show("Please select a leave type.", "Leave type required");
                return;
            }
            // Date and time are compared together. Equal values pass, so a period that starts and
            // ends at the same moment is accepted.
            if (dtpTo.Value < dtpFrom.Value)
            {
                MessageBox.Show("The leave can not end before it starts.", "Invalid period");
                return;
            }

            m_objLeave.LeaveTypeID = (cbLeaveType.SelectedItem as CLeaveType).LeaveTypeID;
            m_objLeave.LeaveTakenFrom = dtpFrom.Value;
            m_objLeave.LeaveTakenTo = dtpTo.Value;
            m_objLeave.DaysTaken = (double)nudDaysTaken.Value;
            m_objLeave.HoursTaken = (double)nudHoursTaken.Value;
            m_objLeave.LeaveReason = txtReason.Text;
            m_objLeave.LeaveRefNr = txtRefNr.Text;
            m_objLeave.DoctorName = txtDoctorName.Text;
            m_objLeave.DoctorPracticeNr = txtDoctorPracticeNr.Text;
            m_objLeave.NoteRecieved = cbNoteRecieved.Checked;
            m_objLeave.Comments = txtComments.Text;
            // This is taken from the clock at save time, not from any field.
            m_objLeave.LastDateModified = DateTime.Now;
            m_objLeave.Save();

            // Setting DialogResult lets a caller of ShowDialog tell a save apart from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each call adds a label and then its control, and the two-column table places the pair as
        /// the next row. The label keeps its natural width while the control fills the second
        /// column. An empty label, as used for the checkbox, leaves the first cell blank.
        /// </summary>
        private void AddRow(string sLabel, Control objControl)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = sLabel;
            objControl.Dock = DockStyle.Fill;
            this.tlpFields.Controls.Add(lbl);
            this.tlpFields.Controls.Add(objControl);
        }

        private void InitializeComponent()
        {
            this.tlpFields = new TableLayoutPanel();
            this.cbLeaveType = new ComboBox();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.nudDaysTaken = new NumericUpDown();
            this.nudHoursTaken = new NumericUpDown();
            this.txtReason = new TextBox();
            this.txtRefNr = new TextBox();
            this.txtDoctorName = new TextBox();
            this.txtDoctorPracticeNr = new TextBox();
            this.cbNoteRecieved = new CheckBox();
            this.txtComments = new TextBox();
            this.panButtons = new Panel();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tlpFields.SuspendLayout();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFields
            // 
            this.tlpFields.ColumnCount = 2;
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFields.Dock = DockStyle.Fill;
            this.tlpFields.Name = "tlpFields";
            this.tlpFields.Padding = new Padding(6);
            this.cbLeaveType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLeaveType.Name = "cbLeaveType";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtpFrom.Name = "dtpFrom";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtpTo.Name = "dtpTo";
            this.nudDaysTaken.DecimalPlaces = 2;
            this.nudDaysTaken.Maximum = 1000;
            this.nudDaysTaken.Name = "nudDaysTaken";
            this.nudHoursTaken.DecimalPlaces = 2;
            this.nudHoursTaken.Maximum = 10000;
            this.nudHoursTaken.Name = "nudHoursTaken";
            this.txtReason.Name = "txtReason";
            this.txtRefNr.Name = "txtRefNr";
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorPracticeNr.Name = "txtDoctorPracticeNr";
            this.cbNoteRecieved.Name = "cbNoteRecieved";
            this.cbNoteRecieved.Text = "Note received";
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Height = 60;
            AddRow("Leave Type:", this.cbLeaveType);
            AddRow("From:", this.dtpFrom);
            AddRow("To:", this.dtpTo);
            AddRow("Days Taken:", this.nudDaysTaken);
            AddRow("Hours Taken:", this.nudHoursTaken);
            AddRow("Reason:", this.txtReason);
            AddRow("Reference Nr:", this.txtRefNr);
            AddRow("Doctor Name:", this.txtDoctorName);
            AddRow("Doctor Practice Nr:", this.txtDoctorPracticeNr);
            AddRow("", this.cbNoteRecieved);
            AddRow("Comments:", this.txtComments);
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnSave);
            this.panButtons.Controls.Add(this.btnCancel);
            this.panButtons.Dock = DockStyle.Bottom;
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new Size(420, 40);
            this.btnSave.Location = new Point(226, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(322, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // edit_leave2
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 420);
            this.Controls.Add(this.tlpFields);
            this.Controls.Add(this.panButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "edit_leave2";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Leave";
            this.tlpFields.ResumeLayout(false);
            this.tlpFields.PerformLayout();
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
