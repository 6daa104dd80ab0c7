/*
 * Builds a labelled drop-down of export column choices and reports the user's pick. The choices
 * are header and separator rows, file entries, leave types, time totals, and a normal-rate and an
 * overtime-rate row for each shift. The constructor fills m_ShiftList in display order, filters it
 * by a rate value and by excluded shift IDs, binds it to cbShift and preselects an entry from a
 * given shift, leave type or load type code. cbShift_SelectedIndexChanged turns the chosen item
 * into the Selected flag and CurrentRate and raises ShiftSelected. Handlers can only attach after
 * construction, so selections made while the constructor binds and preselects update state without
 * raising the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX;

namespace TelraNia
{
    public partial class ucShiftSelection : UserControl
    {
        /// <summary>
        /// Only reached by callers through ExportBatchColumnShift; nothing in this class reads it.
        /// </summary>
        CExportBatchColumnShift m_ExportBatchColumnShift;
        /// <summary>
        /// Data source of cbShift; the order of the Add calls below is the order the user sees.
        /// </summary>
        List<TelraNia.ExportBatchColumnShiftItem> m_ShiftList = new List<ExportBatchColumnShiftItem>();
        IXLEVEX.CLeaveTypeList LeaveTypeList = new CLeaveTypeList();

        /// <summary>
        /// Keeps the constructor's dSelectedValue; this class never reads it again.
        /// </summary>
        public decimal LoadedRate { get; set; }
        /// <summary>
        /// Starts as the constructor argument and is overwritten with the picked item's flag, but
        /// only when ShiftSelected has handlers.
        /// </summary>
        public bool IsNormalRate { get; set; }
        public ExportBatchColumnShiftItem SelectedExportBatchColumn
        {
            get
            {
                // Null when nothing is selected.
                return cbShift.SelectedItem as ExportBatchColumnShiftItem;
            }
        }
        
       /// <summary>
       /// lstShiftID lists shift IDs to leave out. A dSelectedValue of 0 means no rate filter; any
       /// other value keeps only shift rows whose rate equals it, and 1 also keeps the leave rows.
       /// For example, with 1.5, a shift with multiplier 1.5 and overtime multiplier 2 is listed
       /// only by its normal-rate row.
       /// </summary>
       public ucShiftSelection(List<int> lstShiftID,  IXLEVEX.CShift selectedShift = null,  IXLEVEX.CLeaveType selectedLeaveType = null , bool isNormalRate = true ,decimal dSelectedValue=0, int loadType = 1 )
        {
            InitializeComponent();
            LoadedRate = dSelectedValue ;
            IsNormalRate = isNormalRate;
            
           
            IXLEVEX.CShiftList shifts = new IXLEVEX.CShiftList();

            // With no preselection this first row is what the combo shows.
            m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, 1, "Select One/None", ExportBatchColumnShiftItem.ItemType.SelectOneNone));
            m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "---------------", ExportBatchColumnShiftItem.ItemType.SelectOneNone));
            // The two file entries and the short, bonus and total entries exist only when
            // dSelectedValue is 0, so a preselect by name finds nothing otherwise.
            if (dSelectedValue == 0)
            {
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "Biostar Company", ExportBatchColumnShiftItem.ItemType.CompanyFile));
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "Biostar Employee", ExportBatchColumnShiftItem.ItemType.EmployeeFile));
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "---------------", ExportBatchColumnShiftItem.ItemType.SelectOneNone));
            }
            if (dSelectedValue == 0 || dSelectedValue == 1)
            {
                AddLeave();
            }
            if (dSelectedValue == 0)
            {
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "Short Time", ExportBatchColumnShiftItem.ItemType.ShortTime));
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "Bonus Time", ExportBatchColumnShiftItem.ItemType.Bonus));
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "Total", ExportBatchColumnShiftItem.ItemType.Total));
                m_ShiftList.Add(new ExportBatchColumnShiftItem(null, null, true, -1, "---------------", ExportBatchColumnShiftItem.ItemType.SelectOneNone));
            }
            
            ExportBatchColumnShiftItem selectedItem = null;
            foreach (var shift in shifts)
            {
                // Shifts whose ID is in lstShiftID get no rows at all.
                if (!lstShiftID.Contains(shift.ShiftID))
                {
                    var normalRateShift = new ExportBatchColumnShiftItem(shift, null, true, shift.SalaryMultiplier,"",ExportBatchColumnShiftItem.ItemType.Shift );
                    // The normal row is marked only when isNormalRate and the overtime row only
                    // when it is false, so at most one row of the pair becomes selectedItem.
                    if (selectedShift != null && selectedShift.ShiftID == shift.ShiftID)
                    {
                        if(isNormalRate)
                        {
                            normalRateShift.Selected = true;
                            selectedItem = normalRateShift;
                       
                        }
                    }
               

                    var overtimeRateShift = new ExportBatchColumnShiftItem(shift, null, false, shift.SalaryMultiplier_Overtime,"",ExportBatchColumnShiftItem.ItemType.Shift );
                    if (selectedShift != null && selectedShift.ShiftID == shift.ShiftID && !isNormalRate)
                    {
                        overtimeRateShift.Selected = true;
                        selectedItem = overtimeRateShift;
                        
                    }

                    // Each rate row is filtered on its own, so a shift may appear with only one of
                    // its two rows.
                    if (dSelectedValue == 0  || shift.SalaryMultiplier == dSelectedValue )
                    {
                        m_ShiftList.Add(normalRateShift);

                    }

                    if (dSelectedValue == 0  || shift.SalaryMultiplier_Overtime == dSelectedValue )
                    {
                        m_ShiftList.Add(overtimeRateShift);

                    }

                }
            }

            // Binding runs only after the list is complete, and setting DataSource can itself
            // raise SelectedIndexChanged for the first row.
            cbShift.DataSource = m_ShiftList;
            cbShift.DisplayMember = "DisplayName";
            // A matching shift row takes precedence over loadType.
            if (selectedItem != null)
            {
                cbShift.SelectedItem = selectedItem;
            }
            else
            {
                if (loadType > 1)
                {
                    switch (loadType)
                    {

                        // Codes 2, 3, 7, 8 and 9 match by display text, so these strings must
                        // equal the ones added above; SingleOrDefault gives null when the entry
                        // was filtered out and throws when more than one row has that text.
                        case 2:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.DisplayName == "Biostar Company");
                            break;

                        case 3:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.DisplayName == "Biostar Employee");
                            break;

                        case 7:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.DisplayName == "Short Time");
                            break;

                        case 8:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.DisplayName == "Bonus Time");
                            break;

                        case 9:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.DisplayName == "Total");
                            break;

                        // Codes 10 and 11 look up the row whose LeaveType compares equal to
                        // selectedLeaveType with ==.
                        case 10:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.LeaveType == selectedLeaveType);
                            break;

                        case 11:
                            cbShift.SelectedItem = m_ShiftList.SingleOrDefault(x => x.LeaveType == selectedLeaveType);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per leave type, in the order of a new CLeaveTypeList; UnpaidLeave only
        /// decides the item type. The -1 rate is replaced by 1 in cbShift_SelectedIndexChanged.
        /// </summary>
        void AddLeave()
        {

            var leaveTypes = new CLeaveTypeList();

            foreach (var leave in leaveTypes)
            {
              if (leave.UnpaidLeave)
              {
                  m_ShiftList.Add(new ExportBatchColumnShiftItem(null, leave, true, -1, leave.Name, ExportBatchColumnShiftItem.ItemType.UnPaidLeaveType));
              }
              else
              {
                  m_ShiftList.Add(new ExportBatchColumnShiftItem(null, leave, true, -1, leave.Name, ExportBatchColumnShiftItem.ItemType.LeaveType));
              }
            }
        }

        public string Title
        {
            get 
            {   return lblTitle.Text;
            }
            set  
            { 
                lblTitle.Text = value;           
            }
        }

        public IXLEVEX.CExportBatchColumnShift ExportBatchColumnShift
        {
            get 
            {
                return m_ExportBatchColumnShift;
            }
            set 
            {
                m_ExportBatchColumnShift = value;     
            }
        }
        /// <summary>
        /// Passes the shift (null for non-shift rows), the leave type, the normal-rate flag and the
        /// rate worked out by the handler.
        /// </summary>
        public event Action<IXLEVEX.CShift, IXLEVEX.CLeaveType, bool, decimal> ShiftSelected;

        /// <summary>
        /// Selected becomes true only for a row with a shift or with ExportBatchColumnShiftTypeID
        /// above 1; otherwise it becomes false and CurrentRate keeps its previous value.
        /// </summary>
        private void cbShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShift.SelectedItem != null)
            {
                if ((cbShift.SelectedItem as ExportBatchColumnShiftItem).Shift != null || (cbShift.SelectedItem as ExportBatchColumnShiftItem).ExportBatchColumnShiftTypeID > 1)
                {
                    (cbShift.SelectedItem as ExportBatchColumnShiftItem).Selected = true;
                    Selected = true;
                    // Leave rows of either kind report a rate of 1 rather than the -1 they were
                    // built with.
                    if ((cbShift.SelectedItem as ExportBatchColumnShiftItem).CurrentItemType == ExportBatchColumnShiftItem.ItemType.LeaveType || (cbShift.SelectedItem as ExportBatchColumnShiftItem).CurrentItemType == ExportBatchColumnShiftItem.ItemType.UnPaidLeaveType)
                       CurrentRate = 1;
                    else

                        CurrentRate = (cbShift.SelectedItem as ExportBatchColumnShiftItem).CurrentRate;

                    if (ShiftSelected != null)
                    {
                        // IsNormalRate is refreshed here, so without handlers it keeps the
                        // constructor value.
                        IsNormalRate = (cbShift.SelectedItem as ExportBatchColumnShiftItem).IsNormalRate;
                        ShiftSelected((cbShift.SelectedItem as ExportBatchColumnShiftItem).Shift, (cbShift.SelectedItem as ExportBatchColumnShiftItem).LeaveType, (cbShift.SelectedItem as ExportBatchColumnShiftItem).IsNormalRate,CurrentRate);
                        
                    }
                }
                else
                    Selected = false;
            }
            else
                Selected = false;
           
        }
        /// <summary>
        /// Last rate set by cbShift_SelectedIndexChanged; it is not reset when the selection
        /// becomes invalid.
        /// </summary>
        public decimal CurrentRate
        {
            get { return m_CurrentRate; }
            set { m_CurrentRate = value; }
        }
        decimal m_CurrentRate;
        bool m_Selected = false;
        /// <summary>
        /// The handler also sets the item's own Selected flag, which this class never clears, so
        /// earlier picks stay marked on their items.
        /// </summary>
        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value;}
        }
    }
}
