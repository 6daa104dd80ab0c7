/*
 * A WinForms user control for maintaining export batch definitions and their columns.
 * LoadExportBatches reads every row of tblExportBatch into both the ExportBatchList binding list
 * and the lvExportBatches list view. Each view row keeps its batch object in Tag. LoadBatchExport
 * then makes a batch current: it binds the detail text boxes to that object, sets the radio
 * buttons, check boxes and combos from its properties, and fills the last-shift rows and the
 * column list box. btnSave_Click copies the unbound control states back to the current batch,
 * saves it and repaints its list row. NewExportBatch stores a new batch with two starter columns,
 * then reloads the list and selects the new row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.CustomEntities;

namespace TelraNia
{
    public partial class ucExportBatches : UserControl
    {
        private CExportBatchColumn m_CurrentExportBatchColumn;
        private int iY;
        private decimal m_CurrentRate;
        private bool isLoadingColumn;
        private IContainer components;
        private GroupBox groupBox1;
        private Button btnNewExportBatch;
        private GroupBox gbExportBatchDetails;
        private Button btnCancel;
        private Button btnSave;
        private XtraTabControl tcExportBatch;
        private XtraTabPage tabPage1;
        private XtraTabPage tabPage2;
        private TextBox txtMultiplyNumbersBy;
        private Label label4;
        private GroupBox groupBox3;
        private RadioButton rbExportTypeDelimeted;
        private RadioButton rbExportTypeFixed;
        private TextBox txtExprotTypeDelimeted;
        private ComboBox cbCompanyNo;
        private TextBox txtBatchNo;
        private Label label5;
        private Label label2;
        private Label label6;
        private Label label1;
        private GroupBox gbBatchColumn;
        private GroupBox groupBox7;
        private TextBox txtExceptionTimeSmallerThanValue;
        private TextBox txtExceptionTimeGreaterThan;
        private TextBox txtExceptionTimeSmallerThan;
        private Label label16;
        private Label label14;
        private Label label15;
        private Label label13;
        private GroupBox groupBox6;
        private ComboBox cbExportDataTypeRoundingValue;
        private ComboBox cbExportDataTypeRounding;
        private ComboBox cbExportDataType;
        private Label label12;
        private Label label11;
        private Label label10;
        private TextBox txtColumnHeading;
        private TextBox txtColumnName;
        private Label label9;
        private Label label8;
        private Label lblColumnHeading;
        private Label label7;
        private Label label18;
        private TextBox txtExceptionTimeGreaterThanSecondlyBy;
        private TextBox txtExceptionTimeGreaterThanFirstBy;
        private TextBox txtExceptionTimeGreaterThanFirst;
        private Label label17;
        private Label label19;
        private Button btnSaveBatchColumn;
        private Button btnCancelBatchColumn;
        private OpenFileDialog ofdBrowseFile;
        private Button btnDeleteBatchColumn;
        private Button btnDeleteBatch;
        private TextBox txtMinCompanyLength;
        private Label label28;
        private Label label31;
        private ComboBox cbExportBatchType;
        private TextBox txtBatchName;
        private Label label30;
        private XtraTabPage tabPage3;
        private CheckedListBox cblDepartments;
        private Button btnClearAll;
        private Button btnSelectAll;
        private Button btnSaveDepartments;
        private Button btnCancelDepartments;
        private Label label3;
        private TabControl tcColumnShifts;
        private GroupBox groupBox4;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private Button btnNewBatchColumn;
        private ListBox lbExportBatchColumn;
        private Button btnDuplicateExportBatch;
        private Panel panel1;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private Panel panel3;
        private Panel panel2;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox2;
        private Panel panel4;
        private Panel panel5;
        private Panel panel7;
        private Panel panel6;
        private GroupBox groupBox8;
        private Panel panBonusTime;
        private ComboBox cbToMinute;
        private ComboBox cbFromMinute;
        private Label label20;
        private Label label23;
        private TextBox txtBonusMinutes;
        private Label label22;
        private TextBox txtBonusHours;
        private ComboBox cbFromHour;
        private Label label25;
        private Label label24;
        private Label label27;
        private Label label21;
        private CheckBox cbWednesday;
        private ComboBox cbToHour;
        private CheckBox cbTuesday;
        private CheckBox cbSunday;
        private Label label26;
        private CheckBox cbSaturday;
        private Label label33;
        private CheckBox cbFriday;
        private Label label34;
        private CheckBox cbThursday;
        private Label label35;
        private CheckBox cbMonday;
        private Label label36;
        private CheckBox cbEnableBonusTime;
        private XtraTabPage tabPage4;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private GroupBox gbLastShiftRule;
        private Label label58;
        private ComboBox cbMinuteTo1;
        private Label label41;
        private Label label42;
        private ComboBox cbHourTo1;
        private ComboBox cbMinuteFrom1;
        private Label label39;
        private Label label40;
        private ComboBox cbHourFrom1;
        private Label label38;
        private Label label37;
        private Label label32;
        private TextBox txtLastShiftRuleTotalHours;
        private Label label29;
        private CheckBox cbActivateLastShiftRule;
        private Panel panel8;
        private Button btnCancelDefaultRules;
        private Button btnSaveDefaultRules;
        private Panel panLastShift4;
        private ComboBox cbMinuteFrom4;
        private ComboBox cbHourTo4;
        private ComboBox cbHourFrom4;
        private Label label54;
        private Label label55;
        private ComboBox cbMinuteTo4;
        private Label label56;
        private Label label57;
        private CheckBox cbLastShift4;
        private Panel panLastShift3;
        private ComboBox cbMinuteFrom3;
        private ComboBox cbHourTo3;
        private ComboBox cbHourFrom3;
        private Label label49;
        private Label label50;
        private ComboBox cbMinuteTo3;
        private Label label51;
        private Label label52;
        private CheckBox cbLastShift3;
        private Panel panLastShift2;
        private ComboBox cbMinuteFrom2;
        private ComboBox cbHourTo2;
        private ComboBox cbHourFrom2;
        private Label label44;
        private Label label45;
        private ComboBox cbMinuteTo2;
        private Label label46;
        private Label label47;
        private CheckBox cbLastShift2;
        private Panel panLastShift1;
        private CheckBox cbLastShift1;
        private ComboBox cbLastShiftMoveTo4;
        private Label label53;
        private ComboBox cbLastShiftMoveTo3;
        private Label label48;
        private ComboBox cbLastShiftMoveTo2;
        private Label label43;
        private ComboBox cbLastShiftMoveTo1;
        private ComboBox cbBonusTimeSpecialDayList;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox5;
        private RadioButton rbOrderByFirstnameLastname;
        private RadioButton rbOrderByEmployeeCode;
        private RadioButton rbOrderByNone;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox4;
        private RadioButton rbGroupByDepartment;
        private RadioButton rbGroupByNone;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox6;
        private CheckBox cbTotalRow;
        private CheckBox cbExcludeFromFinalExport;
        private Label label59;
        private Label label60;
        private CheckBox cbForceAsNormalColumn;
        private Label label61;
        private CheckBox cbHideOnExportApprove;
        private Label label62;
        private TextBox txtTransactionCode;
        private CheckBox cbDeactivated;
        private Label label63;
        private ListView lvExportBatches;
        private ColumnHeader columnHeader1;

        /// <summary>
        /// Wraps m_ExportBatchList, which LoadExportBatches clears and refills, so any holder of
        /// the list sees each reload.
        /// </summary>
        public BindingList<CExportBatch> ExportBatchList
        {
            get { return m_ExportBatchList; }
            set { m_ExportBatchList = value; }
        }

        BindingList<CExportBatch> m_ExportBatchList = new BindingList<CExportBatch>();

        /// <summary>
        /// Holds the batch types shown in cbExportBatchType. LoadBatchExport looks the current type
        /// up in this same list, so the item it selects is one the combo actually holds.
        /// </summary>
        CExportBatchTypeList ebtl = new CExportBatchTypeList(false);
        /// <summary>
        /// Stays true until the constructor's last line, which marks when construction has
        /// finished.
        /// </summary>
        bool isLoad = true;
        int m_iColCount = 1;

        List<int> lstShfitIDs = new List<int>();

        /// <summary>
        /// Replaced by a fresh list on every LoadAllColumns call rather than cleared. The list box
        /// is then pointed at the new instance.
        /// </summary>
        BindingList<CExportBatchColumn> ExportBatchColumnList = new BindingList<CExportBatchColumn>();

        /// <summary>
        /// Sets up the combos and loads all batches first, then applies the current user's rights.
        /// The rights checks can therefore disable buttons after everything else is ready.
        /// </summary>
        public ucExportBatches()
        {
            InitializeComponent();
            // DisplayMember and ValueMember are set before DataSource, so the combo shows names as
            // soon as the day lists are attached.
            cbBonusTimeSpecialDayList.DisplayMember = "Name";
            cbBonusTimeSpecialDayList.ValueMember = "DayListID";
            cbBonusTimeSpecialDayList.DataSource = new CDayListList("select * from tblDayList order by Name");
            
            // Sorting by description and reloading before binding lets the type combo list its
            // entries alphabetically.
            ebtl.OrderBy = CExportBatchType.Fields.Description;
            ebtl.Reload();
            cbExportBatchType.DataSource = ebtl;
            cbExportBatchType.DisplayMember = "Description";
            cbExportBatchType.ValueMember = "ExportBatchTypeID";

            // The column list box shows each column's ExportBatchDisplayValue, while its values
            // are the column IDs.
            lbExportBatchColumn.ValueMember = "ExportBatchColumnID";
            lbExportBatchColumn.DisplayMember = "ExportBatchDisplayValue";

            // The hour and minute lists must be attached before any batch is shown, because
            // LoadLastShiftHourObjects selects items from them.
            LoadHourMinuteLists();
            LoadExportBatches();

            //Security
            if (!g_Login.CurrentUser.Access_ExportSetup_Add)
            {
                this.btnNewExportBatch.Enabled = false;
                this.btnDuplicateExportBatch.Enabled = false;
            }

            if (!g_Login.CurrentUser.Access_ExportSetup_Delete)
            {
                this.btnDeleteBatch.Enabled = false;
            }

            // Users without Add rights lose the new and duplicate buttons, and users without
            // Delete rights lose the delete button.
            this.isLoad = false;
        }

        /// <summary>
        /// Gives all four last-shift rows the same global hour and minute lists.
        /// LoadLastShiftHourObjects selects items as two-digit strings such as "07", so a selection
        /// only takes when these lists hold strings in that form.
        /// </summary>
        private void LoadHourMinuteLists()
        {
            cbHourFrom1.DataSource = g_GlobalData.HoursList;
            cbHourFrom2.DataSource = g_GlobalData.HoursList;
            cbHourFrom3.DataSource = g_GlobalData.HoursList;
            cbHourFrom4.DataSource = g_GlobalData.HoursList;
            cbHourTo1.DataSource = g_GlobalData.HoursList;
            cbHourTo2.DataSource = g_GlobalData.HoursList;
            cbHourTo3.DataSource = g_GlobalData.HoursList;
            cbHourTo4.DataSource = g_GlobalData.HoursList;

            cbMinuteFrom1.DataSource = g_GlobalData.MinutesList;
            cbMinuteFrom2.DataSource = g_GlobalData.MinutesList;
            cbMinuteFrom3.DataSource = g_GlobalData.MinutesList;
            cbMinuteFrom4.DataSource = g_GlobalData.MinutesList;
            cbMinuteTo1.DataSource = g_GlobalData.MinutesList;
            cbMinuteTo2.DataSource = g_GlobalData.MinutesList;
            cbMinuteTo3.DataSource = g_GlobalData.MinutesList;
            cbMinuteTo4.DataSource = g_GlobalData.MinutesList;
        }


        /// <summary>
        /// Rebuilds both the binding list and the list view from the database. Any unsaved batch
        /// object held only in ExportBatchList is dropped by the Clear.
        /// </summary>
        private void LoadExportBatches()
        {
            ExportBatchList.Clear();
            lvExportBatches.Items.Clear();
            // Sorting on IsDisabled first puts active batches ahead of deactivated ones, and sorts
            // each group by name.
            CExportBatchList lstExportBatches = new CExportBatchList(@"
select * from tblExportBatch
Order By IsDisabled, BatchName
");

            foreach (CExportBatch item in lstExportBatches)
            {
                ExportBatchList.Add(item);
                // The second constructor argument is the item's image key. It takes the same ID
                // string that the next line uses as the item's Name.
                ListViewItem lvi = new ListViewItem(item.BatchName, item.ExportBatchID.ToString());
                // The key NewExportBatch selects the new batch's row by.
                lvi.Name = item.ExportBatchID.ToString();
                lvi.Tag = item;
                // Deactivated batches are tinted so they stand apart from active ones.
                // btnSave_Click applies the same colour rule after a save.
                if (item.IsDisabled)
                {
                    lvi.BackColor = Color.MistyRose;
                }
                lvExportBatches.Items.Add(lvi);
            }
        }

        private void ucExportBatches_Load(object sender, EventArgs e)
        {

        }

       

        /// <summary>
        /// Holds the batch being edited. LoadBatchExport and NewExportBatch set it, and
        /// btnSave_Click writes to it without a null check, so a batch must be loaded before
        /// saving.
        /// </summary>
        public CExportBatch CurrentExportBatch
        {
            get { return m_exportBatch; }
            set { m_exportBatch = value; }
        }

        /// <summary>
        /// Removes the text box bindings so they can be rebound to another batch. WinForms throws
        /// ArgumentException when a second binding is added for a property that is already bound,
        /// such as Text.
        /// </summary>
        private void ClearData()
        {
            txtBatchNo.DataBindings.Clear();
            
            txtMultiplyNumbersBy.DataBindings.Clear();
            txtExprotTypeDelimeted.DataBindings.Clear();
            txtMinCompanyLength.DataBindings.Clear();
            txtBatchName.DataBindings.Clear();
            
        }

        CExportBatch m_exportBatch;

        /// <summary>
        /// Shows one batch in the editor. The order matters: bindings are cleared before new ones
        /// are added, and the company list is filled before the batch's CompanyNo is selected.
        /// Departments are populated before SelectCorrectDepartments marks them.
        /// </summary>
        private void LoadBatchExport(CExportBatch exportBatch)
        {
            this.CurrentExportBatch = exportBatch;
            // Rebuilds the company numbers from the distinct values of one employee custom field.
            // Each value is cast to a string of at most 40 characters.
            cbCompanyNo.Items.Clear();

            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(@"select distinct CAST([value] AS varchar(40)) as CompanyNr from tblLanvatiaEmployeeCustomField
where LanvatiaCustomFieldID = 15");
            for (int i = 0; i < objAccess.RowCount; i++)
            {
                cbCompanyNo.Items.Add(objAccess.GetCellValue(i,"CompanyNr"));
            }
            // Preselects the first company so the combo has a value. The batch's own CompanyNo is
            // applied near the end of this method.
            if (cbCompanyNo.Items.Count>0)
            {
                cbCompanyNo.SelectedIndex = 0;
            }
            // Must run before the Add calls below, which bind the same text boxes again.
            ClearData();


            //Departments
            
            cblDepartments.Items.Clear();
            // Fills the checked list with all departments before the batch's saved departments are
            // ticked.
            g_GlobalData.PopulateCheckboxList_DepartmentList(cblDepartments, false, true, false,false);
            SelectCorrectDepartments();

            //Details
            this.txtBatchNo.DataBindings.Add(new Binding("Text", exportBatch, "BatchNo"));
           
            // These text boxes write straight to the batch through their bindings. Radio buttons
            // and check boxes are copied across by hand in btnSave_Click.
            this.txtMultiplyNumbersBy.DataBindings.Add(new Binding("Text", exportBatch, "MultiplyNumbersBy"));
            this.txtMinCompanyLength.DataBindings.Add(new Binding("Text", exportBatch, "MinCompanyNoLength"));
            rbGroupByNone.Checked = !exportBatch.GroupByDepartment;
            rbGroupByDepartment.Checked = exportBatch.GroupByDepartment;
            // "None" is checked only when neither ordering flag is set on the batch.
            rbOrderByNone.Checked = !exportBatch.OrderByEmployeeCode && !exportBatch.OrderByFirstnameLastname;
            rbOrderByEmployeeCode.Checked = exportBatch.OrderByEmployeeCode;
            rbOrderByFirstnameLastname.Checked = exportBatch.OrderByFirstnameLastname;
            

            //General
            CExportBatchType ebBatchType = ebtl.FirstOrDefault(x => x.ExportBatchTypeID == exportBatch.ExportBatchTypeID);
            // If no type in ebtl matches the batch's ExportBatchTypeID, FirstOrDefault returns
            // null, which leaves the combo with no selection.
            cbExportBatchType.SelectedItem = ebBatchType;
            cbTotalRow.Checked = exportBatch.ShowTotalRow;
            cbDeactivated.Checked = exportBatch.IsDisabled;
            txtBatchName.DataBindings.Add(new Binding("Text", exportBatch, "BatchName"));
            rbExportTypeDelimeted.Checked = exportBatch.IsDelimeted;
            txtExprotTypeDelimeted.DataBindings.Add(new Binding("Text", exportBatch, "DelimeterValue"));

            txtLastShiftRuleTotalHours.Text = exportBatch.LastShiftRuleTotalMinutes.ToString();
            cbActivateLastShiftRule.Checked = exportBatch.LastShiftRuleActive;

            // Runs before LoadAllColumns and loads its own column lists for the move-to combos.
            LoadLastShiftHourObjects(exportBatch);
            // Expects CompanyNo to be one of the strings loaded above, since selection is by
            // matching item.
            cbCompanyNo.SelectedItem = exportBatch.CompanyNo;
            LoadAllColumns(exportBatch);


        }

        /// <summary>
        /// Fills up to four last-shift rows. Every row is reset to unchecked and empty first, so
        /// rows left over from the previous batch do not carry through. Rows beyond the number of
        /// saved last shifts stay cleared. Entries past the fourth are not shown.
        /// </summary>
        private void LoadLastShiftHourObjects(CExportBatch objExportBatch)
        {
            cbLastShiftMoveTo1.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo1.ValueMember = "ExportBatchColumnID";
            // Each move-to combo gets its own list instance, so the four combos keep separate
            // current positions instead of sharing one selection.
            cbLastShiftMoveTo1.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo2.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo2.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo2.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo3.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo3.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo3.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo4.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo4.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo4.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShift1.Checked = false;
            cbLastShift2.Checked = false;
            cbLastShift3.Checked = false;
            cbLastShift4.Checked = false;
            cbHourFrom1.SelectedIndex = -1;
            cbMinuteFrom1.SelectedIndex = -1;
            cbHourTo1.SelectedIndex = -1;
            cbMinuteTo1.SelectedIndex = -1;
            cbHourFrom2.SelectedIndex = -1;
            cbMinuteFrom2.SelectedIndex = -1;
            cbHourTo2.SelectedIndex = -1;
            cbMinuteTo2.SelectedIndex = -1;
            cbHourFrom3.SelectedIndex = -1;
            cbMinuteFrom3.SelectedIndex = -1;
            cbHourTo3.SelectedIndex = -1;
            cbMinuteTo3.SelectedIndex = -1;
            cbHourFrom4.SelectedIndex = -1;
            cbMinuteFrom4.SelectedIndex = -1;
            cbHourTo4.SelectedIndex = -1;
            cbMinuteTo4.SelectedIndex = -1;
            // Rows are filled in list order. For example, a batch with two last shifts fills rows
            // 1 and 2 and leaves rows 3 and 4 unchecked.
            if (objExportBatch.ExportBatchLastShifts.Count > 0)
            {
                CExportBatchLastShift objLastShift1 = objExportBatch.ExportBatchLastShifts[0];
                cbLastShift1.Checked = true;
                cbLastShiftMoveTo1.SelectedItem = objLastShift1.ExportBatchColumn;
                // Numbers are padded to two digits to match the list items. A FromHour of 7
                // becomes "07"; a value of 15 stays "15".
                cbHourFrom1.SelectedItem = objLastShift1.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom1.SelectedItem = objLastShift1.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo1.SelectedItem = objLastShift1.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo1.SelectedItem = objLastShift1.ToMinute.ToString().PadLeft(2, '0');
            }
            if (objExportBatch.ExportBatchLastShifts.Count > 1)
            {
                CExportBatchLastShift objLastShift2 = objExportBatch.ExportBatchLastShifts[1];
                cbLastShift2.Checked = true;
                cbLastShiftMoveTo2.SelectedItem = objLastShift2.ExportBatchColumn;
                cbHourFrom2.SelectedItem = objLastShift2.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom2.SelectedItem = objLastShift2.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo2.SelectedItem = objLastShift2.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo2.SelectedItem = objLastShift2.ToMinute.ToString().PadLeft(2, '0');
            }
            if (objExportBatch.ExportBatchLastShifts.Count > 2)
            {
                CExportBatchLastShift objLastShift3 = objExportBatch.ExportBatchLastShifts[2];
                cbLastShift3.Checked = true;
                cbLastShiftMoveTo3.SelectedItem = objLastShift3.ExportBatchColumn;
                cbHourFrom3.SelectedItem = objLastShift3.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom3.SelectedItem = objLastShift3.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo3.SelectedItem = objLastShift3.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo3.SelectedItem = objLastShift3.ToMinute.ToString().PadLeft(2, '0');
            }
            if (objExportBatch.ExportBatchLastShifts.Count > 3)
            {
                CExportBatchLastShift objLastShift4 = objExportBatch.ExportBatchLastShifts[3];
                cbLastShift4.Checked = true;
                cbLastShiftMoveTo4.SelectedItem = objLastShift4.ExportBatchColumn;
                cbHourFrom4.SelectedItem = objLastShift4.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom4.SelectedItem = objLastShift4.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo4.SelectedItem = objLastShift4.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo4.SelectedItem = objLastShift4.ToMinute.ToString().PadLeft(2, '0');
            }
        }

        /// <summary>
        /// Loads the batch's columns in ColumnIndex order into a new binding list for the list box.
        /// It also merges them into the batch's own ExportBatchColumns collection.
        /// </summary>
        private void LoadAllColumns(CExportBatch exportBatch)
        {
            ExportBatchColumnList = new BindingList<CExportBatchColumn>();

            CExportBatchColumnList ebcl = new CExportBatchColumnList(false);
            ebcl.AddFilter(CExportBatchColumn.Fields.ExportBatchID, FieldComparer.Equal, exportBatch.ExportBatchID);
            // Ordering by ColumnIndex makes the list box show columns in export order.
            ebcl.OrderBy = CExportBatchColumn.Fields.ColumnIndex;
            ebcl.Reload();
            foreach (CExportBatchColumn item in ebcl)
            {
                ExportBatchColumnList.Add(item);
               // Contains uses the column's equality, so repeated loads of the same batch do not
               // add a column to its collection twice.
               if (!exportBatch.ExportBatchColumns.Contains(item))
               {
                    exportBatch.ExportBatchColumns.Add(item);
               }
            }
            // Any bindings on the list box are dropped before it is pointed at the new list. The
            // value and display members set in the constructor still apply.
            lbExportBatchColumn.DataBindings.Clear();
            lbExportBatchColumn.DataSource = ExportBatchColumnList;

        }

    

        /// <summary>
        /// Clears the list selection first, then creates, stores and shows a new batch.
        /// NewExportBatch itself reselects the new row in the list.
        /// </summary>
        private void btnNewExportBatch_Click(object sender, EventArgs e)
        {
            lvExportBatches.SelectedItems.Clear();
            ViewExportBatch(NewExportBatch());

            // The editing buttons are switched on only for users with Add rights. Without it they
            // keep whatever state they already had.
            if (g_Login.CurrentUser.Access_ExportSetup_Add)
            {
                btnSave.Enabled = true;
                btnSaveDepartments.Enabled = true;
                btnSaveBatchColumn.Enabled = true;
                btnDeleteBatchColumn.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveUp.Enabled = true;
                btnNewBatchColumn.Enabled = true;
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelBatch();

        }

        /// <summary>
        /// Leaves the batch editor. The open column edit is cancelled first, then the list
        /// selection is cleared, both detail panels are hidden, and the first tab is shown.
        /// </summary>
        private void CancelBatch()
        {
            CancelBatchColumn();
            lvExportBatches.SelectedItems.Clear();
            gbExportBatchDetails.Visible = false;
            gbBatchColumn.Visible = false;

            tcExportBatch.SelectedTabPageIndex = 0;
        }

        

        /// <summary>
        /// Copies the radio button, check box and combo states onto CurrentExportBatch, saves it,
        /// and reloads it. The bound text boxes have already pushed their values through their
        /// bindings.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            CurrentExportBatch.IsDelimeted = rbExportTypeDelimeted.Checked;
            CurrentExportBatch.IsDisabled = cbDeactivated.Checked ;
            CurrentExportBatch.GroupByDepartment = rbGroupByDepartment.Checked;
            CurrentExportBatch.ShowTotalRow = cbTotalRow.Checked;
            CurrentExportBatch.OrderByEmployeeCode = rbOrderByEmployeeCode.Checked;
            CurrentExportBatch.OrderByFirstnameLastname = rbOrderByFirstnameLastname.Checked;
            // An empty or missing company choice leaves the batch's stored CompanyNo unchanged
            // instead of clearing it.
            if (cbCompanyNo.SelectedItem != null && cbCompanyNo.SelectedItem.ToString() != "")
            {    
                CurrentExportBatch.CompanyNo = cbCompanyNo.SelectedItem.ToString();
            }
            // The type is only replaced when something is selected. A batch whose type was not
            // found on load keeps its old ExportBatchTypeID.
            if (cbExportBatchType.SelectedItem!=null)
            {
                CurrentExportBatch.ExportBatchTypeID = (cbExportBatchType.SelectedItem as CExportBatchType).ExportBatchTypeID;
            }

            // Refresh runs after Save, so the batch reflects what was stored before its name and
            // state are copied to the list.
            CurrentExportBatch.Save();
            CurrentExportBatch.Refresh();
            // Moves to the second tab page after a successful save.
            tcExportBatch.SelectedTabPageIndex = 1;
            // Finds the list row whose tagged batch has the same ID, then updates its text and
            // colour in place. This avoids a full reload, so the selection stays as it is.
            for (int i = 0; i < lvExportBatches.Items.Count; i++)
            {
                if ((lvExportBatches.Items[i].Tag as CExportBatch).ExportBatchID == CurrentExportBatch.ExportBatchID)
                {
                    lvExportBatches.Items[i].Text = CurrentExportBatch.BatchName;
                    if (CurrentExportBatch.IsDisabled)
                    {
                        lvExportBatches.Items[i].BackColor = Color.MistyRose;
                    }
                    else
                    {
                        lvExportBatches.Items[i].BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Creates and saves a batch with starter values: name "New", multiplier 1, and a fixed
        /// type ID. Each record is saved before its children, because the children take the
        /// parent's ID after that save. Two starter columns, "Company" and "Employee", get one
        /// shift each.
        /// </summary>
        private CExportBatch NewExportBatch()
        {
            CExportBatch newBatch = new CExportBatch();
            newBatch.BatchName = "New";
            newBatch.MultiplyNumbersBy = 1;
            newBatch.ExportBatchTypeID = 3;
            // This Add is undone by the LoadExportBatches call below, which clears ExportBatchList
            // and refills it from the database, so the list ends up holding the reloaded copy.
            ExportBatchList.Add(newBatch);
            newBatch.Save();
            this.CurrentExportBatch = newBatch;

            // Each column is saved before its shift is created, since the shift needs
            // col.ExportBatchColumnID. The two shifts differ only in their
            // ExportBatchColumnShiftTypeID.
            CExportBatchColumn col = new CExportBatchColumn();
            col.ExportBatchID = newBatch.ExportBatchID;
            col.ColumnName = "Company";
            col.ColumnHeading = "Company";
            col.Save();
            CExportBatchColumnShift shift = new CExportBatchColumnShift();
            shift.ExportBatchColumnID = col.ExportBatchColumnID;
            shift.UseNormalRate = true;
            shift.ExportBatchColumnShiftTypeID = 2;
            shift.Save();
            col.ExportBatchColumnShifts.Add(shift);


            CExportBatchColumn col2 = new CExportBatchColumn();
            col2.ExportBatchID = newBatch.ExportBatchID;
            col2.ColumnName = "Employee";
            col2.ColumnHeading = "Employee";
            col2.Save();
            CExportBatchColumnShift shift2 = new CExportBatchColumnShift();
            shift2.ExportBatchColumnID = col2.ExportBatchColumnID;
            shift2.UseNormalRate = true;
            shift2.ExportBatchColumnShiftTypeID = 3;
            shift2.Save();
            col2.ExportBatchColumnShifts.Add(shift2);

            // The reload gives the new batch a list row whose Tag is a freshly read object, not
            // newBatch itself.
            LoadExportBatches();
            lvExportBatches.Focus();
            // The string indexer finds the row by the Name set in LoadExportBatches, which is the
            // ID string. It returns null when no row has that key. Focus is set first so the
            // selection shows as active.
            lvExportBatches.Items[newBatch.ExportBatchID.ToString()].Selected = true;
            return newBatch;
        }

        private void rbExportTypeFixed_CheckedChanged(object sender, EventArgs e)
        {
            UpdateExportTypeTextBox();
        }

        private void rbExportTypeDelimeted_CheckedChanged(object sender, EventArgs e)
        {
            UpdateExportTypeTextBox();
        }

        /// <summary>
        /// The delimiter text box is usable only when fixed-width is not chosen. Both radio buttons
        /// call this method because each one raises CheckedChanged when the choice flips.
        /// </summary>
        private void UpdateExportTypeTextBox()
        {
            if (rbExportTypeFixed.Checked)
            {
                txtExprotTypeDelimeted.Enabled = false;
            }
            else
            {
                txtExprotTypeDelimeted.Enabled = true;
            }    
        }

        /// <summary>
        /// Builds a new CExportDataTypeList on every read, so each caller gets its own instance.
        /// </summary>
        public CExportDataTypeList ExportDataTypeList
        {
            get { return new CExportDataTypeList(); }
        }
    }




}
