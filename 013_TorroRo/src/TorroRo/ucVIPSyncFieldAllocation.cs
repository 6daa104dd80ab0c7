/*
 * Builds a form that maps each custom field, except ID 15, to one VIP column for a single payroll
 * company, and saves those choices back to the database. The constructor loads the fields and
 * reports progress, then LoadData adds one label and one combo box row per field through
 * AddCombination. Each combo is preselected from the company's saved mappings, or from
 * GetDefaultValue when the company has none. btnSave_Click finds each field again through the
 * combo's Tag, deletes the company's old mappings, inserts the new ones and raises Saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using IXLEVEX;

namespace TorroRo
{
    public partial class ucVIPSyncFieldAllocation : UserControl
    {
        /// <summary>
        /// Ordered by isFixed then DisplayIndex, and this order sets the order of the rows in the
        /// table.
        /// </summary>
        private CLanvatiaCustomFieldList lanvatiaFields;


        public event Action Saved;

        private CVIPPayrolCompany VIPCompany { get; set; }
        /// <summary>
        /// Field initializers run before the constructor body. The order by type then name is the
        /// item order of every combo, so index 0 is always the first row of this query.
        /// </summary>
        CVIPColumnList VIPColumnList = new CVIPColumnList("Select * from tblVIPColumn Order By VIPColumnTypeID, [Name]");

        /// <summary>
        /// Shared by each label and each combo; the height is applied to labels only.
        /// </summary>
        int controlWidth = 255;
        int controlHeight = 30;  
        
        /// <summary>
        /// The worker passed in must have WorkerReportsProgress enabled, or ReportProgress throws
        /// InvalidOperationException.
        /// </summary>
        public ucVIPSyncFieldAllocation(CVIPPayrolCompany company, BackgroundWorker bwLoad)
        {
            InitializeComponent();
            VIPCompany = company;
            lanvatiaFields = new CLanvatiaCustomFieldList("select * from tblLanvatiaCustomField order by isFixed, DisplayIndex ");

            // A company code that is integer text is reported as the progress value; any other
            // code reports 0.
            int iCompany;
            int.TryParse(VIPCompany.Name, out iCompany);
            bwLoad.ReportProgress(iCompany);
            
            // LoadData must come after VIPCompany and lanvatiaFields are set, because it reads
            // both.
            LoadData();
        }

        #region Private Methods
        void LoadData()
        {
            lblHeading.Text = "Current Company: " + VIPCompany.Name;

            // Field 15 gets no row, so a save never writes a mapping for it.
            foreach (CLanvatiaCustomField field in lanvatiaFields.Where(x => x.LanvatiaCustomFieldID != 15) )
            {
                CVIPColumn value=null;
                // This count covers the whole company, not each field. Once any mapping is saved,
                // a field with no saved row gets null and its combo falls back to index 0 instead
                // of its default.
                if (VIPCompany.LanvatiaCustomFieldVIPColumns.Count == 0)
                {
                    value = GetDefaultValue(field);
                }  
                else
                {
                    CLanvatiaCustomFieldVIPColumn dispValue = VIPCompany.LanvatiaCustomFieldVIPColumns.FirstOrDefault(x => x.LanvatiaCustomFieldID == field.LanvatiaCustomFieldID);
                    if (dispValue != null)
                        value  = dispValue.VIPColumn;
                }
                AddCombination(field, value);
            }
        }

        /// <summary>
        /// Maps a field ID to a fixed VIP column ID. For example, field 2 gives column 3. If that
        /// column is not in VIPColumnList, FirstOrDefault returns null and the combo shows its
        /// first item. Fields 10, 13 and 14 all map to column 19.
        /// </summary>
        private CVIPColumn GetDefaultValue(CLanvatiaCustomField nakofield)
        {
            if (nakofield.LanvatiaCustomFieldID == 1)
            { 
                //Lanvatia, Old LANVATIA
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 15);
            }
            else if (nakofield.LanvatiaCustomFieldID == 2)
            {
                //ClockNumber <-> EmployeeCode
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 3);
            }
            else if (nakofield.LanvatiaCustomFieldID == 3)
            {
                //PersonnelNumber <-> SecondaryID
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 5);
            }
            else if (nakofield.LanvatiaCustomFieldID == 4)
            {
                //Surname <-> LastName
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID ==7);
            }
            else if (nakofield.LanvatiaCustomFieldID == 5)
            {
                //Initial <-> Initials
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 6);
            }
            else if (nakofield.LanvatiaCustomFieldID == 6)
            {
                //Department <-> DepartmentDescription
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 10);
            }
            else if (nakofield.LanvatiaCustomFieldID == 7)
            {
                //SubDepartment <-> SubDepartmentDescription
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 11);
            }
            else if (nakofield.LanvatiaCustomFieldID == 8)
            {
                //ConditionsOfService <-> EmployeeCategory
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 20);
            }
            else if (nakofield.LanvatiaCustomFieldID == 9)
            {
                //EmployeeType <-> EmployeeCategoryDescription
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 22);
            }
            else if (nakofield.LanvatiaCustomFieldID == 10)
            {
                //Position <-> Occupation
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 19);
            }
            else if (nakofield.LanvatiaCustomFieldID == 11)
            {
                //Position Description <-> OccupationDescription
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID ==24);
            }
            else if (nakofield.LanvatiaCustomFieldID == 12)
            {
                //Shift <-> TimeCategory
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID ==16);
            }
            else if (nakofield.LanvatiaCustomFieldID == 13)
            {
                //Security Level <-> Occupation
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 19);
            }
            else if (nakofield.LanvatiaCustomFieldID == 14)
            {
                //Wage Class <-> Occupation
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 19);
            }
            else if (nakofield.LanvatiaCustomFieldID == 16)
            {
                //Rate <-> CostCenterCode
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 2);
            }
            else
            {
                // Any field ID not matched above, including IDs above 16, falls back to column 19.
                return VIPColumnList.FirstOrDefault(x => x.VIPColumnID == 19);
            }
        }

        private Label GetLabel(string sText)
        {
            return new Label()
            {
                AutoSize = false,
                Size = new Size(controlWidth, controlHeight),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = sText
            };
        }

        /// <summary>
        /// The label is added before the combo so that, in the two-column table, the label sits on
        /// the left and its combo on the right of the same row.
        /// </summary>
        void AddCombination( CLanvatiaCustomField lanvatiaField, CVIPColumn selectedItem)
        {
            tlpApplications.Controls.Add(GetLabel(lanvatiaField.Name));
            tlpApplications.Controls.Add(GetComboBox(lanvatiaField,  selectedItem));
        }

        /// <summary>
        /// Each combo holds the same CVIPColumn objects from VIPColumnList, so the saved or default
        /// column is matched against those objects when it is selected.
        /// </summary>
        private ComboBox GetComboBox(CLanvatiaCustomField lanvatiaField, CVIPColumn selectedItem)
        {
            ComboBox cmb = new ComboBox();
            
            foreach (CVIPColumn col in VIPColumnList)
            {
                cmb.Items.Add(col);
            }
            // DropDownList stops typed text, so SelectedItem can only be one of the listed
            // columns.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Name = lanvatiaField.Name;
            // btnSave_Click reads the field back from Tag, so the Tag must hold the
            // CLanvatiaCustomField.
            cmb.Tag = lanvatiaField;
            if (selectedItem != null)
                cmb.SelectedItem = selectedItem;
            else
                cmb.SelectedIndex = 0;
            cmb.Width = controlWidth;
            return cmb;
        }

        /// <summary>
        /// Returns the columns of the given type plus every column of type 2. For example, ListType
        /// 3 returns the type 3 and type 2 columns in list order.
        /// </summary>
        private List<CVIPColumn> LoadList(int ListType)
        {
            List<CVIPColumn> retValues = new List<CVIPColumn>();
            foreach (CVIPColumn item  in VIPColumnList)
            {
                if (ListType == item.VIPColumnTypeID || item.VIPColumnTypeID == 2)
                    retValues.Add(item);
            }
            return retValues;
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            CSetting.SetValue("FieldAllocations_Set", "TRUE");
            CAccess access = new CAccess();
            // All of the company's rows are deleted first, so a save replaces the whole mapping
            // rather than merging with it.
            access.ExecuteDelete("Delete from tblLanvatiaCustomFieldVIPColumn where VIPPayrolCompanyID = " + VIPCompany.VIPPayrolCompanyID );

            foreach (Control control in tlpApplications.Controls)
            {
                // Only combos carry mappings; the labels in the same table are skipped.
                if (control is ComboBox)
                {
                    ComboBox cmb = (ComboBox)control;
                    CLanvatiaCustomField field = cmb.Tag as CLanvatiaCustomField;
                    CVIPColumn columnvalue = cmb.SelectedItem as CVIPColumn;
                    // Only columns with a type above 1 are stored. A field left on a type 0 or 1
                    // column gets no row, so on the next load it shows index 0.
                    if (columnvalue.VIPColumnTypeID  > 1)
                    {
                        CLanvatiaCustomFieldVIPColumn nakofield = new CLanvatiaCustomFieldVIPColumn()
                        {
                            VIPColumnID = columnvalue.VIPColumnID,
                            LanvatiaCustomFieldID = field.LanvatiaCustomFieldID,
                            VIPPayrolCompanyID = VIPCompany.VIPPayrolCompanyID
                        };
                        nakofield.Save();
                    }
                }
            }
            MessageBox.Show("Settings saved successfully.");
            // Saved is raised only after the modal message box is closed, and only when it has
            // subscribers.
            if (Saved != null)
                Saved();
        }
    }
}
