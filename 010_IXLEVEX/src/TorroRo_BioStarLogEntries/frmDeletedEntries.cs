/*
 * Queries one employee's disabled log entries that have no child entry and fills a details list
 * view with them. Each row shows the date and weekday, the time, the event description, and the
 * time between the entry and its paired entry. The close button dismisses the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX;

namespace TorroRo_BioStarLogEntries
{
    /// <summary>
    /// Read-only list of one employee's deleted log entries: disabled ones that no modified copy replaced (no ChildLogEntryID).
    /// </summary>
    public class frmDeletedEntries : Form
    {
        private IContainer components;
        private ListView lvLogs;
        private Panel panel1;
        private Button btnClose;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;

        public frmDeletedEntries(CLanvatiaEmployee employee)
        {
            InitializeComponent();

            var list = new CLogEntryList(false);
            // The three filters are combined before Reload runs the query that fills the list.
            list.AddFilter(CLogEntry.Fields.LanvatiaEmployeeID, FieldComparer.Equal, employee.LanvatiaEmployeeID);
            list.AddFilter(CLogEntry.Fields.IsDisabled, FieldComparer.Equal, true);
            list.AddFilter(CLogEntry.Fields.ChildLogEntryID, FieldComparer.IsNull);
            list.Reload();

            foreach (var entry in list)
            {
                // The date is followed by a three-letter weekday, for example "Mon".
                var item = new ListViewItem(entry.LoggedTime.ToShortDateString() + " - " + GetDayOfWeek(entry.LoggedTime.DayOfWeek));
                item.SubItems.Add(entry.LoggedTime.ToString("HH:mm"));
                item.SubItems.Add(entry.LogEntryEvent.Description);

                // The total is measured between the paired entry's logged time and this entry's
                // logged time.
                var total = IXLEVEX.Class.Global.g_GlobalData.GetTotalTime(entry.PairedLogEntry.LoggedTime, entry.LoggedTime);

                // The total is divided by 60 before it is formatted as hours.
                item.SubItems.Add(Time.ConvertDecimalToHours(total/60));

                lvLogs.Items.Add(item);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns fixed English abbreviations regardless of culture; every DayOfWeek value has a
        /// case, so the empty default is returned only for values outside the enum.
        /// </summary>
        private string GetDayOfWeek(DayOfWeek dayOfWeek)
        {
            string day = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    day = "Mon";
                    break;
                case DayOfWeek.Tuesday:
                    day = "Tue";
                    break;
                case DayOfWeek.Wednesday:
                    day = "Wed";
                    break;
                case DayOfWeek.Thursday:
                    day = "Thu";
                    break;
                case DayOfWeek.Friday:
                    day = "Fri";
                    break;
                case DayOfWeek.Saturday:
                    day = "Sat";
                    break;
                case DayOfWeek.Sunday:
                    day = "Sun";
                    break;
            }
            return day;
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
            this.lvLogs = new ListView();
            this.panel1 = new Panel();
            this.btnClose = new Button();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvLogs
            // 
            this.lvLogs.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvLogs.Dock = DockStyle.Fill;
            this.lvLogs.Location = new Point(0, 0);
            this.lvLogs.Name = "lvLogs";
            this.lvLogs.Size = new Size(864, 559);
            this.lvLogs.TabIndex = 0;
            this.lvLogs.UseCompatibleStateImageBehavior = false;
            this.lvLogs.View = View.Details;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 523);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(864, 36);
            this.panel1.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(393, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "button1";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Total";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Shift";
            this.columnHeader5.Width = 150;
            // 
            // frmDeletedEntries
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(864, 559);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lvLogs);
            this.Name = "frmDeletedEntries";
            this.Text = "Deleted Entries";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
