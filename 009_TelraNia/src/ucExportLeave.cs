/*
 * Lets a user pick a date range, a data type with rounding and, if wanted, one VIP company, then
 * builds a leave table into the grid in one of two shapes: one row per leave, or one row per
 * active employee with a total per leave type. LoadData is the single builder; the export, preview
 * and print paths all run after it and read what it left behind, either the grid's DataSource or
 * printExportTable. Export writes record rows as fixed-width text lines through a save dialog, or
 * hands summary rows to ExportDataTable.ExportFile. Print and preview wrap the last built table in
 * a ReportClass document shown in the preview control. The date range and the VIP checkbox are
 * stored through CSetting and restored when the control is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;

using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Reporting;
using IXLEVEX.General;
using ReportLibrary;
using BelnoVel;

namespace TelraNia
{
	/// <summary>
    /// User Control with the face of Export and Print abilities.
	/// </summary>
	public class ucExportLeave : UserControl
	{
        /// <summary>
        /// Enumerator of the different export types
        /// </summary>
        public enum ExportType
        {
            /// <summary>
            /// SaveFile uses these only to pick the dialog filter: Delimeted gets the CSV filter
            /// and every other value gets the txt filter.
            /// </summary>
            Delimeted, VIPClassic, VIPPremier
        }

        /// <summary>
        /// The load type of the export datatable
        /// </summary>
        private enum LoadType
        {
            /// <summary>
            /// Record gives one row per leave; Summary gives one row per employee with one column
            /// per leave type.
            /// </summary>
            Record, Summary
        }


        #region Local Variables
        private System.ComponentModel.IContainer components;
        private GroupBox grpExportDetails;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DateTimePicker dtpEnd;
        private Label label1;
        private DateTimePicker dtpStart;
        private Button btnExportFile;
        private Button btnBuild;

        /// <summary>
        /// These lists are created by field initializers, which run before the constructor body, so
        /// they already exist when LoadDataTypes binds them to the combo boxes.
        /// </summary>
        private CExportDataTypeList DataTypeList = new CExportDataTypeList();
        private CExportRoundingList RoundList = new CExportRoundingList();  
        /// <summary>
        /// ExportBatchFile reads the first entry of this list and takes the CompanyNo written into
        /// every exported line from it.
        /// </summary>
        private CExportBatchList exportBatchList = new CExportBatchList();

        private Label label3;
        private DataGridView dgvExport;
        private GroupBox gbLoading;
        private Label label15;
        private PictureBox pictureBox1;
        private ReportLibrary.ReportClass objRepLib;
        private PrintPreviewControl ppcPreview;
        private Button btnPrint;
        private Button btnUpdateReport;
        private GroupBox groupBox4;
        private Button btnPageNext;
        private Button btnPagePrevious;
        private Label lblCurrentPage;
        private GroupBox groupBox3;
        private Label lblZoom;
        private Button btnZoomIn;
        private Button btnZoomOut;
        private RadioButton radSummary;
        private RadioButton radRecord;
        private GroupBox groupBox1;
        private ComboBox cboRoundingTo;
        private ComboBox cboRoundingFrom;
        private ComboBox cboDataType;
        private Label label12;
        private GroupBox groupBox2;
        private CheckBox cbExportByVIPComp;
        private GroupBox gbVIPComp;
        private ComboBox cbxVIPComp;
        private Panel panel1;
        private Button btnClose;

        /// <summary>
        /// Holds the table from the last LoadData call. BuildDocument hands it to the report as
        /// source 0, so it is null until a build has run.
        /// </summary>
        private DataTable printExportTable;


        #endregion


        #region Local Events

        /// <summary>
        /// Report has been run and is ready. Used by inherited forms to manipulate the Report.
        /// </summary>
        public event Action ExecutePreviewReport;

        /// <summary>
        /// Report has been run and is ready. Used by inherited forms to manipulate the Report.
        /// </summary>
        public event Action ExecutePrint;
        #endregion


        /// <summary>
        /// Sets the time.
        /// </summary>
        private void SetTimeDefaults()
        {
            DateTime StartDate;
            DateTime EndDate;

            // The default range is the whole current month, from the 1st to the last day; a 30-day
            // month gives the 1st to the 30th.
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year,DateTime.Now.Month));

            // An empty stored value counts as unset and keeps the default. Text that
            // DateTime.Parse cannot read throws here.
            if (CSetting.GetValue("DateFrom") != "")
            {
                StartDate = DateTime.Parse( CSetting.GetValue("DateFrom") );
            }

            if (CSetting.GetValue("DateTo") != "")
            {
                EndDate = DateTime.Parse( CSetting.GetValue("DateTo") );
            }

            // Setting the pickers raises their ValueChanged handlers, which call UpdateDates.
            dtpStart.Value = StartDate;
            dtpEnd.Value = EndDate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ucExportLeave"/> class.
        /// </summary>
        public ucExportLeave()
		{
            // InitializeComponent must come first because every later step works on the controls
            // it creates. Binding cboDataType inside LoadDataTypes can change its selection and so
            // refill cboRoundingTo.
            InitializeComponent();

            SetTimeDefaults();
            LoadDataTypes();
            LoadVIPCompanies();


            // Users without export access lose both the file export and the print buttons;
            // building the grid and previewing remain available.
            if (!g_Login.CurrentUser.Access_ExportLeave_Export)
            {
                btnExportFile.Enabled = false;
                btnPrint.Enabled = false;
            }
		}

        #region Global Properties
        /// <summary>
        /// Gets or sets the leave list global.
        /// </summary>
        /// <value>
        /// The leave list global.
        /// </value>
        private CLeaveList LeaveGlobal { get; set; }

        /// <summary>
        /// Gets or sets the print document.
        /// </summary>
        /// <value>
        /// The print document.
        /// </value>
        public PrintDocument PrintDocument { get; set; }

        /// <summary>
        /// Gets the date start.
        /// </summary>
        /// <value>
        /// The date start.
        /// </value>
        public DateTime DateStart
        {
            // Read live from the pickers; SaveSettings stores these values.
            get { return dtpStart.Value; }
        }

        /// <summary>
        /// Gets the date end.
        /// </summary>
        /// <value>
        /// The date end.
        /// </value>
        public DateTime DateEnd
        {
            get { return dtpEnd.Value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show busy].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show busy]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowBusy
        {
            // Toggles the "Building Report" box. PrintCurrentDocument and the PrintingCompleted
            // handler set it back to false.
            get { return gbLoading.Visible; }
            set { gbLoading.Visible = value; }
        }

        #endregion


        /// <summary>
        /// Handles the Click event of the btnBuild control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnBuild_Click(object sender, EventArgs e)
        {
            // The two radio buttons share one group box, so at most one is checked; the designer
            // checks radRecord by default.
            if (radRecord.Checked)
            {
                LoadData(this.dtpStart.Value, this.dtpEnd.Value, LoadType.Record);
            }

            if (radSummary.Checked)
            {
                LoadData(this.dtpStart.Value, this.dtpEnd.Value, LoadType.Summary);
            }
            
        }



        /// <summary>
        /// Exports the batch file.
        /// </summary>
        /// <param name="dt">The dt.</param>
        private void ExportBatchFile(DataTable dt)
        {
            CExportBatch exportBatch = exportBatchList[0];

            // Record exports always use the VIPPremier layout.
            SaveFile(ExportVIPPremier(exportBatch, dt), ExportType.VIPPremier);
        }

        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <param name="sOutput">The s output.</param>
        /// <param name="exportType">Type of the export.</param>
        private void SaveFile(string sOutput, ExportType exportType)
        {
            SaveFileDialog sd = new SaveFileDialog();

            if (exportType == ExportType.Delimeted)
                sd.Filter = "CSV|*.csv";
            else
                sd.Filter = "txt|*.txt";
                       

            // The text is written only inside FileOk, so a cancelled dialog writes nothing.
            // File.WriteAllText replaces an existing file completely.
            sd.FileOk += (ss, ee) =>
            {
                File.WriteAllText((ss as SaveFileDialog).FileName, sOutput);
            };

            sd.ShowDialog();    
        }

        /// <summary>
        /// Handles the Click event of the btnExportFile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnExportFile_Click(object sender, EventArgs e)
        {
            // Rebuilds the table from the current settings first, so the export matches the
            // pickers and combo boxes as they stand now rather than an older preview.
            if (radRecord.Checked)
            {
                LoadData(this.dtpStart.Value, this.dtpEnd.Value, LoadType.Record);
            }
            else if (radSummary.Checked)
            {
                LoadData(this.dtpStart.Value, this.dtpEnd.Value, LoadType.Summary);
            }

            //close the busy form
            frmBusy x = new frmBusy();
            x.Close();

            if (radRecord.Checked)
            {
                // The cast holds because LoadData only ever binds a DataTable. Record tables go to
                // the fixed-width writer, while anything else goes to the generic table export.
                ExportBatchFile((DataTable)dgvExport.DataSource);
            }
            else
            {
                ExportDataTable.ExportFile((DataTable)dgvExport.DataSource);                
            }
        }

        /// <summary>
        /// Handles the Click event of the btnPrint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnPrint_Click(object sender, EventArgs e)
        {
            SaveSettings();

            // New dictionaries are passed on every call because BuildDocument adds key 0 to them,
            // and Dictionary.Add throws on a key that is already present.
            PrintCurrentDocument("Export", new Dictionary<int, System.Data.DataTable>(), new Dictionary<int, Dictionary<string, string>>());

            // After the print dialog closes, the preview shows the same document from its first
            // page, and ExecutePrint lets a host form react.
            ppcPreview.Document = PrintDocument;
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePrint != null)
                ExecutePrint();
        }

        void btnUpdateReport_Click(object sender, EventArgs e)
        {
            ViewPreview();
        }

        #region Logic
        string ConvertBoolStatus(string BoolVal)
        {
            // bool.Parse accepts "True" or "False" in any letter case, so "True" gives "Y" and
            // "false" gives "N". Any other text throws FormatException.
            if (bool.Parse(BoolVal))
            {
                return "Y";
            }
            else
            {
                return "N";
            }
        }

        string ConvertLeaveReason(string LeaveReason)
        {
            // Takes the first three characters in upper case, so "sick" gives "SIC". A name
            // shorter than three characters throws IndexOutOfRangeException.
            char chr = ( LeaveReason[0]);
            return chr.ToString().ToUpper() + LeaveReason[1].ToString().ToUpper() + LeaveReason[2].ToString().ToUpper();             
        }

        string NegativeOrPositive(double val)
        {
            // Any value above -1 counts as positive, so 0 and -0.5 give "+", while -1 and lower
            // give "-".
            if (val > -1)
            {
                return "+";
            }
            else
            {
                return "-";
            }
        }

        private string ExportVIPPremier(CExportBatch exportBatch, DataTable dt)
        {
            string exportOutput = "";


            CLeaveType leavetype ;

            // The employee list is created once per export and searched for every row; the leave
            // type list is created again for each matched row.
            CLanvatiaEmployeeList EmployeeList = new CLanvatiaEmployeeList();
            CLanvatiaEmployee ThisEmployee;
            string PayRollNo;
            DateTime tmpDate;
            string sDate;

            foreach (DataRow dr in dt.Rows)
            {
                string LanvatiaName = dr[2].ToString();                

                 // Matching is by exact full-name text in column 2, so when two employees share a
                 // name the first one in the list is used.
                 ThisEmployee = EmployeeList.FirstOrDefault(x => x.FirstnameAndSurname == dr[2].ToString());
                  if (ThisEmployee != null)
                  {
                      PayRollNo = ThisEmployee.PayRollID;
                      CLeaveTypeList LeaveTypeList = new CLeaveTypeList();
                      // The type is looked up by the name in column 1, then rebuilt from its
                      // LeaveTypeID to get its LeaveType code and Name.
                      leavetype = new CLeaveType(LeaveTypeList.FirstOrDefault(x => x.Name == (string)dr[1]).LeaveTypeID);

                      exportOutput += "D";
                      exportOutput += exportBatch.CompanyNo;
                      exportOutput += "@";
                      exportOutput += "1";
                      // PadRight only lengthens a value. A payroll id longer than 8 characters is
                      // written in full and shifts every later field.
                      exportOutput += PayRollNo.PadRight(8, ' ');  

                      exportOutput += leavetype.LeaveType.PadRight(4, ' ');
                      exportOutput += ConvertLeaveReason(leavetype.Name).PadRight(4, ' '); 

                      // The date columns hold text, so each date is parsed back before formatting.
                      tmpDate = DateTime.Parse((string)dr["LeaveTakenFrom"]);
                      // Formats the date as year, then two-digit month, then two-digit day; month
                      // 3 and day 7 give "0307" after the year.
                      sDate = tmpDate.Year.ToString() + tmpDate.Month.ToString().PadLeft(2, '0') + tmpDate.Day.ToString().PadLeft(2, '0');

                      exportOutput += sDate;

                      tmpDate = DateTime.Parse((string)dr["LeaveTakenTo"]);
                      sDate = tmpDate.Year.ToString() + tmpDate.Month.ToString().PadLeft(2, '0') + tmpDate.Day.ToString().PadLeft(2, '0');
                      exportOutput += sDate; 


                      double dLeaveHourD = 0;
                      // The column name depends on the data type in the same way LoadData chose
                      // it. Because btnExportFile_Click rebuilds the table just before exporting,
                      // the column read here is the one that exists.
                      if (int.Parse(cboDataType.SelectedValue.ToString()) == 3)
                      {
                          // Multiplying by 10000 keeps four decimal places as whole digits: 7.5
                          // hours becomes 75000, written as "000075000".
                          dLeaveHourD = (double.Parse((string)dr["DaysTaken"])) * 10000;
                      }
                      else
                      {
                          dLeaveHourD = (double.Parse((string)dr["HoursTaken"])) * 10000;
                      }

                      exportOutput += dLeaveHourD.ToString().PadLeft(9, '0');
                      exportOutput += NegativeOrPositive(dLeaveHourD);
                      exportOutput += ConvertBoolStatus((string)dr["NoteRecieved"]);

                      string strLeaveRefNr = (string)dr["LeaveRefNr"];
                      exportOutput += strLeaveRefNr.PadRight(15, ' '); 

                      string strDoctorName = (string)dr["DoctorName"];
                      exportOutput += strDoctorName.PadRight(20, ' ');

                      string strDoctorPractNo = (string)dr["DoctorPracticeNr"];
                      exportOutput += strDoctorPractNo.PadRight(15, ' ');

                      string strComments = (string) dr["Comments"];
                      exportOutput += strComments.PadRight(50, ' ');

                      exportOutput += "Z\r\n";
                  }
            }
            
            return exportOutput;
        }

        /// <summary>
        /// Both pickers call UpdateDates on every change.
        /// </summary>
        void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            UpdateDates();
        }

        void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            UpdateDates();
        }

        void btnPageNext_Click_1(object sender, EventArgs e)
        {
            // Does nothing before a report has been built. The label is one-based, so StartPage 0
            // shows "1 of N".
            if (objRepLib == null)
                return;
            ppcPreview.StartPage += 1;
            lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
        }

        void btnPagePrevious_Click_1(object sender, EventArgs e)
        {
            // Stops at the first page, so StartPage never goes below 0 from this button.
            if (ppcPreview.StartPage > 0)
            {
                ppcPreview.StartPage -= 1;
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
            }
        }

        void btnZoomIn_Click_1(object sender, EventArgs e)
        {
            // Each click adds 0.1 to the zoom, so 1.0 becomes 1.1 and the label shows it as a
            // percentage.
            ppcPreview.Zoom += 0.1;
            lblZoom.Text = (ppcPreview.Zoom*100) + "%";
        }

        void btnZoomOut_Click_1(object sender, EventArgs e)
        {
            // Only reduces the zoom while it is above 0.1, so the preview cannot shrink to zero.
            if (ppcPreview.Zoom > 0.1)
                ppcPreview.Zoom -= 0.1;
            lblZoom.Text = (ppcPreview.Zoom * 100) + "%";
        }
        #endregion


        #region Local Methods
        /// <summary>
        /// Views the preview of the report
        /// </summary>
        void ViewPreview()
        {
            // Rebuilds the document from the current printExportTable without printing, then shows
            // it from its first page. ExecutePreviewReport fires once the document is in place.
            SaveSettings();
            BuildDocument("Export", new Dictionary<int, System.Data.DataTable>(), new Dictionary<int, Dictionary<string, string>>());
            ppcPreview.Document = PrintDocument;
            ppcPreview.Update();
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePreviewReport != null)
                ExecutePreviewReport();
        }


        /// <summary>
        /// Prints the current document.
        /// </summary>
        public void PrintCurrentDocument(string sTitle, Dictionary<int, System.Data.DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues)
        {
            // Public so a host can pass its own tables and title values. BuildDocument adds key 0
            // to both dictionaries, so callers must not fill that key. The document prints only on
            // OK, and the busy box is hidden either way.
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues);
            PrintDialog pd = new PrintDialog();
            pd.Document = PrintDocument;

            if (pd.ShowDialog() == DialogResult.OK)
            {
                pd.Document.Print();
            }

            ShowBusy = false;

        }


        /// <summary>
        /// Updates the dates.
        /// </summary>
        void UpdateDates()
        {
            // Counts the days from start to end with both ends included, so equal dates give 1 and
            // an end before the start gives 0.
            DateTime dtFrom = this.dtpStart.Value;            
            int iTotalDays = 0;


            while (dtFrom <= this.dtpEnd.Value)
            {
                iTotalDays++;
                dtFrom = dtFrom.AddDays(1);
            }
        }

        /// <summary>
        /// Saves the settings to Local user
        /// </summary>
        void SaveSettings()
        {
            // SetTimeDefaults reads these keys back with DateTime.Parse, so the stored text must
            // parse as a date.
            CSetting.SetValue("DateFrom", g_GlobalData.CorrectDateTime(DateStart));
            CSetting.SetValue("DateTo", g_GlobalData.CorrectDateTime(DateEnd));            
        }

        /// <summary>
        /// Builds the document.
        /// </summary>
        public void BuildDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues)
        {
            SaveSettings();

            // Source 0 is the last table LoadData built.
            dictUserDataTables.Add(0, printExportTable);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());
            dictUserDataKeyValues[0].Add("User ID", "ID");
            dictUserDataKeyValues[0].Add("Name", "User");

            // A new ReportClass is made on every build, so page and zoom handlers always refer to
            // the newest report.
            objRepLib = new ReportClass();

            this.PrintDocument = new PrintDocument();
            // The control uses the report's own PrintDocument, so preview and print render the
            // report's pages.
            this.PrintDocument = objRepLib.ReportPrintDocument;

            objRepLib.ReportSourceSet = dictUserDataTables;
            objRepLib.ReportTitleSet = dictUserDataKeyValues;
            objRepLib.ReportTitleFirstPageOnly = false;
            objRepLib.ReportHasLogo = true;
            objRepLib.TableWidth = 1050;
            objRepLib.ReportLogo = NAKOzLibrary.Properties.Resources.DALNONIX_blue ;
            objRepLib.HasTitle = true;
            objRepLib.ReportShowTotals = false;
            objRepLib.IsLandscape = true;
            objRepLib.HideGrid = false;            
            objRepLib.ReportTitle = sTitle; 

            // The handler is attached to the new report on each build. Once printing completes it
            // refreshes the zoom and page labels and hides the busy box.
            objRepLib.PrintingCompleted += () =>
            {
                lblZoom.Text = (ppcPreview.Zoom*100) + "%";
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;

                this.ShowBusy = false;
            };
        }


        private void LoadData(DateTime from, DateTime To, LoadType ReportType)
        {
            // A fresh leave list is loaded on every call. AddSummaryRecord later reads this same
            // field, so the Summary totals always come from this load.
            LeaveGlobal = new CLeaveList();

            CLeaveTypeList LeaveTypeList = new CLeaveTypeList();
            // Name order decides the order of the Summary columns.
            LeaveTypeList.OrderBy = CLeaveType.Fields.Name;

            switch (ReportType)
            {
                case LoadType.Record:
                                        
                    // Keeps leave that starts on or after from and ends on or before To; leave
                    // that crosses either boundary is left out.
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenFrom,FieldComparer.MoreThanEquail, from);
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.LessThanEquail, To);
                    LeaveGlobal.Reload();

                    DataTable dtRecord = new DataTable();

                    dtRecord.Columns.Add("LeaveLineNr", typeof(string));
                    dtRecord.Columns.Add("LeaveType", typeof(string));
                    dtRecord.Columns.Add("Employee", typeof(string));
                    dtRecord.Columns.Add("LeaveTakenFrom", typeof(string));
                    dtRecord.Columns.Add("LeaveTakenTo", typeof(string));

                    // Data type 3 gets a DaysTaken column and any other type gets HoursTaken.
                    // AddRecord writes slot 5 to match, and ExportVIPPremier reads the same name.
                    if (int.Parse(cboDataType.SelectedValue.ToString()) == 3)
                    {
                        dtRecord.Columns.Add("DaysTaken", typeof(string));
                    }
                    else
                    {
                        dtRecord.Columns.Add("HoursTaken", typeof(string));
                    }

                    dtRecord.Columns.Add("ReasonCode", typeof(string));
                    dtRecord.Columns.Add("LeaveReason", typeof(string));
                    dtRecord.Columns.Add("DoctorName", typeof(string));
                    dtRecord.Columns.Add("DoctorPracticeNr", typeof(string));
                    dtRecord.Columns.Add("NoteRecieved", typeof(string));
                    dtRecord.Columns.Add("LeaveRefNr", typeof(string));
                    dtRecord.Columns.Add("Comments", typeof(string));

                    foreach (CLeave leave in LeaveGlobal)
                    {
                        if (cbExportByVIPComp.Checked)
                        {
                            // cbxVIPComp uses the company Name field as its value member, so this
                            // compares the employee's VIPCompanyID text with the selected
                            // company's name.
                            if (leave.LanvatiaEmployee.VIPCompanyID.ToString() == cbxVIPComp.SelectedValue.ToString())
                            {
                                AddRecord(dtRecord, leave);
                            }
                        }
                        else
                        {
                            AddRecord(dtRecord, leave);
                        }                            
                    }


                    // Clearing the binding first makes the grid drop the old columns before a
                    // table with a different layout is bound.
                    dgvExport.DataSource = null;
                    dgvExport.DataSource = dtRecord;

                    printExportTable = dtRecord;

                    break;
                case LoadType.Summary:

                    // Same range filter as Record: each leave is counted over its whole span below,
                    // so only leave that lies inside the range is kept.
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenFrom, FieldComparer.MoreThanEquail, from);
                    LeaveGlobal.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.LessThanEquail, To);
                    LeaveGlobal.Reload();

                    DataTable dtSummary = new DataTable();
                    DataRow NewSRow = null;

                    dtSummary.Columns.Add("Employee", typeof(string));
                    foreach (CLeaveType leavetype in LeaveTypeList)
                    {
                        // DataTable column names must be unique, so leave types that share a name
                        // also share one column.
                        if (!dtSummary.Columns.Contains(leavetype.Name))
                        {
                            dtSummary.Columns.Add(leavetype.Name, typeof(string));
                        }
                    }

                    // Summary rows come from employees who are active in the range, so an employee
                    // with no leave still gets a row of rounded zeros.
                    List<CLanvatiaEmployee> activeEmployees = g_GlobalData.ActiveLanvatiaEmployeeListAtDateRange(0, from, To, true);

                    foreach (CLanvatiaEmployee employee in activeEmployees)
                    {
                        if (cbExportByVIPComp.Checked)
                        {
                            if (employee.VIPCompanyID == cbxVIPComp.SelectedValue.ToString())
                            {
                                AddSummaryRecord(employee, NewSRow, LeaveTypeList, dtSummary);
                            }
                        }
                        else
                        {
                            AddSummaryRecord(employee, NewSRow, LeaveTypeList, dtSummary);
                        }                        
                    }

                    dgvExport.DataSource = null;
                    dgvExport.DataSource = dtSummary;

                    printExportTable = dtSummary;

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the columns by position, so this order must match the column order LoadData
        /// builds. Data type 1 writes raw hours, 2 writes hours converted by
        /// Time.ConvertDecimalToHours, and 3 writes days; any other id leaves slot 5 empty.
        /// </summary>
        private void AddRecord(DataTable dtRecord, CLeave leave)
        {
            DataRow drow = dtRecord.NewRow();

            drow[0] = leave.LeaveLineNr;
            drow[1] = leave.LeaveType.Name;
            drow[2] = leave.LanvatiaEmployee.FirstnameAndSurname;
            drow[3] = leave.LeaveTakenFrom;
            drow[4] = leave.LeaveTakenTo;

            if (int.Parse(cboDataType.SelectedValue.ToString()) == 1)
            {
                drow[5] = leave.HoursTaken;
            }
            else if (int.Parse(cboDataType.SelectedValue.ToString()) == 2)
            {
                drow[5] = Time.ConvertDecimalToHours(leave.HoursTaken);
            }
            else if (int.Parse(cboDataType.SelectedValue.ToString()) == 3)
            {
                drow[5] = leave.DaysTaken;
            }


            drow[6] = leave.ReasonCode.Code;
            drow[7] = leave.LeaveReason;
            drow[8] = leave.DoctorName;
            drow[9] = leave.DoctorPracticeNr;
            drow[10] = leave.NoteRecieved;
            drow[11] = leave.LeaveRefNr;
            drow[12] = leave.Comments;

            dtRecord.Rows.Add(drow);
        }

        private void AddSummaryRecord(CLanvatiaEmployee employee, DataRow NewSRow, CLeaveTypeList leavetypes, DataTable dtSummary)
        {
            // For each leave type, walks every matching leave one day at a time from its start to
            // its end date, both included. Each day adds the value from
            // DayFallsinWorkingGroupNormal divided by 60. For a three-day leave where that value
            // is 480 each day, the total is 24 before rounding.
            NewSRow = dtSummary.NewRow();

            NewSRow["Employee"] = employee.FirstnameAndSurname;

            foreach (CLeaveType leavetype in leavetypes)
            {
                double daytotal = 0.0;
                // Only leave already loaded into LeaveGlobal counts, so this must run after
                // LoadData's Reload.
                foreach (CLeave leave in LeaveGlobal.Where(x => ((x.LanvatiaEmployeeID == employee.LanvatiaEmployeeID) && (x.LeaveTypeID == leavetype.LeaveTypeID)) ))
                {
                    DateTime sTmpDate = leave.LeaveTakenFrom;
                    while (sTmpDate.Date <= leave.LeaveTakenTo.Date)
                    {                        
                        daytotal += g_GlobalData.DayFallsinWorkingGroupNormal(employee, sTmpDate) / 60;
                        sTmpDate = sTmpDate.AddDays(1);
                    }                    
                }

                // The three combo selections are cast with "as", so a combo box without a
                // selection passes null to RoundNumber.
                NewSRow[leavetype.Name] = g_GlobalData.RoundNumber(this.cboDataType.SelectedItem as CExportDataType, this.cboRoundingFrom.SelectedItem as CExportRounding, this.cboRoundingTo.SelectedItem as CExportRoundingValue, daytotal.ToString());
            }

            dtSummary.Rows.Add(NewSRow);
        }

        

        private void LoadDataTypes()
        {
            // Clearing removes the designer's fixed "Up/Down/Don't Round" entries so the bound
            // lists supply the items instead.
            cboDataType.Items.Clear();
            cboRoundingFrom.Items.Clear();

            cboRoundingFrom.DataSource = RoundList;
            cboRoundingFrom.ValueMember = "ExportRoundingID";
            cboRoundingFrom.DisplayMember = "Description";

            cboDataType.DataSource = DataTypeList;
            cboDataType.ValueMember = "ExportDataTypeID";
            cboDataType.DisplayMember = "Description";
        }

        /// <summary>
        /// Returns the rounding values for one data type, sorted by Description in descending
        /// order; cboDataType_SelectedIndexChanged binds the result to cboRoundingTo.
        /// </summary>
        public CExportRoundingValueList GetExportRoundingValueList(int ExportDataTypeID)
        {
            CExportRoundingValueList objExportRoundingValueList = new CExportRoundingValueList(false);
            objExportRoundingValueList.AddFilter(CExportRoundingValue.Fields.ExportDataTypeID, FieldComparer.Equal, ExportDataTypeID);
            objExportRoundingValueList.OrderBy = CExportRoundingValue.Fields.Description;
            objExportRoundingValueList.OrderByDescending = true;
            objExportRoundingValueList.Reload();
            return objExportRoundingValueList;
        }
        #endregion

        private void cboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check covers the moments when binding leaves no item selected.
            if (cboDataType.SelectedItem != null)
            {
                // cboRoundingTo lists only the rounding values of the chosen data type, largest Description first,
                // so it is rebuilt whenever the data type changes.
                cboRoundingTo.DataBindings.Clear();
                cboRoundingTo.DataSource = GetExportRoundingValueList(Convert.ToInt32((cboDataType.SelectedItem as CExportDataType).ExportDataTypeID));
                cboRoundingTo.ValueMember = "ExportRoundingValueID";
                cboRoundingTo.DisplayMember = "Description";
            }
        }




        private void cbExportByVIPComp_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False" so LoadVIPCompanies can restore it with bool.Parse. The
            // company picker is enabled only while the box is checked.
            CSetting.SetValue("Export_Leave_By_VIP_Company", (sender as CheckBox).Checked.ToString());
            gbVIPComp.Enabled = (sender as CheckBox).Checked;
        }

        private void LoadVIPCompanies()
        {
            CVIPPayrolCompanyList objVIPCompList = new CVIPPayrolCompanyList();
            cbxVIPComp.DataSource = objVIPCompList;
            // The company name serves as both the shown text and the value that LoadData compares
            // against.
            cbxVIPComp.ValueMember = CVIPPayrolCompany.Fields.Name.ToString();
            cbxVIPComp.DisplayMember = CVIPPayrolCompany.Fields.Name.ToString();  
       
            // An empty setting counts as unchecked.
            cbExportByVIPComp.Checked = (CSetting.GetValue("Export_Leave_By_VIP_Company") != "") ? bool.Parse(CSetting.GetValue("Export_Leave_By_VIP_Company")) : false;
            // Set explicitly because restoring an unchanged "false" raises no CheckedChanged
            // event, and the designer leaves the group enabled.
            gbVIPComp.Enabled = cbExportByVIPComp.Checked;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucExportLeave));
            this.grpExportDetails = new System.Windows.Forms.GroupBox();
            this.cbExportByVIPComp = new System.Windows.Forms.CheckBox();
            this.gbVIPComp = new System.Windows.Forms.GroupBox();
            this.cbxVIPComp = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radSummary = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBuild = new System.Windows.Forms.Button();
            this.radRecord = new System.Windows.Forms.RadioButton();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboRoundingTo = new System.Windows.Forms.ComboBox();
            this.cboRoundingFrom = new System.Windows.Forms.ComboBox();
            this.cboDataType = new System.Windows.Forms.ComboBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvExport = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ppcPreview = new System.Windows.Forms.PrintPreviewControl();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdateReport = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnPageNext = new System.Windows.Forms.Button();
            this.btnPagePrevious = new System.Windows.Forms.Button();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpExportDetails.SuspendLayout();
            this.gbVIPComp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gbLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExportDetails
            // 
            this.grpExportDetails.BackColor = System.Drawing.Color.White;
            this.grpExportDetails.Controls.Add(this.cbExportByVIPComp);
            this.grpExportDetails.Controls.Add(this.gbVIPComp);
            this.grpExportDetails.Controls.Add(this.groupBox2);
            this.grpExportDetails.Controls.Add(this.groupBox1);
            this.grpExportDetails.Controls.Add(this.dtpEnd);
            this.grpExportDetails.Controls.Add(this.label1);
            this.grpExportDetails.Controls.Add(this.dtpStart);
            this.grpExportDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpExportDetails.Location = new System.Drawing.Point(0, 0);
            this.grpExportDetails.Name = "grpExportDetails";
            this.grpExportDetails.Size = new System.Drawing.Size(892, 109);
            this.grpExportDetails.TabIndex = 0;
            this.grpExportDetails.TabStop = false;
            this.grpExportDetails.Text = "Export Details";
            // 
            // cbExportByVIPComp
            // 
            this.cbExportByVIPComp.AutoSize = true;
            this.cbExportByVIPComp.Location = new System.Drawing.Point(496, 19);
            this.cbExportByVIPComp.Name = "cbExportByVIPComp";
            this.cbExportByVIPComp.Size = new System.Drawing.Size(137, 17);
            this.cbExportByVIPComp.TabIndex = 42;
            this.cbExportByVIPComp.Text = "Export by VIP Company";
            this.cbExportByVIPComp.UseVisualStyleBackColor = true;
            this.cbExportByVIPComp.CheckedChanged += new System.EventHandler(this.cbExportByVIPComp_CheckedChanged);
            // 
            // gbVIPComp
            // 
            this.gbVIPComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbVIPComp.Controls.Add(this.cbxVIPComp);
            this.gbVIPComp.Location = new System.Drawing.Point(496, 42);
            this.gbVIPComp.Name = "gbVIPComp";
            this.gbVIPComp.Size = new System.Drawing.Size(136, 50);
            this.gbVIPComp.TabIndex = 41;
            this.gbVIPComp.TabStop = false;
            this.gbVIPComp.Text = "VIP Company";
            // 
            // cbxVIPComp
            // 
            this.cbxVIPComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVIPComp.FormattingEnabled = true;
            this.cbxVIPComp.Location = new System.Drawing.Point(7, 19);
            this.cbxVIPComp.Name = "cbxVIPComp";
            this.cbxVIPComp.Size = new System.Drawing.Size(123, 21);
            this.cbxVIPComp.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radSummary);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnBuild);
            this.groupBox2.Controls.Add(this.radRecord);
            this.groupBox2.Controls.Add(this.btnExportFile);
            this.groupBox2.Location = new System.Drawing.Point(12, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(478, 47);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            // 
            // radSummary
            // 
            this.radSummary.AutoSize = true;
            this.radSummary.Location = new System.Drawing.Point(382, 19);
            this.radSummary.Name = "radSummary";
            this.radSummary.Size = new System.Drawing.Size(68, 17);
            this.radSummary.TabIndex = 37;
            this.radSummary.Text = "Summary";
            this.radSummary.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "or";
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(8, 13);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(120, 23);
            this.btnBuild.TabIndex = 35;
            this.btnBuild.Text = "Preview Export";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // radRecord
            // 
            this.radRecord.AutoSize = true;
            this.radRecord.Checked = true;
            this.radRecord.Location = new System.Drawing.Point(281, 19);
            this.radRecord.Name = "radRecord";
            this.radRecord.Size = new System.Drawing.Size(95, 17);
            this.radRecord.TabIndex = 37;
            this.radRecord.TabStop = true;
            this.radRecord.Text = "Record Report";
            this.radRecord.UseVisualStyleBackColor = true;
            // 
            // btnExportFile
            // 
            this.btnExportFile.Location = new System.Drawing.Point(155, 13);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(120, 23);
            this.btnExportFile.TabIndex = 36;
            this.btnExportFile.Text = "Export File";
            this.btnExportFile.UseVisualStyleBackColor = true;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboRoundingTo);
            this.groupBox1.Controls.Add(this.cboRoundingFrom);
            this.groupBox1.Controls.Add(this.cboDataType);
            this.groupBox1.Location = new System.Drawing.Point(638, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 82);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Type && Rounding";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(111, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "to";
            // 
            // cboRoundingTo
            // 
            this.cboRoundingTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoundingTo.FormattingEnabled = true;
            this.cboRoundingTo.Location = new System.Drawing.Point(133, 50);
            this.cboRoundingTo.Name = "cboRoundingTo";
            this.cboRoundingTo.Size = new System.Drawing.Size(92, 21);
            this.cboRoundingTo.TabIndex = 0;
            // 
            // cboRoundingFrom
            // 
            this.cboRoundingFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoundingFrom.FormattingEnabled = true;
            this.cboRoundingFrom.Items.AddRange(new object[] {
            "Up",
            "Down",
            "Don't Round"});
            this.cboRoundingFrom.Location = new System.Drawing.Point(18, 50);
            this.cboRoundingFrom.Name = "cboRoundingFrom";
            this.cboRoundingFrom.Size = new System.Drawing.Size(87, 21);
            this.cboRoundingFrom.TabIndex = 0;
            // 
            // cboDataType
            // 
            this.cboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataType.FormattingEnabled = true;
            this.cboDataType.Location = new System.Drawing.Point(18, 19);
            this.cboDataType.Name = "cboDataType";
            this.cboDataType.Size = new System.Drawing.Size(207, 21);
            this.cboDataType.TabIndex = 0;
            this.cboDataType.SelectedIndexChanged += new System.EventHandler(this.cboDataType_SelectedIndexChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(290, 19);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 23;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "to";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(12, 19);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 21;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 109);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(892, 491);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvExport);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(884, 465);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvExport
            // 
            this.dgvExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExport.Location = new System.Drawing.Point(3, 3);
            this.dgvExport.Name = "dgvExport";
            this.dgvExport.Size = new System.Drawing.Size(878, 459);
            this.dgvExport.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbLoading);
            this.tabPage2.Controls.Add(this.ppcPreview);
            this.tabPage2.Controls.Add(this.btnPrint);
            this.tabPage2.Controls.Add(this.btnUpdateReport);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(884, 465);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Print";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbLoading
            // 
            this.gbLoading.Controls.Add(this.label15);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(427, 2);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 17;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Building Report";
            this.gbLoading.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(61, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(68, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ppcPreview
            // 
            this.ppcPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ppcPreview.Location = new System.Drawing.Point(6, 48);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new System.Drawing.Size(845, 320);
            this.ppcPreview.TabIndex = 16;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(730, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(112, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Print Report ->";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpdateReport
            // 
            this.btnUpdateReport.Location = new System.Drawing.Point(608, 16);
            this.btnUpdateReport.Name = "btnUpdateReport";
            this.btnUpdateReport.Size = new System.Drawing.Size(112, 23);
            this.btnUpdateReport.TabIndex = 14;
            this.btnUpdateReport.Text = "Preview Report ->";
            this.btnUpdateReport.UseVisualStyleBackColor = true;
            this.btnUpdateReport.Click += new System.EventHandler(this.btnUpdateReport_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new System.Drawing.Point(212, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 43);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pages";
            // 
            // btnPageNext
            // 
            this.btnPageNext.Location = new System.Drawing.Point(147, 14);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(36, 23);
            this.btnPageNext.TabIndex = 4;
            this.btnPageNext.Text = ">";
            this.btnPageNext.UseVisualStyleBackColor = true;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click_1);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.Location = new System.Drawing.Point(13, 14);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(36, 23);
            this.btnPagePrevious.TabIndex = 3;
            this.btnPagePrevious.Text = "<";
            this.btnPagePrevious.UseVisualStyleBackColor = true;
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click_1);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(55, 16);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(86, 18);
            this.lblCurrentPage.TabIndex = 1;
            this.lblCurrentPage.Text = "- of -";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblZoom);
            this.groupBox3.Controls.Add(this.btnZoomIn);
            this.groupBox3.Controls.Add(this.btnZoomOut);
            this.groupBox3.Location = new System.Drawing.Point(6, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 43);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zoom";
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(49, 20);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(36, 18);
            this.lblZoom.TabIndex = 6;
            this.lblZoom.Text = "100%";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(90, 15);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 23);
            this.btnZoomIn.TabIndex = 2;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click_1);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(6, 15);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 23);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 555);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 45);
            this.panel1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(394, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 38);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // ucExportLeave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grpExportDetails);
            this.Name = "ucExportLeave";
            this.Size = new System.Drawing.Size(892, 600);
            this.grpExportDetails.ResumeLayout(false);
            this.grpExportDetails.PerformLayout();
            this.gbVIPComp.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
