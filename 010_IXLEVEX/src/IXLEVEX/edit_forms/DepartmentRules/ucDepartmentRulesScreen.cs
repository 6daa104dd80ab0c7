/*
 * Edits the rules of one department's group allocation, or a new allocation when no department is
 * given, and hands the result to whoever listens to Saved. The constructor first builds the rate
 * checkboxes from the distinct shift multipliers in tblShift, then ticks the ones stored for the
 * allocation, then lists the enabled groups with their current links ticked. This order matters,
 * because rates can only be ticked once their checkboxes exist. On Save, btnSave_Click copies
 * every control into CurrentGroupAllocation, builds fresh lists of the ticked rates and groups,
 * and raises Saved with all four objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class;

namespace IXLEVEX.edit_forms.DepartmentRules
{
  public partial class ucDepartmentRulesScreen : UserControl
  {
    /// <summary>
    /// Raised by btnSave_Click with the allocation, the ticked groups, the ticked subtract rates
    /// and the ticked no-overtime rates. It is invoked without a null check, so a subscriber must
    /// be attached before Save is pressed.
    /// </summary>
    public event Action<CGroupAllocation, CGroupList, CGroupAllocationSubtractRateList, CGroupAllocationNoOvertimeRateList> Saved;
    /// <summary>
    /// Raised by btnCancel_Click, also without a null check, so it needs a subscriber too.
    /// </summary>
    public event Action Cancel;

      /// <summary>
      /// Stays null for a new allocation until btnSave_Click creates one.
      /// </summary>
      CGroupAllocation CurrentGroupAllocation { get; set; }
    /// <summary>
    /// This and the two rate lists below are rebuilt from scratch on every Save, so pressing Save
    /// twice never accumulates entries.
    /// </summary>
    CGroupList GroupList { get; set; }
    CGroupAllocationNoOvertimeRateList GroupAllocationNoOvertimeRateList { get; set; }
    CGroupAllocationSubtractRateList GroupAllocationSubtractRateList { get; set; }

    /// <summary>
    /// A null department means a new allocation: the heading reads "New Allocation" and no details
    /// are loaded.
    /// </summary>
    public ucDepartmentRulesScreen(CLanvatiaDepartment lanvatiaDepartment)
    {
      InitializeComponent();
      // Every numeric box starts at "0", so the Parse calls in btnSave_Click succeed even when no
      // allocation was loaded.
      txtCompulsoryHours.Text = "0";
      txtMaximumNormalHours.Text = "0";
      txtRequiredHours.Text = "0";
      txtHoursPerDayForShortTime.Text = "0";
      if (lanvatiaDepartment == null)
      {
        lblHeading.Text = "New Allocation";
      }
      else
      {
        lblHeading.Text = lanvatiaDepartment.DisplayName;
      }

      LoadData();

      if(lanvatiaDepartment == null)
      {
        LoadGroupGroupAllocations(null);
      }
      else
      {
          CGroupAllocation ga = new CGroupAllocation(lanvatiaDepartment.GroupAllocation.GroupAllocationID);
        LoadGroupAllocationDetails(lanvatiaDepartment.GroupAllocation);
        LoadGroupGroupAllocations(lanvatiaDepartment.GroupAllocation);
      }

      // Users without edit access can still view the rules, but Save stays disabled.
      if (!IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Access_MyData_DepartmentRules_Edit)
      {
        btnSave.Enabled = false;
      }
    }

    /// <summary>
    /// Bound to cbRequiredHours, so LoadGroupAllocationDetails and btnSave_Click read and write the
    /// interval through SelectedValue, which is HoursRequiredIntervalID.
    /// </summary>
    CHoursRequiredIntervalList HRI = new CHoursRequiredIntervalList();
    private void LoadData()
    {
      cbRequiredHours.DataSource = HRI;
      cbRequiredHours.DisplayMember = "Description";
      cbRequiredHours.ValueMember = "HoursRequiredIntervalID";


      CAccess c = new CAccess();
      CAccess c2 = new CAccess();
      // Normal and overtime multipliers are queried separately and merged without duplicates. For
      // example, normal {1, 1.5} and overtime {1.5, 2} give {1, 1.5, 2}.
      c.ExecuteSelect("select Distinct(SalaryMultiplier) As Rate from tblShift");
      c2.ExecuteSelect("select Distinct(SalaryMultiplier_Overtime) As Rate from tblShift");

      List<Double> rateList = new List<double>();
      for (int i = 0; i < c.RowCount; i++)
      {
        if (!rateList.Contains(Convert.ToDouble(c.GetCellValue(i, "Rate"))))
        {
          rateList.Add(Convert.ToDouble(c.GetCellValue(i, "Rate")));
        }
      }

      for (int i = 0; i < c2.RowCount; i++)
      {
        if (!rateList.Contains(Convert.ToDouble(c2.GetCellValue(i, "Rate"))))
        {
          rateList.Add(Convert.ToDouble(c2.GetCellValue(i, "Rate")));
        }
      }

      flpSubtractFrom.Controls.Clear();
      flpNoOvertimeRates.Controls.Clear();

      // A rate of 1 gets no checkbox, and the rest appear in ascending order. With the example
      // above, both panels show "1.50" and "2.00". The two-decimal text is the only record of the
      // rate, and it is parsed back on load and on save.
      foreach (var item in rateList.Where(x => x != 1).OrderBy(x => x))
      {
        double record = item;
        CheckBox cb = new CheckBox();
        cb.Text = record.ToString("f2");
        flpSubtractFrom.Controls.Add(cb);

        CheckBox cbNoOvertime = new CheckBox();
        cbNoOvertime.Text = record.ToString("f2");
        flpNoOvertimeRates.Controls.Add(cbNoOvertime);
      }
    }
    /// <summary>
    /// Does nothing for null. Setting the Checked values here fires the CheckedChanged handlers, so
    /// the enabled states of the panels and text box follow the loaded rules.
    /// </summary>
    private void LoadGroupAllocationDetails(CGroupAllocation groupAllocation)
    {
      if (groupAllocation != null)
      {
        CurrentGroupAllocation = groupAllocation;
        // An interval ID of 0 is shown as interval 1.
        cbRequiredHours.SelectedValue = groupAllocation.HoursRequiredIntervalID == 0 ? 1 : groupAllocation.HoursRequiredIntervalID;
        txtRequiredHours.Text = groupAllocation.HoursRequired.ToString();
        txtMaximumNormalHours.Text = groupAllocation.MaximumNormalHours.ToString();
        txtCompulsoryHours.Text = groupAllocation.TotalFixedHours.ToString();
        rbIgnoreMissingHours.Checked = groupAllocation.IgnoreMissingHours;
        rbTakeFrom.Checked = groupAllocation.TakeHoursFromOvertime;
        rbSmallestFirst.Checked = groupAllocation.TakeFromSmallest;
        rbLargestFirst.Checked = groupAllocation.TakeFromLargest;
        cbMultiplyOvertimeFirst.Checked = groupAllocation.MultiplyOvertimeByMultiplierFirst;
        cbSubtractMissingFromNormal.Checked = groupAllocation.SubtractShortTimeFromNormalHours;
        cbNoProRata.Checked = groupAllocation.DoNotCalculateProRata;
        cbMoveNormalTimeToOvertime.Checked = groupAllocation.AddNormalTimeToOvertime;
        cbMoveNormalTimeToShiftMultiplier.Checked = groupAllocation.AddNormalTimeToShiftOvertime;
        cbNoOvertime.Checked = groupAllocation.NoOvertime;
        cbSetClockTimeToMonthTime.Checked = groupAllocation.TotalClockTimeToCalenderTime;
        txtHoursPerDayForShortTime.Text = groupAllocation.HoursPerDayForShortTime.ToString();

        CGroupAllocationNoOvertimeRateList noOvertimeRateFilter = new CGroupAllocationNoOvertimeRateList(CGroupAllocationNoOvertimeRateList.FilterBy.GroupAllocation, groupAllocation.GroupAllocationID);
        CGroupAllocationSubtractRateList subtractFromRateFilter = new CGroupAllocationSubtractRateList(CGroupAllocationSubtractRateList.FilterBy.GroupAllocation, groupAllocation.GroupAllocationID);

        // A stored rate ticks every checkbox whose parsed text equals it. Stored rates with no
        // matching checkbox are left unshown.
        foreach (CGroupAllocationSubtractRate groupAllocationSubtractRate in subtractFromRateFilter)
        {
          foreach (Control c in flpSubtractFrom.Controls)
          {
            if (double.Parse(c.Text) == Convert.ToDouble(groupAllocationSubtractRate.Rate))
            {
              (c as CheckBox).Checked = true;
            }
          }
        }

        foreach (CGroupAllocationNoOvertimeRate groupAllocationNoOvertimeRate in noOvertimeRateFilter)
        {
          foreach (Control c in flpNoOvertimeRates.Controls)
          {
            if (double.Parse(c.Text) == Convert.ToDouble(groupAllocationNoOvertimeRate.Rate))
            {
              (c as CheckBox).Checked = true;
            }
          }
        }
      }
    }
    /// <summary>
    /// Lists every group that is not disabled, sorted by name, and tags each item with its CGroup.
    /// Items are ticked only when ga is given and an active link between that group and ga exists.
    /// For a new allocation, every item starts unticked.
    /// </summary>
    private void LoadGroupGroupAllocations(CGroupAllocation ga)
    {
      CGroupList gl = new CGroupList(false);
      gl.AddFilter(CGroup.Fields.isDisabled, FieldComparer.Equal, false);
      gl.OrderBy = CGroup.Fields.Name;
      gl.Reload();

      lvGroups.Items.Clear();

      CGroupGroupAllocationList cgaFilter = new CGroupGroupAllocationList(false);


      if (ga != null)
      {
        cgaFilter.AddFilter(CGroupGroupAllocation.Fields.GroupAllocationID, FieldComparer.Equal, ga.GroupAllocationID);
      }
      cgaFilter.AddFilter(CGroupGroupAllocation.Fields.isActive, FieldComparer.Equal, true);
      cgaFilter.Reload();

      foreach (var g in gl)
      {
        ListViewItem lvi = new ListViewItem(g.Name + " (" + g.Description + ")");
        lvi.Tag = g;

        if (ga != null)
        {
          if (cgaFilter.FirstOrDefault(x => x.GroupID == g.GroupID) != null)
          {
            lvi.Checked = true;
          }
        }

        lvGroups.Items.Add(lvi);
      }
    }

    private void rbTakeFrom_CheckedChanged(object sender, EventArgs e)
    {
      UpdateRateSelections();
    }

    private void rbIgnoreMissingHours_CheckedChanged(object sender, EventArgs e)
    {
      UpdateRateSelections();
    }

    /// <summary>
    /// When neither radio button is checked, gbTakeFrom keeps its current Enabled state.
    /// </summary>
    private void UpdateRateSelections()
    {
      if (rbIgnoreMissingHours.Checked)
      {
        gbTakeFrom.Enabled = false;
      }
      else if (rbTakeFrom.Checked)
      {
        gbTakeFrom.Enabled = true;
      }
    }

    /// <summary>
    /// The no-overtime rate panel, disabled at design time, is editable only while No Overtime is
    /// ticked. Ticked rates inside it are kept and saved either way.
    /// </summary>
    private void cbNoOvertime_CheckedChanged(object sender, EventArgs e)
    {
      if (cbNoOvertime.Checked)
      {
        flpNoOvertimeRates.Enabled = true;
      }
      else
      {
        flpNoOvertimeRates.Enabled = false;
      }
    }

    /// <summary>
    /// The int, decimal and double Parse calls throw on text that is not a number, which ends the
    /// Save before Saved is raised. The rate lists are filled only after the allocation's fields
    /// are set and the lists are recreated.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (CurrentGroupAllocation == null)
      {
          CurrentGroupAllocation = new CGroupAllocation();
      }

      GroupList = new CGroupList(false);
      GroupAllocationNoOvertimeRateList = new CGroupAllocationNoOvertimeRateList(false);
      GroupAllocationSubtractRateList = new CGroupAllocationSubtractRateList(false);

      CurrentGroupAllocation.HoursRequiredIntervalID = int.Parse(cbRequiredHours.SelectedValue.ToString());
      CurrentGroupAllocation.HoursRequired = decimal.Parse(txtRequiredHours.Text);
      CurrentGroupAllocation.IgnoreMissingHours = rbIgnoreMissingHours.Checked;
      CurrentGroupAllocation.TakeHoursFromOvertime = rbTakeFrom.Checked;
      CurrentGroupAllocation.TakeFromLargest = rbLargestFirst.Checked;
      CurrentGroupAllocation.TakeFromSmallest = rbSmallestFirst.Checked;
      CurrentGroupAllocation.SubtractShortTimeFromNormalHours = cbSubtractMissingFromNormal.Checked;
      CurrentGroupAllocation.AddNormalTimeToOvertime = cbMoveNormalTimeToOvertime.Checked;
      CurrentGroupAllocation.AddNormalTimeToShiftOvertime = cbMoveNormalTimeToShiftMultiplier.Checked;
      CurrentGroupAllocation.MultiplyOvertimeByMultiplierFirst = cbMultiplyOvertimeFirst.Checked;
      CurrentGroupAllocation.NoOvertime = cbNoOvertime.Checked;
      CurrentGroupAllocation.DoNotCalculateProRata = cbNoProRata.Checked;
      CurrentGroupAllocation.TotalClockTimeToCalenderTime = cbSetClockTimeToMonthTime.Checked;
      CurrentGroupAllocation.MaximumNormalHours = decimal.Parse(txtMaximumNormalHours.Text);
      CurrentGroupAllocation.TotalFixedHours = double.Parse(txtCompulsoryHours.Text);
      CurrentGroupAllocation.HoursPerDayForShortTime = double.Parse(txtHoursPerDayForShortTime.Text);

      // Both rate lists take their GroupAllocationID from CurrentGroupAllocation as it stands at
      // this point.
      SaveGroupAllocationRates(CurrentGroupAllocation);
      SaveGroupNoOvertimeRates(CurrentGroupAllocation);

      SaveGroupGroupAllocations();

      Saved(CurrentGroupAllocation, GroupList, GroupAllocationSubtractRateList, GroupAllocationNoOvertimeRateList);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Cancel();
    }

    /// <summary>
    /// Collects the CGroup stored in the Tag of each ticked item. Groups left unticked are simply
    /// not in the list.
    /// </summary>
    private void SaveGroupGroupAllocations()
    {
      foreach (ListViewItem item in lvGroups.CheckedItems)
      {
        GroupList.Add(item.Tag as CGroup);
      }
    }

    /// <summary>
    /// Turns each ticked subtract checkbox back into a rate by parsing its text as decimal. An
    /// entry is skipped when the list already contains one it considers equal.
    /// </summary>
    private void SaveGroupAllocationRates(CGroupAllocation groupAllocation)
    {
      foreach (Control c in flpSubtractFrom.Controls)
      {
        if ((c as CheckBox).Checked)
        {
          CGroupAllocationSubtractRate gansr = new CGroupAllocationSubtractRate();
          gansr.GroupAllocationID = groupAllocation.GroupAllocationID;
          gansr.Rate = decimal.Parse(c.Text);
          if (!GroupAllocationSubtractRateList.Contains(gansr))
          {
            GroupAllocationSubtractRateList.Add(gansr);
          }
        }
      }
    }

    /// <summary>
    /// Works like SaveGroupAllocationRates, but the no-overtime rate is parsed as double.
    /// </summary>
    private void SaveGroupNoOvertimeRates(CGroupAllocation groupAllocation)
    {
      foreach (Control c in flpNoOvertimeRates.Controls)
      {
        if ((c as CheckBox).Checked)
        {
          CGroupAllocationNoOvertimeRate ganor = new CGroupAllocationNoOvertimeRate();
          ganor.GroupAllocationID = groupAllocation.GroupAllocationID;
          ganor.Rate = double.Parse(c.Text);
          if (!GroupAllocationNoOvertimeRateList.Contains(ganor))
          {
            GroupAllocationNoOvertimeRateList.Add(ganor);
          }
        }
      }
    }

    /// <summary>
    /// Ticks every listed group. btnClearAll_Click below unticks them all.
    /// </summary>
    private void btnSelectAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < lvGroups.Items.Count; i++)
      {
        lvGroups.Items[i].Checked = true;
      }
    }

    private void btnClearAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < lvGroups.Items.Count; i++)
      {
        lvGroups.Items[i].Checked = false;
      }
    }
    /// <summary>
    /// Fixed salary hours can be edited only while fixed monthly hours is ticked. btnSave_Click
    /// still saves the value when the box is disabled.
    /// </summary>
    private void cbSetClockTimeToMonthTime_CheckedChanged(object sender, EventArgs e)
    {
      if (cbSetClockTimeToMonthTime.Checked)
      {
        txtCompulsoryHours.Enabled = true;
      }
      else
      {
        txtCompulsoryHours.Enabled = false;
      }
    }
  }
}
