/*
 * Defines a DataGridView column whose cell template is a CalendarCell, and a small form that shows
 * such a column in use. The column's CellTemplate setter rejects templates of other types. When
 * the form loads, it adds one CalendarColumn to a grid that fills the form, creates five rows, and
 * fills each cell with the current date and time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.custom_controls
{
    public class CalendarColumn : DataGridViewColumn
    {
        private CalendarEditingControl calendarEditingControl1;

        public CalendarColumn(): base(new CalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a CalendarCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        }
        private void InitializeComponent()
        {
            calendarEditingControl1 = new CalendarEditingControl();
            calendarEditingControl1.EditingControlDataGridView = null;
            calendarEditingControl1.EditingControlFormattedValue = "2011/03/11";
            calendarEditingControl1.EditingControlRowIndex = 0;
            calendarEditingControl1.EditingControlValueChanged = false;
            calendarEditingControl1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            calendarEditingControl1.Location = new System.Drawing.Point(0, 0);
            calendarEditingControl1.Name = "calendarEditingControl1";
            calendarEditingControl1.Size = new Size(200, 20);
            calendarEditingControl1.TabIndex = 0;
        }
    }
    //
    // This main form demonstrates how to implement a DataGridView column
    // that uses a DateTimePicker control to edit date-time values.
    //
    public class Form1 : System.Windows.Forms.Form
    {
        private DataGridView dataGridView1 = new DataGridView();

        public Form1()
        {
            dataGridView1.Dock = DockStyle.Fill;

            Controls.Add(dataGridView1);

            // The column and rows are created in the Load handler rather than in the constructor.
            Load += new EventHandler(Form1_Load);

            Text = "DataGridView calendar column demo";
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Initialize the DataGridView.
            CalendarColumn column = new CalendarColumn();
            dataGridView1.Columns.Add(column);
            dataGridView1.RowCount = 5;

            // Use the current date and time as the default value. 
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Each row has a single column, so index 0 is the calendar cell.
                row.Cells[0].Value = DateTime.Now;
            }
        }
    }
}
