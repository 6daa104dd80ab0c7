/*
 * Edits one CShift through a tabbed WinForms dialog and writes it back when the user saves. The
 * constructor asks the shift to load its details, then fills the lookup combos from two database
 * queries (day lists and shifts). Most text boxes and check boxes are two-way data-bound to shift
 * properties. Radio groups, rounding IDs, break time, active dates and the holiday list are copied
 * by hand: into the controls at load, and back into the shift in btnSave_Click. Change handlers
 * only enable, hide or relabel controls. Save ends with SetShiftDetails then Save, and the public
 * Cancelled flag tells the caller which button closed the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Security.Cryptography;
using DevExpress.XtraEditors;
using IXLEVEX;
using IXLEVEX.Class;

namespace IXLEVEX.edit_forms
{
    /// <summary>
    /// Modal-style editor for a single shift; the caller constructs it with the shift to edit,
    /// shows it, then reads Cancelled to learn whether the changes were saved.
    /// </summary>
    public class edit_shift : System.Windows.Forms.Form
    {
        /// <summary>
        /// The shift being edited, shared by every handler; it is the same instance the caller
        /// passed in, so bound edits land directly on the caller's object.
        /// </summary>
        private CShift m_Shift = null;
        /// <summary>
        /// Set true only by the Cancel button and false only by Save; closing the window any other
        /// way leaves it at its initial false.
        /// </summary>
        public bool Cancelled = false;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox cbBreakTime;
        private Label label16;
        private ComboBox cbLunchEnd_Hour;
        private Label label22;
        private ComboBox cbLunchEnd_Minute;
        private Label label23;
        private Label lblRoundToAbb;
        private Label lblRoundToExplanation;
        private Label label26;
        private ComboBox cbLunchEnd_Round;
        private TextBox txtLunchEnd_RoundTo;
        private Label label15;
        private ComboBox cbLunchStart_Hour;
        private Label label17;
        private ComboBox cbLunchStart_Minute;
        private Label label18;
        private Label lblRoundFromAbb;
        private Label lblRoundFromExplanation;
        private Label label21;
        private ComboBox cbLunchStart_Round;
        private TextBox txtLunchStart_RoundTo;
        private ComboBox cbBreakTime_Hours;
        private Label label28;
        private ComboBox cbBreakTime_Minutes;
        private Label label29;
        private TextBox txtOvertimeMultiplier;
        private Label label32;
        private TextBox txtSalaryMultiplier;
        private Label label30;
        private Label label38;
        private TextBox txtIncludeLunchLimit;
        private Label label37;
        private GroupBox groupBox5;
        private Label label45;
        private Label label44;
        private TextBox txtFixedLunchMinutes;
        private TextBox txtFixedLunchHours;
        private RadioButton rbFixedLunch;
        private RadioButton rbNoLunch;
        private RadioButton rbSetLunch;
        private GroupBox groupBox7;
        private FlowLayoutPanel flowLayoutPanel8;
        private FlowLayoutPanel flowLayoutPanel7;
        private FlowLayoutPanel flowLayoutPanel6;
        private GroupBox groupBox8;
        private Label label48;
        private Label label27;
        private CheckBox cbActoveToActive;
        private Panel panSetLunch;
        private FlowLayoutPanel panFixedLunch;
        private OpenFileDialog ofdBrowseFile;
        private DevExpress.XtraTab.XtraTabControl tcShiftDetails;
        private DevExpress.XtraTab.XtraTabPage tpMain;
        private GroupBox groupBox2;
        private RadioButton rbShiftTypeHoliday;
        private RadioButton rbShiftTypeSunday;
        private RadioButton rbShiftTypeSaturday;
        private RadioButton rbShiftTypeStandard;
        private DevExpress.XtraTab.XtraTabPage tpLunchBreak;
        private TextBox txtFixedLunchLimit;
        private Label lblFixedLunchHours;
        private Label label53;
        private FlowLayoutPanel flpHolidayAddNormalHours;
        private Label label8;
        private TextBox txtHolidayNormalHours;
        private Label label9;
        private Label label12;
        private TextBox txtFixedLunch_AdditionalMinutesWorked;
        private Label lblFixedAdditionalHours;
        private FlowLayoutPanel flowLayoutPanel1;
        private TextBox txtFixedLunch_AdditionalHours;
        private Label label19;
        private TextBox txtFixedLunch_AdditionalMinutes;
        private Label label20;
        private Label label24;
        private Label label13;
        private DevExpress.XtraTab.XtraTabPage tpSplitting;
        private GroupBox groupBox9;
        private Label label54;
        private Label label25;
        private TextBox txtSplitLunch_PercentageTwo;
        private TextBox txtSplitLunch_PercentageOne;
        private RadioButton rbSplitLunch_DistributeAccordingToPercentages;
        private RadioButton rbSplitLunch_InRelationshipToClockingTimes;
        private RadioButton rbSplitLunch_StandardDistribution;
        private GroupBox groupBox6;
        private Panel panSplitOnHolidays;
        private Label label47;
        private CheckBox cbSplitOnHolidays;
        private CheckBox cbSplitOnSundays;
        private CheckBox cbSplitNormalDays;
        private CheckBox cbSplitOnSaturdays;
        private TextBox txtShiftDescription;
        private Label label1;
        private Label label43;
        private TextBox txtShiftName;
        private DevExpress.XtraTab.XtraTabPage tpPayrollRules;
        private Button btnCancel;
        private Button btnSave;
        private GroupBox groupBox10;
        private FlowLayoutPanel flowLayoutPanel2;
        private ComboBox cbMovePPHRateToShift;
        private Label label55;
        private ComboBox cbHolidayRateMoveTo;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label39;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel3;
        private ComboBox cbShiftEnd_Hour;
        private Label label10;
        private ComboBox cbShiftEnd_Minute;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label5;
        private ComboBox cbShiftStart_Minute;
        private Label label6;
        private ComboBox cbShiftStart_Hour;
        private TableLayoutPanel tableLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel4;
        private TextBox txtTotalHours;
        private Label label40;
        private TextBox txtTotalMinutes;
        private Label label42;
        private Label label41;
        private Label label3;
        private DevExpress.XtraTab.XtraTabPage tpTimeRules;
        private GroupBox groupBox15;
        private Label label61;
        private TextBox txtIncludeIfAfterEnd;
        private Label lblShiftRoundEndAbb_Late;
        private Label label63;
        private Label lblShiftRoundEndExpl_Late;
        private Label label65;
        private ComboBox cbShiftEnd_Round_Late;
        private TextBox txtShiftEnd_RoundTo_Late;
        private GroupBox groupBox14;
        private Label label35;
        private TextBox txtIncludeIfBeforeEnd;
        private Label lblShiftRoundEndAbb;
        private Label label36;
        private Label lblShiftRoundEndExpl;
        private Label label14;
        private ComboBox cbShiftEnd_Round;
        private TextBox txtShiftEnd_RoundTo;
        private GroupBox groupBox13;
        private Label lblShiftRoundStartAbb_Late;
        private Label lblShiftRoundStartExpl_late;
        private Label label58;
        private Label label59;
        private ComboBox cbShiftStart_Round_Late;
        private TextBox txtIncludeIfAfterStart;
        private TextBox txtShiftStart_Late_RoundTo;
        private Label label60;
        private GroupBox groupBox12;
        private Label lblShiftRoundStartAbb;
        private Label label7;
        private Label label34;
        private ComboBox cbShiftStart_Round;
        private TextBox txtIncludeIfBeforeStart;
        private TextBox txtShiftStart_RoundTo;
        private Label label33;
        private Label label56;
        private Label label57;
        private GroupBox groupBox4;
        private Label label64;
        private TextBox txtWarnHourLevel;
        private Label label62;
        private DevExpress.XtraTab.XtraTabPage tpAdding;
        private GroupBox groupBox16;
        private Label label75;
        private Label label71;
        private TextBox txtAdd_LateOut_Border;
        private Label label73;
        private Label label74;
        private TextBox txtAdd_LateOut_Minutes;
        private GroupBox groupBox17;
        private Label label72;
        private Label label76;
        private TextBox txtAdd_EarlyOut_Border;
        private Label label78;
        private Label label79;
        private TextBox txtAdd_EarlyOut_Minutes;
        private GroupBox groupBox18;
        private Label label68;
        private Label label82;
        private Label label84;
        private TextBox txtAdd_LateIn_Border;
        private TextBox txtAdd_LateIn_Minutes;
        private Label label85;
        private GroupBox groupBox11;
        private Label label66;
        private Label label67;
        private Label label69;
        private TextBox txtAdd_EarlyIn_Border;
        private TextBox txtAdd_EarlyIn_Minutes;
        private Label label70;
        private GroupBox groupBox19;
        private Label label81;
        private TextBox txtBorderEnd;
        private Label label83;
        private Label label80;
        private TextBox txtBorderStart;
        private Label label77;
        private GroupBox groupBox20;
        private RadioButton rbWeightApproach;
        private RadioButton rbFirstShift;
        private Label label87;
        private TextBox txtLunchMinimumSetEqual;
        private Label label86;
        private TextBox txtLunchMinimumIfLess;
        private CheckBox cbLunchMinimum;
        private Label lblShiftRoundStartExpl;
        private GroupBox groupBox22;
        private Label label88;
        private Label label90;
        private Label label93;
        private ComboBox cbRoundOvertimeTotal;
        private TextBox txtOvertimeTotalRoundValue;
        private GroupBox groupBox21;
        private Label label89;
        private Label label91;
        private Label label92;
        private ComboBox cbRoundNormalTotal;
        private TextBox txtNormalTotalRoundValue;
        private TextBox txtLunchMinimumRule_ClockingTimeMoreThan;
        private Label label31;
        private Label label94;
        private DevExpress.XtraEditors.DateEdit deActiveTo;
        private DevExpress.XtraEditors.DateEdit deActiveFrom;
        private ComboBox cbHolidayList;
        private CheckBox cbAddBreakTimeToNormalTime;
        private TextBox txtShiftWeightClashMinimumIncludePrevious;
        private Label label49;
        private Label label46;
        private CheckBox cbNoOvertime;

        public edit_shift(CShift shift)
        {
            // Designer setup must run first because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();
            Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deActiveFrom);
            Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deActiveTo);

            // The combo holds CDayList objects plus a plain "None" string, so
            // DisplayMember/ValueMember shape how the objects are shown, and the string shows as
            // itself.
            cbHolidayList.DisplayMember = "Name";
            cbHolidayList.ValueMember = "DayListID";

            // Each CDayList from the query is added as an item; the same instances are searched
            // again below, so SelectedItem can match them.
            CDayListList dayListList = new CDayListList(@"select * from tblDayList order by Name");
            foreach (CDayList x in dayListList)
            {
                cbHolidayList.Items.Add(x);
            }
            // "None" is inserted at index 0 after the loop and selected as the default;
            // btnSave_Click maps it, being a string rather than a CDayList, back to ID 0.
            cbHolidayList.Items.Insert(0, "None"); cbHolidayList.SelectedIndex = 0;	

            m_Shift = shift;
            // Details are loaded before any binding or control copy below, so the controls start
            // from the loaded values.
            m_Shift.GetShiftDetails();

            // IDs of 0 or less keep "None"; a positive ID that matches no loaded day list gives
            // FirstOrDefault null, which clears the selection and also saves as 0.
            if (m_Shift.SplitHolidayDayListID > 0)
            {
                cbHolidayList.SelectedItem = dayListList.FirstOrDefault(x => x.DayListID == m_Shift.SplitHolidayDayListID);
            }

            //BINDINGS!!!
            txtShiftName.DataBindings.Add("Text", shift, "Name");
            // Text bindings use the default update mode, so each edit is written into the shift
            // property when its control validates, not only when Save is pressed.
            txtShiftDescription.DataBindings.Add("Text", shift, "Description");

            // The round-to and include boxes on the Time Rules tab bind here; their enabled and
            // visible state is driven by the rounding combo handlers further down.
            txtShiftStart_RoundTo.DataBindings.Add("Text", m_Shift, "From_ShiftRoundingMinutes");
            txtShiftEnd_RoundTo.DataBindings.Add("Text", m_Shift, "To_ShiftRoundingMinutes");

            txtShiftStart_Late_RoundTo.DataBindings.Add("Text", m_Shift, "From_Late_ShiftRoundingMinutes");
            txtShiftEnd_RoundTo_Late.DataBindings.Add("Text", m_Shift, "To_Late_ShiftRoundingMinutes");

            txtLunchStart_RoundTo.DataBindings.Add("Text", m_Shift, "From_LunchRoundingMinutes");
            txtLunchEnd_RoundTo.DataBindings.Add("Text", m_Shift, "To_LunchRoundingMinutes");

            txtFixedLunch_AdditionalHours.DataBindings.Add("Text", m_Shift, "FixedLunch_AdditionalHours");
            txtFixedLunch_AdditionalMinutes.DataBindings.Add("Text", m_Shift, "FixedLunch_AdditionalMinutes");
            txtFixedLunch_AdditionalMinutesWorked.DataBindings.Add("Text", m_Shift, "FixedLunch_AdditionalMinutesWorked");

            txtIncludeIfBeforeStart.DataBindings.Add("Text", m_Shift, "Include_IfMinutesBeforeStart");
            txtIncludeIfAfterStart.DataBindings.Add("Text", m_Shift, "Include_Late_IfMinutesBeforeStart");
            txtIncludeIfBeforeEnd.DataBindings.Add("Text", m_Shift, "Include_IfMinutesAfterEnd");
            txtIncludeIfAfterEnd.DataBindings.Add("Text", m_Shift, "Include_Late_IfMinutesAfterEnd");

            txtBorderStart.DataBindings.Add("Text", m_Shift, "BorderStart");
            txtBorderEnd.DataBindings.Add("Text", m_Shift, "BorderEnd");

            txtIncludeLunchLimit.DataBindings.Add("Text", m_Shift, "Lunch_IncludeLimit");

            // Total hours and minutes are bound as two separate properties; the form itself never
            // derives one from the shift start and end.
            txtTotalHours.DataBindings.Add("Text", m_Shift, "TotalTime_Hours");
            txtTotalMinutes.DataBindings.Add("Text", m_Shift, "TotalTime_Minutes");

            txtWarnHourLevel.DataBindings.Add("Text", m_Shift, "WarnHourLevel");

            txtAdd_EarlyIn_Border.DataBindings.Add("Text", m_Shift, "Add_EarlyIn_Border");
            txtAdd_EarlyIn_Minutes.DataBindings.Add("Text", m_Shift, "Add_EarlyIn_Minutes");

            txtAdd_EarlyOut_Border.DataBindings.Add("Text", m_Shift, "Add_EarlyOut_Border");
            txtAdd_EarlyOut_Minutes.DataBindings.Add("Text", m_Shift, "Add_EarlyOut_Minutes");

            txtAdd_LateIn_Border.DataBindings.Add("Text", m_Shift, "Add_LateIn_Border");
            txtAdd_LateIn_Minutes.DataBindings.Add("Text", m_Shift, "Add_LateIn_Minutes");

            txtAdd_LateOut_Border.DataBindings.Add("Text", m_Shift, "Add_LateOut_Border");
            txtAdd_LateOut_Minutes.DataBindings.Add("Text", m_Shift, "Add_LateOut_Minutes");

            txtShiftWeightClashMinimumIncludePrevious.DataBindings.Add("Text", m_Shift, "ShiftWeightClashPreviousMinimumInclusion");

            txtSplitLunch_PercentageOne.DataBindings.Add("Text", m_Shift, "SplitLunch_PercentageOne");
            txtSplitLunch_PercentageTwo.DataBindings.Add("Text", m_Shift, "SplitLunch_PercentageTwo");
            // Only option IDs 1, 2 and 3 check a button; any other stored value leaves all three
            // unchecked, and btnSave_Click then keeps the stored ID unchanged.
            if (m_Shift.SplitLunch_OptionID == 1) rbSplitLunch_StandardDistribution.Checked = true;
            else if (m_Shift.SplitLunch_OptionID == 2) rbSplitLunch_InRelationshipToClockingTimes.Checked = true;
            else if (m_Shift.SplitLunch_OptionID == 3) rbSplitLunch_DistributeAccordingToPercentages.Checked = true;

            // These three share one group box, so setting a button to true unchecks its siblings
            // and the last true assignment wins. Example: isLunch true, isFixedLunch false gives
            // No Lunch checked then Set Lunch checked, so Set Lunch ends selected; isFixedLunch
            // true makes Fixed Lunch win whatever isLunch is.
            rbNoLunch.Checked = !m_Shift.isFixedLunch;
            rbSetLunch.Checked = m_Shift.isLunch;
            rbFixedLunch.Checked = m_Shift.isFixedLunch;

            // Binding Checked here fires cbBreakTime_CheckedChanged when the stored value is true,
            // which enables the break hour and minute combos that the designer starts disabled.
            cbBreakTime.DataBindings.Add("Checked", m_Shift, "isBreak");
            cbNoOvertime.DataBindings.Add("Checked", m_Shift, "NoOvertime");

            txtFixedLunchHours.DataBindings.Add("Text", m_Shift, "FixedLunch_Hours");
            txtFixedLunchMinutes.DataBindings.Add("Text", m_Shift, "FixedLunch_Minutes");
            txtFixedLunchLimit.DataBindings.Add("Text", m_Shift, "IncludeFixedLunchIfLessThanMinutes");

            txtSalaryMultiplier.DataBindings.Add("Text", m_Shift, "SalaryMultiplier");
            txtOvertimeMultiplier.DataBindings.Add("Text", m_Shift, "SalaryMultiplier_Overtime");

            txtNormalTotalRoundValue.DataBindings.Add("Text", m_Shift, "NormalTotalRoundingValue");
            txtOvertimeTotalRoundValue.DataBindings.Add("Text", m_Shift, "OvertimeTotalRoundingValue");

            cbSplitOnSaturdays.DataBindings.Add("Checked", m_Shift, "Split_OnSaturdays");
            cbSplitOnSundays.DataBindings.Add("Checked", m_Shift, "Split_OnSundays");
            cbSplitOnHolidays.DataBindings.Add("Checked", m_Shift, "Split_OnHolidays");
            cbSplitNormalDays.DataBindings.Add("Checked", m_Shift, "Split_OnStandardDays");

            // Same last-true-wins rule as the lunch buttons; each change also runs UpdateSplits.
            // If no flag is true, the designer's default Standard selection stays.
            rbShiftTypeSaturday.Checked = m_Shift.IsSaturdayShift;
            rbShiftTypeSunday.Checked = m_Shift.IsSundayShift;
            rbShiftTypeHoliday.Checked = m_Shift.IsHolidayShift;
            rbShiftTypeStandard.Checked = m_Shift.IsStandardShift;

            cbLunchMinimum.DataBindings.Add("Checked", m_Shift, "LunchMinimumRule_IsActive");
            txtLunchMinimumIfLess.DataBindings.Add("Text", m_Shift, "LunchMinimumRule_IfLessThanMinutes");
            txtLunchMinimumSetEqual.DataBindings.Add("Text", m_Shift, "LunchMinimumRule_SetEqualToMinutes");
            txtLunchMinimumRule_ClockingTimeMoreThan.DataBindings.Add("Text", m_Shift, "LunchMinimumRule_IfTotalTimeMoreThan");

            txtHolidayNormalHours.DataBindings.Add("Text", m_Shift, "HolidayNormalHours");
            cbAddBreakTimeToNormalTime.DataBindings.Add("Checked", m_Shift, "AddBreakTimeToNormaltime");

            // Rounding combos are bound before the hour/minute combos, and UpdateSplits runs last
            // so split check boxes reflect the final shift-type selection.
            BindRoundingLists();
            BindHoursMinutes();
            txtShiftName.Focus();

            UpdateSplits();
        }

        /// <summary>
        /// Fills every rounding combo from the shift's ShiftRoundingList, selects the stored
        /// rounding ID in each, and fills the target-shift combo used for holiday hours.
        /// </summary>
        private void BindRoundingLists()
        {
            cbShiftStart_Round.DataSource = m_Shift.ShiftRoundingList;
            cbShiftStart_Round.ValueMember = "ShiftRoundingID";
            cbShiftStart_Round.DisplayMember = "Description";
            // A stored ID of 0 is treated as unset and falls back to ID 1. Example:
            // From_ShiftRoundingID 0 selects the option whose ShiftRoundingID is 1; a stored 3
            // selects ID 3.
            cbShiftStart_Round.SelectedValue = m_Shift.From_ShiftRoundingID == 0 ? 1 : m_Shift.From_ShiftRoundingID;

            cbShiftStart_Round_Late.DataSource = m_Shift.ShiftRoundingList;
            cbShiftStart_Round_Late.ValueMember = "ShiftRoundingID";
            cbShiftStart_Round_Late.DisplayMember = "Description";
            cbShiftStart_Round_Late.SelectedValue = m_Shift.From_Late_ShiftRoundingID == 0 ? 1 : m_Shift.From_Late_ShiftRoundingID;

            cbShiftEnd_Round.DataSource = m_Shift.ShiftRoundingList;
            cbShiftEnd_Round.ValueMember = "ShiftRoundingID";
            cbShiftEnd_Round.DisplayMember = "Description";
            cbShiftEnd_Round.SelectedValue = m_Shift.To_ShiftRoundingID == 0 ? 1 : m_Shift.To_ShiftRoundingID;

            cbShiftEnd_Round_Late.DataSource = m_Shift.ShiftRoundingList;
            cbShiftEnd_Round_Late.ValueMember = "ShiftRoundingID";
            cbShiftEnd_Round_Late.DisplayMember = "Description";
            cbShiftEnd_Round_Late.SelectedValue = m_Shift.To_Late_ShiftRoundingID == 0 ? 1 : m_Shift.To_Late_ShiftRoundingID;

            cbRoundNormalTotal.DataSource = m_Shift.ShiftRoundingList;
            cbRoundNormalTotal.ValueMember = "ShiftRoundingID";
            cbRoundNormalTotal.DisplayMember = "Description";
            cbRoundNormalTotal.SelectedValue = m_Shift.NormalTotalRoundingID == 0 ? 1 : m_Shift.NormalTotalRoundingID;

            cbRoundOvertimeTotal.DataSource = m_Shift.ShiftRoundingList;
            cbRoundOvertimeTotal.ValueMember = "ShiftRoundingID";
            cbRoundOvertimeTotal.DisplayMember = "Description";
            cbRoundOvertimeTotal.SelectedValue = m_Shift.OvertimeTotalRoundingID == 0 ? 1 : m_Shift.OvertimeTotalRoundingID;

            // Lunch combos get the same list and the same 0-to-1 fallback, only with the property
            // assignments grouped by kind instead of by combo.
            cbLunchStart_Round.DataSource = m_Shift.ShiftRoundingList;
            cbLunchEnd_Round.DataSource = m_Shift.ShiftRoundingList;

            cbLunchStart_Round.DisplayMember = "Description";
            cbLunchEnd_Round.DisplayMember = "Description";

            cbLunchStart_Round.ValueMember = "ShiftRoundingID";
            cbLunchEnd_Round.ValueMember = "ShiftRoundingID";

            cbLunchStart_Round.SelectedValue = m_Shift.From_LunchRoundingID == 0 ? 1 : m_Shift.From_LunchRoundingID;
            cbLunchEnd_Round.SelectedValue = m_Shift.To_LunchRoundingID == 0 ? 1 : m_Shift.To_LunchRoundingID;

            // Every shift, including the one being edited, is listed; assigning DataSource raises
            // cbMovePPHRateToShift_SelectedIndexChanged, which rebuilds the rate combo.
            CShiftList shiftList = new CShiftList(@"select * from tblShift Order By [Name], Description");

            cbMovePPHRateToShift.DataSource = shiftList;
            cbMovePPHRateToShift.DisplayMember = "DisplayName";
            cbMovePPHRateToShift.ValueMember = "ShiftID";
            // Selection is by object, so it takes effect only when the stored shift equals an item
            // in this freshly loaded list.
            cbMovePPHRateToShift.SelectedItem = m_Shift.MoveFixedHolidayHoursToShift;
        }

        /// <summary>
        /// Fills the time pickers from the shift's hour and minute lists, binds their selections to
        /// shift properties, and copies the active-period dates and break time into their editors.
        /// </summary>
        private void BindHoursMinutes()
        {
            // Start, end and lunch pickers share HoursList and MinutesList; break hours use
            // HoursCountList instead.
            cbShiftStart_Hour.DataSource = m_Shift.HoursList;
            cbShiftEnd_Hour.DataSource = m_Shift.HoursList;

            cbShiftStart_Minute.DataSource = m_Shift.MinutesList;
            cbShiftEnd_Minute.DataSource = m_Shift.MinutesList;

            cbLunchStart_Hour.DataSource = m_Shift.HoursList;
            cbLunchEnd_Hour.DataSource = m_Shift.HoursList;

            cbLunchStart_Minute.DataSource = m_Shift.MinutesList;
            cbLunchEnd_Minute.DataSource = m_Shift.MinutesList;

            // Break time is not data-bound; it is copied in at the bottom of this method and
            // parsed back in btnSave_Click.
            cbBreakTime_Hours.DataSource = m_Shift.HoursCountList;
            cbBreakTime_Minutes.DataSource = m_Shift.MinutesList;

            // SelectedItem bindings need the DataSource assigned above first, otherwise there is
            // no item to select.
            cbShiftStart_Hour.DataBindings.Add("SelectedItem", m_Shift, "ShiftStart_Hour");
            cbShiftEnd_Hour.DataBindings.Add("SelectedItem", m_Shift, "ShiftEnd_Hour");

            cbShiftStart_Minute.DataBindings.Add("SelectedItem", m_Shift, "ShiftStart_Minute");
            cbShiftEnd_Minute.DataBindings.Add("SelectedItem", m_Shift, "ShiftEnd_Minute");

            cbLunchStart_Hour.DataBindings.Add("SelectedItem", m_Shift, "LunchStart_Hour");
            cbLunchEnd_Hour.DataBindings.Add("SelectedItem", m_Shift, "LunchEnd_Hour");

            cbLunchStart_Minute.DataBindings.Add("SelectedItem", m_Shift, "LunchStart_Minute");
            cbLunchEnd_Minute.DataBindings.Add("SelectedItem", m_Shift, "LunchEnd_Minute");

            // Only the weight button is set from the shift; when IsUseWeightApproach is false
            // neither clash button is checked, and save reads only rbWeightApproach.
            rbWeightApproach.Checked = m_Shift.IsUseWeightApproach;

            // Must run before the date assignments below: checking cbActoveToActive fires its
            // handler, which overwrites deActiveTo with the current time, and the next lines
            // replace that with the stored value.
            UpdateCheckedValue();

            // Each editor combines the stored date with separately stored hour and minute and zero
            // seconds; an hour outside 0–23 or a minute outside 0–59 makes the DateTime
            // constructor throw.
            deActiveFrom.DateTime = new DateTime(m_Shift.Date_ActiveFrom.Year, m_Shift.Date_ActiveFrom.Month, m_Shift.Date_ActiveFrom.Day,
                m_Shift.ActiveFrom_Hour, m_Shift.ActiveFrom_Minute, 0);
            deActiveTo.DateTime = new DateTime(m_Shift.Date_ActiveTo.Year, m_Shift.Date_ActiveTo.Month, m_Shift.Date_ActiveTo.Day,
                m_Shift.ActiveTo_Hour, m_Shift.ActiveTo_Minute, 0);

            // Break values are padded to two digits to match list items. Example: Break_Hours 5
            // looks for "05"; if no item equals that string the selection does not change.
            cbBreakTime_Hours.SelectedItem = m_Shift.Break_Hours.ToString().PadLeft(2, '0');
            cbBreakTime_Minutes.SelectedItem = m_Shift.Break_Minutes.ToString().PadLeft(2, '0');

        }

        /// <summary>
        /// Closes without calling Save; bound fields the user already edited may still have been
        /// written into the shift object by their bindings.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;

            this.Close();
        }

        /// <summary>
        /// Copies every unbound control back into the shift, then persists it; bound fields already
        /// hold their edits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cancelled = false;

            // Date_ActiveFrom keeps the full date and time, and the hour and minute are also
            // stored separately.
            m_Shift.Date_ActiveFrom = deActiveFrom.DateTime;
            m_Shift.ActiveFrom_Hour = deActiveFrom.DateTime.Hour;
            m_Shift.ActiveFrom_Minute = deActiveFrom.DateTime.Minute;

            // An unchecked Active To is saved as the 1900-01-01 sentinel, which UpdateCheckedValue
            // reads back as "no end date" because it lies before the year 2000 cutoff.
            if (cbActoveToActive.Checked)
            {
                m_Shift.Date_ActiveTo = deActiveTo.DateTime;
            }
            else
            {
                m_Shift.Date_ActiveTo = new DateTime(1900, 1, 1);
            }

            // Hour and minute are taken from the editor even when the checkbox is off; after
            // unchecking, the handler has set the editor to midnight, giving 0 and 0.
            m_Shift.ActiveTo_Hour = deActiveTo.DateTime.Hour;
            m_Shift.ActiveTo_Minute = deActiveTo.DateTime.Minute;

            // No Lunch has no field of its own: it is stored as both flags false.
            m_Shift.isLunch = rbSetLunch.Checked;
            m_Shift.isFixedLunch = rbFixedLunch.Checked;

            m_Shift.IsSaturdayShift = rbShiftTypeSaturday.Checked;
            m_Shift.IsSundayShift = rbShiftTypeSunday.Checked;
            m_Shift.IsHolidayShift = rbShiftTypeHoliday.Checked;
            m_Shift.IsStandardShift = rbShiftTypeStandard.Checked;

            // Each rounding combo must have a selection; a null SelectedValue would throw here
            // before SetShiftDetails or Save is reached.
            m_Shift.From_ShiftRoundingID = int.Parse(cbShiftStart_Round.SelectedValue.ToString());
            m_Shift.To_ShiftRoundingID = int.Parse(cbShiftEnd_Round.SelectedValue.ToString());
            m_Shift.From_Late_ShiftRoundingID = int.Parse(cbShiftStart_Round_Late.SelectedValue.ToString());
            m_Shift.To_Late_ShiftRoundingID = int.Parse(cbShiftEnd_Round_Late.SelectedValue.ToString());
            m_Shift.From_LunchRoundingID = int.Parse(cbLunchStart_Round.SelectedValue.ToString());
            m_Shift.To_LunchRoundingID = int.Parse(cbLunchEnd_Round.SelectedValue.ToString());

            // Parses the two-digit item text back to a number. Example: "05" gives 5.
            m_Shift.Break_Hours = int.Parse(cbBreakTime_Hours.SelectedItem.ToString());
            m_Shift.Break_Minutes = int.Parse(cbBreakTime_Minutes.SelectedItem.ToString());

            m_Shift.NormalTotalRoundingID = int.Parse(cbRoundNormalTotal.SelectedValue.ToString());
            m_Shift.OvertimeTotalRoundingID = int.Parse(cbRoundOvertimeTotal.SelectedValue.ToString());

            // With none of the three checked, SplitLunch_OptionID keeps the value loaded from the
            // shift.
            if (rbSplitLunch_StandardDistribution.Checked) m_Shift.SplitLunch_OptionID = 1;
            else if (rbSplitLunch_InRelationshipToClockingTimes.Checked) m_Shift.SplitLunch_OptionID = 2;
            else if (rbSplitLunch_DistributeAccordingToPercentages.Checked) m_Shift.SplitLunch_OptionID = 3;

            m_Shift.IsUseWeightApproach = rbWeightApproach.Checked;					

            // "None" is a string and a typed entry is not a CDayList, so both store 0; only a real
            // list item stores its DayListID.
            if (cbHolidayList.SelectedItem is CDayList)
            {
                CDayList item = (CDayList)cbHolidayList.SelectedItem;
                m_Shift.SplitHolidayDayListID = item.DayListID;
            }
            else
            {
                m_Shift.SplitHolidayDayListID = 0;
            }

            // The rate combo holds strings made with ToString("f2") in the current culture, and
            // decimal.Parse uses the same culture, so "1.50" returns as 1.50. The combo is hidden
            // in the designer, but its selection is still read here.
            if (cbHolidayRateMoveTo.SelectedItem != null) m_Shift.AddFixedHolidayHoursToRate = decimal.Parse(cbHolidayRateMoveTo.SelectedItem.ToString());

            // Skipped when nothing is selected, so the previously stored target shift is kept.
            if (cbMovePPHRateToShift.SelectedItem != null)
            {
                m_Shift.MoveFixedHolidayHoursToShiftID = ((CShift)(cbMovePPHRateToShift.SelectedItem)).MoveFixedHolidayHoursToShiftID;
                m_Shift.MoveFixedHolidayHoursToShift = ((CShift)(cbMovePPHRateToShift.SelectedItem));
            }

            // SetShiftDetails is called before Save, as the counterpart of the GetShiftDetails
            // call made in the constructor.
            m_Shift.SetShiftDetails();
            m_Shift.Save();

            // The message box is shown before the form closes; Cancelled was set false at the top
            // of this method.
            Class.Global.g_GlobalData.ShowMessageBox("Saved Successfully", "Remember to update the export batch columns under the current export batch!");
            this.Close();
        }

        /// <summary>
        /// Sets the Active To checkbox and editor from the stored end date; any date before the
        /// year 2000 is read as the "no end date" sentinel.
        /// </summary>
        private void UpdateCheckedValue()
        {
            // Example: the saved 1900-01-01 sentinel unchecks the box and disables the editor; a
            // later date checks it, which also fires cbActoveToActive_CheckedChanged.
            if (m_Shift.Date_ActiveTo < new DateTime(2000, 1, 1))
            {
                cbActoveToActive.Checked = false;
                deActiveTo.Enabled = false;
            }
            else
            {
                cbActoveToActive.Checked = true;
                deActiveTo.Enabled = true;
            }
        }

        /// <summary>
        /// Enables or disables the end-date editor and resets its value each time the checkbox
        /// changes.
        /// </summary>
        private void cbActoveToActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cbActoveToActive.Checked)
            {
                deActiveTo.Enabled = true;
                // Checking always replaces whatever date was shown with the current date and time;
                // unchecking sets the 1900 sentinel that btnSave_Click also uses.
                deActiveTo.DateTime = DateTime.Now;
            }
            else
            {
                deActiveTo.Enabled = false;
                deActiveTo.DateTime = new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Each lunch radio change fires on both the button being unchecked and the one being
        /// checked; UpdateLunchEnableds gives the same result however many times it runs.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }

        private void rbFixedLunch_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }

        private void rbSetLunch_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }

        /// <summary>
        /// Enables at most one lunch panel to match the selected lunch mode; No Lunch leaves both
        /// disabled.
        /// </summary>
        private void UpdateLunchEnableds()
        {
            // Both panels are disabled first so switching modes never leaves the old panel
            // enabled. The fixed-lunch limit and additional-time boxes sit directly in the group
            // box, outside panFixedLunch, so they are not affected.
            panSetLunch.Enabled = panFixedLunch.Enabled = false;
            if (rbSetLunch.Checked) panSetLunch.Enabled = true;
            if (rbFixedLunch.Checked) panFixedLunch.Enabled = true;
        }

        /// <summary>
        /// The holiday list panel follows the "split on holidays" checkbox.
        /// </summary>
        private void cbSplitOnHolidays_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbSplitOnHolidays.Checked) panSplitOnHolidays.Enabled = true;
            else panSplitOnHolidays.Enabled = false;
        }


        /// <summary>
        /// Rounding ID 4 switches the early-in wording to a "within" window; every other ID shows
        /// plain "to … minutes".
        /// </summary>
        private void cbShiftStart_Round_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is compared as a string, so an ID of 4 matches "4"; the null check
            // covers the moment before DataSource and ValueMember are assigned.
            if (cbShiftStart_Round.SelectedValue != null && cbShiftStart_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundStartAbb.Text = "if";
                lblShiftRoundStartExpl.Text = "minutes (within) before the start time.";
            }
            else
            {
                lblShiftRoundStartAbb.Text = "to";
                lblShiftRoundStartExpl.Text = "minutes.";
            }
        }

        /// <summary>
        /// Same wording switch for the early-out combo, keyed on rounding ID 4.
        /// </summary>
        private void cbShiftEnd_Round_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbShiftEnd_Round.SelectedValue != null && cbShiftEnd_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundEndAbb.Text = "if";
                lblShiftRoundEndExpl.Text = "minutes (within) after the end time.";
            }
            else
            {
                lblShiftRoundEndAbb.Text = "to";
                lblShiftRoundEndExpl.Text = "minutes.";
            }
        }

        /// <summary>
        /// Each shift-type button forwards to UpdateSplits; like the lunch buttons it fires for
        /// both the old and the new selection.
        /// </summary>
        private void rbShiftTypeStandard_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeSaturday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeSunday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeHoliday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        /// <summary>
        /// Re-enables all four split options, then disables and clears the one for the shift's own
        /// day type; the holiday extra-hours panel is enabled only for holiday shifts.
        /// </summary>
        private void UpdateSplits()
        {
            // Everything is reset first so the option disabled by a previous shift type is
            // re-enabled after a switch.
            cbSplitNormalDays.Enabled = true;
            cbSplitOnHolidays.Enabled = true;
            cbSplitOnSaturdays.Enabled = true;
            cbSplitOnSundays.Enabled = true;
            flpHolidayAddNormalHours.Enabled = false;

            // Example: picking Saturday disables and unchecks the Saturdays split while Normal
            // Days, Sundays and Holidays stay available.
            if (rbShiftTypeStandard.Checked)
            {
                cbSplitNormalDays.Enabled = false;
                cbSplitNormalDays.Checked = false;
            }
            else if (rbShiftTypeSaturday.Checked)
            {
                cbSplitOnSaturdays.Enabled = false;
                cbSplitOnSaturdays.Checked = false;
            }
            else if (rbShiftTypeSunday.Checked)
            {
                cbSplitOnSundays.Enabled = false;
                cbSplitOnSundays.Checked = false;
            }
            else if (rbShiftTypeHoliday.Checked)
            {
                cbSplitOnHolidays.Enabled = false;
                cbSplitOnHolidays.Checked = false;
                flpHolidayAddNormalHours.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the minutes entered as hours beside the box. Example: "90" gives " minutes (1.50
        /// hours) thereafter."
        /// </summary>
        private void txtFixedLunch_AdditionalMinutesWorked_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric or empty text throws in double.Parse and is swallowed, so the label
                // keeps its last text.
                double worked = double.Parse(txtFixedLunch_AdditionalMinutesWorked.Text) / 60.0;
                lblFixedAdditionalHours.Text = " minutes (" + worked.ToString("f2") + " hours) thereafter.";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same minutes-to-hours display for the fixed-lunch limit. Example: "300" gives " minutes
        /// (5.00 hours) worked."
        /// </summary>
        private void txtFixedLunchLimit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double worked = double.Parse(txtFixedLunchLimit.Text) / 60.0;
                lblFixedLunchHours.Text = " minutes (" + worked.ToString("f2") + " hours) worked.";
            }
            catch (Exception)
            {

            }
        }

        private void cbSplitOnSaturdays_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the rate choices from the selected target shift each time the selection
        /// changes, including when the DataSource is first assigned.
        /// </summary>
        private void cbMovePPHRateToShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMovePPHRateToShift.SelectedItem != null)
            {
                // Cleared first so the two entries always belong to the currently selected shift.
                cbHolidayRateMoveTo.Items.Clear();
                CShift sel = (CShift)cbMovePPHRateToShift.SelectedItem;
                cbHolidayRateMoveTo.Items.Add(sel.SalaryMultiplier.ToString("f2"));
                cbHolidayRateMoveTo.Items.Add(sel.SalaryMultiplier_Overtime.ToString("f2"));

                // Selects the stored rate by string equality. Example: target multipliers 1.5 and
                // 2 give "1.50" and "2.00"; a stored 2 selects "2.00".
                cbHolidayRateMoveTo.SelectedItem = m_Shift.AddFixedHolidayHoursToRate.ToString("f2");
                // A stored rate that is neither of the two values falls back to the normal-rate
                // entry at index 0.
                if (cbHolidayRateMoveTo.SelectedItem == null) cbHolidayRateMoveTo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Drives the early-in controls from the rounding combo: list position 0 disables the
        /// inputs, ID 4 changes the wording, and list position 3 hides the round-to value and its
        /// labels.
        /// </summary>
        private void cbShiftStart_Round_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // This test is by position in ShiftRoundingList, not by ID, so reordering that list
            // changes which option turns the inputs off.
            if (cbShiftStart_Round.SelectedIndex == 0)
            {
                txtShiftStart_RoundTo.Enabled = false;
                txtIncludeIfBeforeStart.Enabled = false;
            }
            else
            {
                txtShiftStart_RoundTo.Enabled = true;
                txtIncludeIfBeforeStart.Enabled = true;
            }

            // Same ID-4 wording switch as cbShiftStart_Round_SelectedIndexChanged.
            if (cbShiftStart_Round.SelectedValue != null && cbShiftStart_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundStartAbb.Text = "if";
                lblShiftRoundStartExpl.Text = "minutes (within) before the start time.";
            }
            else
            {
                lblShiftRoundStartAbb.Text = "to";
                lblShiftRoundStartExpl.Text = "minutes.";
            }

            // Position 3 hides only the round-to row; the include-before-start box stays visible.
            if (cbShiftStart_Round.SelectedIndex == 3)
            {
                lblShiftRoundStartAbb.Visible = false;
                txtShiftStart_RoundTo.Visible = false;
                lblShiftRoundStartExpl.Visible = false;
            }
            else
            {
                lblShiftRoundStartAbb.Visible = true;
                txtShiftStart_RoundTo.Visible = true;
                lblShiftRoundStartExpl.Visible = true;
            }
        }

        /// <summary>
        /// Late-in counterpart: position 0 disables, ID 4 rewords to "after the start time",
        /// position 3 hides the round-to row.
        /// </summary>
        private void cbShiftStart_Round_Late_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShiftStart_Round_Late.SelectedIndex == 0)
            {
                txtShiftStart_Late_RoundTo.Enabled = false;
                txtIncludeIfAfterStart.Enabled = false;
            }
            else
            {
                txtShiftStart_Late_RoundTo.Enabled = true;
                txtIncludeIfAfterStart.Enabled = true;
            }

            if (cbShiftStart_Round_Late.SelectedValue != null && cbShiftStart_Round_Late.SelectedValue.ToString() == "4")
            {
                lblShiftRoundStartAbb_Late.Text = "if";
                lblShiftRoundStartExpl_late.Text = "minutes (within) after the start time.";
            }
            else
            {
                lblShiftRoundStartAbb_Late.Text = "to";
                lblShiftRoundStartExpl_late.Text = "minutes.";
            }

            if (cbShiftStart_Round_Late.SelectedIndex == 3)
            {
                lblShiftRoundStartAbb_Late.Visible = false;
                txtShiftStart_Late_RoundTo.Visible = false;
                lblShiftRoundStartExpl_late.Visible = false;
            }
            else
            {
                lblShiftRoundStartAbb_Late.Visible = true;
                txtShiftStart_Late_RoundTo.Visible = true;
                lblShiftRoundStartExpl_late.Visible = true;
            }
        }

        /// <summary>
        /// Early-out counterpart: position 0 disables the round-to and include boxes, ID 4 rewords
        /// to "before the end time", position 3 hides the round-to row.
        /// </summary>
        private void cbShiftEnd_Round_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cbShiftEnd_Round.SelectedIndex == 0)
            {
                txtShiftEnd_RoundTo.Enabled = false;
                txtIncludeIfBeforeEnd.Enabled = false;
            }
            else
            {
                txtShiftEnd_RoundTo.Enabled = true;
                txtIncludeIfBeforeEnd.Enabled = true;
            }

            if (cbShiftEnd_Round.SelectedValue != null && cbShiftEnd_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundEndAbb.Text = "if";
                lblShiftRoundEndExpl.Text = "minutes (within) before the end time.";
            }
            else
            {
                lblShiftRoundEndAbb.Text = "to";
                lblShiftRoundEndExpl.Text = "minutes.";
            }

            if (cbShiftEnd_Round.SelectedIndex == 3)
            {
                lblShiftRoundEndAbb.Visible = false;
                txtShiftEnd_RoundTo.Visible = false;
                lblShiftRoundEndExpl.Visible = false;
            }
            else
            {
                lblShiftRoundEndAbb.Visible = true;
                txtShiftEnd_RoundTo.Visible = true;
                lblShiftRoundEndExpl.Visible = true;
            }
        }

        /// <summary>
        /// Late-out counterpart: position 0 disables, ID 4 rewords to "after the end time",
        /// position 3 hides the round-to row.
        /// </summary>
        private void cbShiftEnd_Round_Late_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShiftEnd_Round_Late.SelectedIndex == 0)
            {
                txtShiftEnd_RoundTo_Late.Enabled = false;
                txtIncludeIfAfterEnd.Enabled = false;
            }
            else
            {
                txtShiftEnd_RoundTo_Late.Enabled = true;
                txtIncludeIfAfterEnd.Enabled = true;
            }

            if (cbShiftEnd_Round_Late.SelectedValue != null && cbShiftEnd_Round_Late.SelectedValue.ToString() == "4")
            {
                lblShiftRoundEndAbb_Late.Text = "if";
                lblShiftRoundEndExpl_Late.Text = "minutes (within) after the end time.";
            }
            else
            {
                lblShiftRoundEndAbb_Late.Text = "to";
                lblShiftRoundEndExpl_Late.Text = "minutes.";
            }

            if (cbShiftEnd_Round_Late.SelectedIndex == 3)
            {
                lblShiftRoundEndAbb_Late.Visible = false;
                txtShiftEnd_RoundTo_Late.Visible = false;
                lblShiftRoundEndExpl_Late.Visible = false;
            }
            else
            {
                lblShiftRoundEndAbb_Late.Visible = true;
                txtShiftEnd_RoundTo_Late.Visible = true;
                lblShiftRoundEndExpl_Late.Visible = true;
            }
        }

        /// <summary>
        /// The "less than" and "set equal to" boxes follow the checkbox; the designer starts them
        /// disabled, and the bound Checked value fires this at load when true. The clocking-time
        /// threshold box is not toggled.
        /// </summary>
        private void cbLunchMinimum_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLunchMinimum.Checked)
            {
                txtLunchMinimumIfLess.Enabled = true;
                txtLunchMinimumSetEqual.Enabled = true;
            }
            else
            {
                txtLunchMinimumIfLess.Enabled = false;
                txtLunchMinimumSetEqual.Enabled = false;
            }
        }

        /// <summary>
        /// The break hour and minute pickers and the add-to-normal-time option follow the Break
        /// Time checkbox; all three start disabled in the designer.
        /// </summary>
        private void cbBreakTime_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBreakTime.Checked)
            {
                cbAddBreakTimeToNormalTime.Enabled = true;
                cbBreakTime_Hours.Enabled = true;
                cbBreakTime_Minutes.Enabled = true;

            }
            else
            {
                cbAddBreakTimeToNormalTime.Enabled = false;
                cbBreakTime_Hours.Enabled = false;
                cbBreakTime_Minutes.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer's components container; the base class
            // disposes the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(edit_shift));
        	this.label2 = new System.Windows.Forms.Label();
        	this.groupBox1 = new System.Windows.Forms.GroupBox();
        	this.txtShiftDescription = new System.Windows.Forms.TextBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.label43 = new System.Windows.Forms.Label();
        	this.txtShiftName = new System.Windows.Forms.TextBox();
        	this.rbNoLunch = new System.Windows.Forms.RadioButton();
        	this.cbBreakTime = new System.Windows.Forms.CheckBox();
        	this.cbBreakTime_Hours = new System.Windows.Forms.ComboBox();
        	this.label28 = new System.Windows.Forms.Label();
        	this.cbBreakTime_Minutes = new System.Windows.Forms.ComboBox();
        	this.label29 = new System.Windows.Forms.Label();
        	this.label38 = new System.Windows.Forms.Label();
        	this.txtIncludeLunchLimit = new System.Windows.Forms.TextBox();
        	this.label37 = new System.Windows.Forms.Label();
        	this.rbSetLunch = new System.Windows.Forms.RadioButton();
        	this.label15 = new System.Windows.Forms.Label();
        	this.cbLunchStart_Hour = new System.Windows.Forms.ComboBox();
        	this.label17 = new System.Windows.Forms.Label();
        	this.cbLunchStart_Minute = new System.Windows.Forms.ComboBox();
        	this.label18 = new System.Windows.Forms.Label();
        	this.lblRoundFromAbb = new System.Windows.Forms.Label();
        	this.lblRoundFromExplanation = new System.Windows.Forms.Label();
        	this.label21 = new System.Windows.Forms.Label();
        	this.cbLunchStart_Round = new System.Windows.Forms.ComboBox();
        	this.txtLunchStart_RoundTo = new System.Windows.Forms.TextBox();
        	this.label16 = new System.Windows.Forms.Label();
        	this.cbLunchEnd_Hour = new System.Windows.Forms.ComboBox();
        	this.label22 = new System.Windows.Forms.Label();
        	this.cbLunchEnd_Minute = new System.Windows.Forms.ComboBox();
        	this.label23 = new System.Windows.Forms.Label();
        	this.lblRoundToAbb = new System.Windows.Forms.Label();
        	this.lblRoundToExplanation = new System.Windows.Forms.Label();
        	this.label26 = new System.Windows.Forms.Label();
        	this.cbLunchEnd_Round = new System.Windows.Forms.ComboBox();
        	this.txtLunchEnd_RoundTo = new System.Windows.Forms.TextBox();
        	this.rbFixedLunch = new System.Windows.Forms.RadioButton();
        	this.txtFixedLunchHours = new System.Windows.Forms.TextBox();
        	this.label44 = new System.Windows.Forms.Label();
        	this.txtFixedLunchMinutes = new System.Windows.Forms.TextBox();
        	this.label45 = new System.Windows.Forms.Label();
        	this.txtOvertimeMultiplier = new System.Windows.Forms.TextBox();
        	this.label32 = new System.Windows.Forms.Label();
        	this.txtSalaryMultiplier = new System.Windows.Forms.TextBox();
        	this.label30 = new System.Windows.Forms.Label();
        	this.groupBox5 = new System.Windows.Forms.GroupBox();
        	this.deActiveTo = new DevExpress.XtraEditors.DateEdit();
        	this.deActiveFrom = new DevExpress.XtraEditors.DateEdit();
        	this.cbActoveToActive = new System.Windows.Forms.CheckBox();
        	this.label48 = new System.Windows.Forms.Label();
        	this.label27 = new System.Windows.Forms.Label();
        	this.groupBox7 = new System.Windows.Forms.GroupBox();
        	this.txtLunchMinimumRule_ClockingTimeMoreThan = new System.Windows.Forms.TextBox();
        	this.label31 = new System.Windows.Forms.Label();
        	this.label87 = new System.Windows.Forms.Label();
        	this.txtLunchMinimumSetEqual = new System.Windows.Forms.TextBox();
        	this.label86 = new System.Windows.Forms.Label();
        	this.txtLunchMinimumIfLess = new System.Windows.Forms.TextBox();
        	this.cbLunchMinimum = new System.Windows.Forms.CheckBox();
        	this.txtFixedLunchLimit = new System.Windows.Forms.TextBox();
        	this.lblFixedLunchHours = new System.Windows.Forms.Label();
        	this.txtFixedLunch_AdditionalMinutesWorked = new System.Windows.Forms.TextBox();
        	this.lblFixedAdditionalHours = new System.Windows.Forms.Label();
        	this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        	this.txtFixedLunch_AdditionalHours = new System.Windows.Forms.TextBox();
        	this.label19 = new System.Windows.Forms.Label();
        	this.txtFixedLunch_AdditionalMinutes = new System.Windows.Forms.TextBox();
        	this.label20 = new System.Windows.Forms.Label();
        	this.panFixedLunch = new System.Windows.Forms.FlowLayoutPanel();
        	this.label53 = new System.Windows.Forms.Label();
        	this.panSetLunch = new System.Windows.Forms.Panel();
        	this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
        	this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
        	this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
        	this.label24 = new System.Windows.Forms.Label();
        	this.label13 = new System.Windows.Forms.Label();
        	this.label94 = new System.Windows.Forms.Label();
        	this.groupBox8 = new System.Windows.Forms.GroupBox();
        	this.cbAddBreakTimeToNormalTime = new System.Windows.Forms.CheckBox();
        	this.ofdBrowseFile = new System.Windows.Forms.OpenFileDialog();
        	this.tcShiftDetails = new DevExpress.XtraTab.XtraTabControl();
        	this.tpMain = new DevExpress.XtraTab.XtraTabPage();
        	this.groupBox20 = new System.Windows.Forms.GroupBox();
        	this.txtShiftWeightClashMinimumIncludePrevious = new System.Windows.Forms.TextBox();
        	this.label49 = new System.Windows.Forms.Label();
        	this.label46 = new System.Windows.Forms.Label();
        	this.rbWeightApproach = new System.Windows.Forms.RadioButton();
        	this.rbFirstShift = new System.Windows.Forms.RadioButton();
        	this.groupBox19 = new System.Windows.Forms.GroupBox();
        	this.label81 = new System.Windows.Forms.Label();
        	this.txtBorderEnd = new System.Windows.Forms.TextBox();
        	this.label83 = new System.Windows.Forms.Label();
        	this.label80 = new System.Windows.Forms.Label();
        	this.txtBorderStart = new System.Windows.Forms.TextBox();
        	this.label77 = new System.Windows.Forms.Label();
        	this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        	this.label39 = new System.Windows.Forms.Label();
        	this.label4 = new System.Windows.Forms.Label();
        	this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        	this.cbShiftEnd_Hour = new System.Windows.Forms.ComboBox();
        	this.label10 = new System.Windows.Forms.Label();
        	this.cbShiftEnd_Minute = new System.Windows.Forms.ComboBox();
        	this.label11 = new System.Windows.Forms.Label();
        	this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
        	this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        	this.label5 = new System.Windows.Forms.Label();
        	this.cbShiftStart_Minute = new System.Windows.Forms.ComboBox();
        	this.label6 = new System.Windows.Forms.Label();
        	this.cbShiftStart_Hour = new System.Windows.Forms.ComboBox();
        	this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        	this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
        	this.txtTotalHours = new System.Windows.Forms.TextBox();
        	this.label40 = new System.Windows.Forms.Label();
        	this.txtTotalMinutes = new System.Windows.Forms.TextBox();
        	this.label42 = new System.Windows.Forms.Label();
        	this.label41 = new System.Windows.Forms.Label();
        	this.label3 = new System.Windows.Forms.Label();
        	this.groupBox2 = new System.Windows.Forms.GroupBox();
        	this.flpHolidayAddNormalHours = new System.Windows.Forms.FlowLayoutPanel();
        	this.label8 = new System.Windows.Forms.Label();
        	this.txtHolidayNormalHours = new System.Windows.Forms.TextBox();
        	this.label9 = new System.Windows.Forms.Label();
        	this.cbHolidayRateMoveTo = new System.Windows.Forms.ComboBox();
        	this.label55 = new System.Windows.Forms.Label();
        	this.label12 = new System.Windows.Forms.Label();
        	this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
        	this.cbMovePPHRateToShift = new System.Windows.Forms.ComboBox();
        	this.rbShiftTypeHoliday = new System.Windows.Forms.RadioButton();
        	this.rbShiftTypeSunday = new System.Windows.Forms.RadioButton();
        	this.rbShiftTypeSaturday = new System.Windows.Forms.RadioButton();
        	this.rbShiftTypeStandard = new System.Windows.Forms.RadioButton();
        	this.tpAdding = new DevExpress.XtraTab.XtraTabPage();
        	this.groupBox16 = new System.Windows.Forms.GroupBox();
        	this.label75 = new System.Windows.Forms.Label();
        	this.label71 = new System.Windows.Forms.Label();
        	this.txtAdd_LateOut_Border = new System.Windows.Forms.TextBox();
        	this.label73 = new System.Windows.Forms.Label();
        	this.label74 = new System.Windows.Forms.Label();
        	this.txtAdd_LateOut_Minutes = new System.Windows.Forms.TextBox();
        	this.groupBox17 = new System.Windows.Forms.GroupBox();
        	this.label72 = new System.Windows.Forms.Label();
        	this.label76 = new System.Windows.Forms.Label();
        	this.txtAdd_EarlyOut_Border = new System.Windows.Forms.TextBox();
        	this.label78 = new System.Windows.Forms.Label();
        	this.label79 = new System.Windows.Forms.Label();
        	this.txtAdd_EarlyOut_Minutes = new System.Windows.Forms.TextBox();
        	this.groupBox18 = new System.Windows.Forms.GroupBox();
        	this.label68 = new System.Windows.Forms.Label();
        	this.label82 = new System.Windows.Forms.Label();
        	this.label84 = new System.Windows.Forms.Label();
        	this.txtAdd_LateIn_Border = new System.Windows.Forms.TextBox();
        	this.txtAdd_LateIn_Minutes = new System.Windows.Forms.TextBox();
        	this.label85 = new System.Windows.Forms.Label();
        	this.groupBox11 = new System.Windows.Forms.GroupBox();
        	this.label66 = new System.Windows.Forms.Label();
        	this.label67 = new System.Windows.Forms.Label();
        	this.label69 = new System.Windows.Forms.Label();
        	this.txtAdd_EarlyIn_Border = new System.Windows.Forms.TextBox();
        	this.txtAdd_EarlyIn_Minutes = new System.Windows.Forms.TextBox();
        	this.label70 = new System.Windows.Forms.Label();
        	this.tpSplitting = new DevExpress.XtraTab.XtraTabPage();
        	this.groupBox9 = new System.Windows.Forms.GroupBox();
        	this.label54 = new System.Windows.Forms.Label();
        	this.label25 = new System.Windows.Forms.Label();
        	this.txtSplitLunch_PercentageTwo = new System.Windows.Forms.TextBox();
        	this.txtSplitLunch_PercentageOne = new System.Windows.Forms.TextBox();
        	this.rbSplitLunch_DistributeAccordingToPercentages = new System.Windows.Forms.RadioButton();
        	this.rbSplitLunch_InRelationshipToClockingTimes = new System.Windows.Forms.RadioButton();
        	this.rbSplitLunch_StandardDistribution = new System.Windows.Forms.RadioButton();
        	this.groupBox6 = new System.Windows.Forms.GroupBox();
        	this.panSplitOnHolidays = new System.Windows.Forms.Panel();
        	this.cbHolidayList = new System.Windows.Forms.ComboBox();
        	this.label47 = new System.Windows.Forms.Label();
        	this.cbSplitOnHolidays = new System.Windows.Forms.CheckBox();
        	this.cbSplitOnSundays = new System.Windows.Forms.CheckBox();
        	this.cbSplitNormalDays = new System.Windows.Forms.CheckBox();
        	this.cbSplitOnSaturdays = new System.Windows.Forms.CheckBox();
        	this.tpTimeRules = new DevExpress.XtraTab.XtraTabPage();
        	this.groupBox4 = new System.Windows.Forms.GroupBox();
        	this.label64 = new System.Windows.Forms.Label();
        	this.txtWarnHourLevel = new System.Windows.Forms.TextBox();
        	this.label62 = new System.Windows.Forms.Label();
        	this.groupBox15 = new System.Windows.Forms.GroupBox();
        	this.label61 = new System.Windows.Forms.Label();
        	this.txtIncludeIfAfterEnd = new System.Windows.Forms.TextBox();
        	this.lblShiftRoundEndAbb_Late = new System.Windows.Forms.Label();
        	this.label63 = new System.Windows.Forms.Label();
        	this.lblShiftRoundEndExpl_Late = new System.Windows.Forms.Label();
        	this.label65 = new System.Windows.Forms.Label();
        	this.cbShiftEnd_Round_Late = new System.Windows.Forms.ComboBox();
        	this.txtShiftEnd_RoundTo_Late = new System.Windows.Forms.TextBox();
        	this.groupBox14 = new System.Windows.Forms.GroupBox();
        	this.label35 = new System.Windows.Forms.Label();
        	this.txtIncludeIfBeforeEnd = new System.Windows.Forms.TextBox();
        	this.lblShiftRoundEndAbb = new System.Windows.Forms.Label();
        	this.label36 = new System.Windows.Forms.Label();
        	this.lblShiftRoundEndExpl = new System.Windows.Forms.Label();
        	this.label14 = new System.Windows.Forms.Label();
        	this.cbShiftEnd_Round = new System.Windows.Forms.ComboBox();
        	this.txtShiftEnd_RoundTo = new System.Windows.Forms.TextBox();
        	this.groupBox13 = new System.Windows.Forms.GroupBox();
        	this.lblShiftRoundStartAbb_Late = new System.Windows.Forms.Label();
        	this.lblShiftRoundStartExpl_late = new System.Windows.Forms.Label();
        	this.label58 = new System.Windows.Forms.Label();
        	this.label59 = new System.Windows.Forms.Label();
        	this.cbShiftStart_Round_Late = new System.Windows.Forms.ComboBox();
        	this.txtIncludeIfAfterStart = new System.Windows.Forms.TextBox();
        	this.txtShiftStart_Late_RoundTo = new System.Windows.Forms.TextBox();
        	this.label60 = new System.Windows.Forms.Label();
        	this.groupBox12 = new System.Windows.Forms.GroupBox();
        	this.lblShiftRoundStartAbb = new System.Windows.Forms.Label();
        	this.lblShiftRoundStartExpl = new System.Windows.Forms.Label();
        	this.label7 = new System.Windows.Forms.Label();
        	this.label34 = new System.Windows.Forms.Label();
        	this.cbShiftStart_Round = new System.Windows.Forms.ComboBox();
        	this.txtIncludeIfBeforeStart = new System.Windows.Forms.TextBox();
        	this.txtShiftStart_RoundTo = new System.Windows.Forms.TextBox();
        	this.label33 = new System.Windows.Forms.Label();
        	this.tpLunchBreak = new DevExpress.XtraTab.XtraTabPage();
        	this.tpPayrollRules = new DevExpress.XtraTab.XtraTabPage();
        	this.groupBox22 = new System.Windows.Forms.GroupBox();
        	this.cbNoOvertime = new System.Windows.Forms.CheckBox();
        	this.label88 = new System.Windows.Forms.Label();
        	this.label90 = new System.Windows.Forms.Label();
        	this.label93 = new System.Windows.Forms.Label();
        	this.cbRoundOvertimeTotal = new System.Windows.Forms.ComboBox();
        	this.txtOvertimeTotalRoundValue = new System.Windows.Forms.TextBox();
        	this.groupBox21 = new System.Windows.Forms.GroupBox();
        	this.label89 = new System.Windows.Forms.Label();
        	this.label91 = new System.Windows.Forms.Label();
        	this.label92 = new System.Windows.Forms.Label();
        	this.cbRoundNormalTotal = new System.Windows.Forms.ComboBox();
        	this.txtNormalTotalRoundValue = new System.Windows.Forms.TextBox();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.btnSave = new System.Windows.Forms.Button();
        	this.groupBox10 = new System.Windows.Forms.GroupBox();
        	this.label56 = new System.Windows.Forms.Label();
        	this.label57 = new System.Windows.Forms.Label();
        	this.groupBox1.SuspendLayout();
        	this.groupBox5.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveTo.Properties.VistaTimeProperties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveTo.Properties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveFrom.Properties.VistaTimeProperties)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveFrom.Properties)).BeginInit();
        	this.groupBox7.SuspendLayout();
        	this.flowLayoutPanel1.SuspendLayout();
        	this.panFixedLunch.SuspendLayout();
        	this.panSetLunch.SuspendLayout();
        	this.flowLayoutPanel6.SuspendLayout();
        	this.flowLayoutPanel8.SuspendLayout();
        	this.flowLayoutPanel7.SuspendLayout();
        	this.groupBox8.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.tcShiftDetails)).BeginInit();
        	this.tcShiftDetails.SuspendLayout();
        	this.tpMain.SuspendLayout();
        	this.groupBox20.SuspendLayout();
        	this.groupBox19.SuspendLayout();
        	this.tableLayoutPanel1.SuspendLayout();
        	this.tableLayoutPanel3.SuspendLayout();
        	this.tableLayoutPanel2.SuspendLayout();
        	this.flowLayoutPanel4.SuspendLayout();
        	this.groupBox2.SuspendLayout();
        	this.flpHolidayAddNormalHours.SuspendLayout();
        	this.flowLayoutPanel2.SuspendLayout();
        	this.tpAdding.SuspendLayout();
        	this.groupBox16.SuspendLayout();
        	this.groupBox17.SuspendLayout();
        	this.groupBox18.SuspendLayout();
        	this.groupBox11.SuspendLayout();
        	this.tpSplitting.SuspendLayout();
        	this.groupBox9.SuspendLayout();
        	this.groupBox6.SuspendLayout();
        	this.panSplitOnHolidays.SuspendLayout();
        	this.tpTimeRules.SuspendLayout();
        	this.groupBox4.SuspendLayout();
        	this.groupBox15.SuspendLayout();
        	this.groupBox14.SuspendLayout();
        	this.groupBox13.SuspendLayout();
        	this.groupBox12.SuspendLayout();
        	this.tpLunchBreak.SuspendLayout();
        	this.tpPayrollRules.SuspendLayout();
        	this.groupBox22.SuspendLayout();
        	this.groupBox21.SuspendLayout();
        	this.groupBox10.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(3, 31);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(87, 23);
        	this.label2.TabIndex = 5;
        	this.label2.Text = "Shift Description:";
        	this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox1
        	// 
        	this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
        	this.groupBox1.Controls.Add(this.txtShiftDescription);
        	this.groupBox1.Controls.Add(this.label1);
        	this.groupBox1.Controls.Add(this.label43);
        	this.groupBox1.Controls.Add(this.txtShiftName);
        	this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox1.Location = new System.Drawing.Point(0, 28);
        	this.groupBox1.Name = "groupBox1";
        	this.groupBox1.Size = new System.Drawing.Size(856, 72);
        	this.groupBox1.TabIndex = 17;
        	this.groupBox1.TabStop = false;
        	this.groupBox1.Text = "Shift Details";
        	// 
        	// txtShiftDescription
        	// 
        	this.txtShiftDescription.Location = new System.Drawing.Point(113, 42);
        	this.txtShiftDescription.Name = "txtShiftDescription";
        	this.txtShiftDescription.Size = new System.Drawing.Size(453, 20);
        	this.txtShiftDescription.TabIndex = 4;
        	// 
        	// label1
        	// 
        	this.label1.Location = new System.Drawing.Point(13, 16);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(62, 23);
        	this.label1.TabIndex = 3;
        	this.label1.Text = "Shift Name:";
        	this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label43
        	// 
        	this.label43.Location = new System.Drawing.Point(13, 39);
        	this.label43.Name = "label43";
        	this.label43.Size = new System.Drawing.Size(90, 23);
        	this.label43.TabIndex = 14;
        	this.label43.Text = "Shift Description:";
        	this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtShiftName
        	// 
        	this.txtShiftName.Location = new System.Drawing.Point(113, 19);
        	this.txtShiftName.Name = "txtShiftName";
        	this.txtShiftName.Size = new System.Drawing.Size(206, 20);
        	this.txtShiftName.TabIndex = 2;
        	// 
        	// rbNoLunch
        	// 
        	this.rbNoLunch.AutoSize = true;
        	this.rbNoLunch.Location = new System.Drawing.Point(4, 19);
        	this.rbNoLunch.Name = "rbNoLunch";
        	this.rbNoLunch.Size = new System.Drawing.Size(72, 17);
        	this.rbNoLunch.TabIndex = 1;
        	this.rbNoLunch.TabStop = true;
        	this.rbNoLunch.Text = "No Lunch";
        	this.rbNoLunch.UseVisualStyleBackColor = true;
        	this.rbNoLunch.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
        	// 
        	// cbBreakTime
        	// 
        	this.cbBreakTime.AutoSize = true;
        	this.cbBreakTime.Location = new System.Drawing.Point(6, 19);
        	this.cbBreakTime.Name = "cbBreakTime";
        	this.cbBreakTime.Size = new System.Drawing.Size(80, 17);
        	this.cbBreakTime.TabIndex = 20;
        	this.cbBreakTime.Text = "Break Time";
        	this.cbBreakTime.UseVisualStyleBackColor = true;
        	this.cbBreakTime.CheckedChanged += new System.EventHandler(this.cbBreakTime_CheckedChanged);
        	// 
        	// cbBreakTime_Hours
        	// 
        	this.cbBreakTime_Hours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbBreakTime_Hours.Enabled = false;
        	this.cbBreakTime_Hours.FormattingEnabled = true;
        	this.cbBreakTime_Hours.Location = new System.Drawing.Point(33, 42);
        	this.cbBreakTime_Hours.Name = "cbBreakTime_Hours";
        	this.cbBreakTime_Hours.Size = new System.Drawing.Size(74, 21);
        	this.cbBreakTime_Hours.TabIndex = 21;
        	// 
        	// label28
        	// 
        	this.label28.Location = new System.Drawing.Point(113, 40);
        	this.label28.Name = "label28";
        	this.label28.Size = new System.Drawing.Size(14, 26);
        	this.label28.TabIndex = 10;
        	this.label28.Text = "H";
        	this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbBreakTime_Minutes
        	// 
        	this.cbBreakTime_Minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbBreakTime_Minutes.Enabled = false;
        	this.cbBreakTime_Minutes.FormattingEnabled = true;
        	this.cbBreakTime_Minutes.Location = new System.Drawing.Point(133, 44);
        	this.cbBreakTime_Minutes.Name = "cbBreakTime_Minutes";
        	this.cbBreakTime_Minutes.Size = new System.Drawing.Size(74, 21);
        	this.cbBreakTime_Minutes.TabIndex = 22;
        	// 
        	// label29
        	// 
        	this.label29.Location = new System.Drawing.Point(211, 40);
        	this.label29.Name = "label29";
        	this.label29.Size = new System.Drawing.Size(23, 26);
        	this.label29.TabIndex = 11;
        	this.label29.Text = "M";
        	this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label38
        	// 
        	this.label38.Location = new System.Drawing.Point(217, 0);
        	this.label38.Name = "label38";
        	this.label38.Size = new System.Drawing.Size(153, 21);
        	this.label38.TabIndex = 11;
        	this.label38.Text = "minutes of the lunch end time.";
        	this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtIncludeLunchLimit
        	// 
        	this.txtIncludeLunchLimit.Location = new System.Drawing.Point(162, 3);
        	this.txtIncludeLunchLimit.Name = "txtIncludeLunchLimit";
        	this.txtIncludeLunchLimit.Size = new System.Drawing.Size(49, 20);
        	this.txtIncludeLunchLimit.TabIndex = 19;
        	// 
        	// label37
        	// 
        	this.label37.Location = new System.Drawing.Point(3, 0);
        	this.label37.Name = "label37";
        	this.label37.Size = new System.Drawing.Size(153, 21);
        	this.label37.TabIndex = 9;
        	this.label37.Text = "Include break as lunch if within";
        	this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// rbSetLunch
        	// 
        	this.rbSetLunch.AutoSize = true;
        	this.rbSetLunch.Location = new System.Drawing.Point(4, 127);
        	this.rbSetLunch.Name = "rbSetLunch";
        	this.rbSetLunch.Size = new System.Drawing.Size(77, 17);
        	this.rbSetLunch.TabIndex = 10;
        	this.rbSetLunch.TabStop = true;
        	this.rbSetLunch.Text = "Set Lunch:";
        	this.rbSetLunch.UseVisualStyleBackColor = true;
        	this.rbSetLunch.CheckedChanged += new System.EventHandler(this.rbSetLunch_CheckedChanged);
        	// 
        	// label15
        	// 
        	this.label15.Location = new System.Drawing.Point(3, 0);
        	this.label15.Name = "label15";
        	this.label15.Size = new System.Drawing.Size(100, 27);
        	this.label15.TabIndex = 7;
        	this.label15.Text = "Lunch Start Time:";
        	this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchStart_Hour
        	// 
        	this.cbLunchStart_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchStart_Hour.FormattingEnabled = true;
        	this.cbLunchStart_Hour.Location = new System.Drawing.Point(109, 3);
        	this.cbLunchStart_Hour.Name = "cbLunchStart_Hour";
        	this.cbLunchStart_Hour.Size = new System.Drawing.Size(74, 21);
        	this.cbLunchStart_Hour.TabIndex = 11;
        	// 
        	// label17
        	// 
        	this.label17.Location = new System.Drawing.Point(189, 0);
        	this.label17.Name = "label17";
        	this.label17.Size = new System.Drawing.Size(14, 27);
        	this.label17.TabIndex = 10;
        	this.label17.Text = "H";
        	this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchStart_Minute
        	// 
        	this.cbLunchStart_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchStart_Minute.FormattingEnabled = true;
        	this.cbLunchStart_Minute.Location = new System.Drawing.Point(209, 3);
        	this.cbLunchStart_Minute.Name = "cbLunchStart_Minute";
        	this.cbLunchStart_Minute.Size = new System.Drawing.Size(74, 21);
        	this.cbLunchStart_Minute.TabIndex = 12;
        	// 
        	// label18
        	// 
        	this.label18.Location = new System.Drawing.Point(289, 0);
        	this.label18.Name = "label18";
        	this.label18.Size = new System.Drawing.Size(23, 27);
        	this.label18.TabIndex = 11;
        	this.label18.Text = "M";
        	this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblRoundFromAbb
        	// 
        	this.lblRoundFromAbb.Location = new System.Drawing.Point(488, 0);
        	this.lblRoundFromAbb.Name = "lblRoundFromAbb";
        	this.lblRoundFromAbb.Size = new System.Drawing.Size(18, 21);
        	this.lblRoundFromAbb.TabIndex = 15;
        	this.lblRoundFromAbb.Text = "to";
        	this.lblRoundFromAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblRoundFromExplanation
        	// 
        	this.lblRoundFromExplanation.Location = new System.Drawing.Point(572, 0);
        	this.lblRoundFromExplanation.Name = "lblRoundFromExplanation";
        	this.lblRoundFromExplanation.Size = new System.Drawing.Size(207, 21);
        	this.lblRoundFromExplanation.TabIndex = 14;
        	this.lblRoundFromExplanation.Text = "minutes.";
        	this.lblRoundFromExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label21
        	// 
        	this.label21.Location = new System.Drawing.Point(318, 0);
        	this.label21.Name = "label21";
        	this.label21.Size = new System.Drawing.Size(44, 21);
        	this.label21.TabIndex = 11;
        	this.label21.Text = "Round";
        	this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchStart_Round
        	// 
        	this.cbLunchStart_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchStart_Round.FormattingEnabled = true;
        	this.cbLunchStart_Round.Location = new System.Drawing.Point(368, 3);
        	this.cbLunchStart_Round.Name = "cbLunchStart_Round";
        	this.cbLunchStart_Round.Size = new System.Drawing.Size(114, 21);
        	this.cbLunchStart_Round.TabIndex = 13;
        	// 
        	// txtLunchStart_RoundTo
        	// 
        	this.txtLunchStart_RoundTo.Location = new System.Drawing.Point(512, 3);
        	this.txtLunchStart_RoundTo.Name = "txtLunchStart_RoundTo";
        	this.txtLunchStart_RoundTo.Size = new System.Drawing.Size(54, 20);
        	this.txtLunchStart_RoundTo.TabIndex = 14;
        	// 
        	// label16
        	// 
        	this.label16.Location = new System.Drawing.Point(3, 0);
        	this.label16.Name = "label16";
        	this.label16.Size = new System.Drawing.Size(100, 26);
        	this.label16.TabIndex = 8;
        	this.label16.Text = "Lunch End Time:";
        	this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchEnd_Hour
        	// 
        	this.cbLunchEnd_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchEnd_Hour.FormattingEnabled = true;
        	this.cbLunchEnd_Hour.Location = new System.Drawing.Point(109, 3);
        	this.cbLunchEnd_Hour.Name = "cbLunchEnd_Hour";
        	this.cbLunchEnd_Hour.Size = new System.Drawing.Size(74, 21);
        	this.cbLunchEnd_Hour.TabIndex = 15;
        	// 
        	// label22
        	// 
        	this.label22.Location = new System.Drawing.Point(189, 0);
        	this.label22.Name = "label22";
        	this.label22.Size = new System.Drawing.Size(14, 26);
        	this.label22.TabIndex = 10;
        	this.label22.Text = "H";
        	this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchEnd_Minute
        	// 
        	this.cbLunchEnd_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchEnd_Minute.FormattingEnabled = true;
        	this.cbLunchEnd_Minute.Location = new System.Drawing.Point(209, 3);
        	this.cbLunchEnd_Minute.Name = "cbLunchEnd_Minute";
        	this.cbLunchEnd_Minute.Size = new System.Drawing.Size(74, 21);
        	this.cbLunchEnd_Minute.TabIndex = 16;
        	// 
        	// label23
        	// 
        	this.label23.Location = new System.Drawing.Point(289, 0);
        	this.label23.Name = "label23";
        	this.label23.Size = new System.Drawing.Size(23, 24);
        	this.label23.TabIndex = 11;
        	this.label23.Text = "M";
        	this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblRoundToAbb
        	// 
        	this.lblRoundToAbb.Location = new System.Drawing.Point(488, 0);
        	this.lblRoundToAbb.Name = "lblRoundToAbb";
        	this.lblRoundToAbb.Size = new System.Drawing.Size(18, 21);
        	this.lblRoundToAbb.TabIndex = 15;
        	this.lblRoundToAbb.Text = "to";
        	this.lblRoundToAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblRoundToExplanation
        	// 
        	this.lblRoundToExplanation.Location = new System.Drawing.Point(572, 0);
        	this.lblRoundToExplanation.Name = "lblRoundToExplanation";
        	this.lblRoundToExplanation.Size = new System.Drawing.Size(207, 21);
        	this.lblRoundToExplanation.TabIndex = 14;
        	this.lblRoundToExplanation.Text = "minutes.";
        	this.lblRoundToExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label26
        	// 
        	this.label26.Location = new System.Drawing.Point(318, 0);
        	this.label26.Name = "label26";
        	this.label26.Size = new System.Drawing.Size(44, 24);
        	this.label26.TabIndex = 11;
        	this.label26.Text = "Round";
        	this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbLunchEnd_Round
        	// 
        	this.cbLunchEnd_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLunchEnd_Round.FormattingEnabled = true;
        	this.cbLunchEnd_Round.Location = new System.Drawing.Point(368, 3);
        	this.cbLunchEnd_Round.Name = "cbLunchEnd_Round";
        	this.cbLunchEnd_Round.Size = new System.Drawing.Size(114, 21);
        	this.cbLunchEnd_Round.TabIndex = 17;
        	// 
        	// txtLunchEnd_RoundTo
        	// 
        	this.txtLunchEnd_RoundTo.Location = new System.Drawing.Point(512, 3);
        	this.txtLunchEnd_RoundTo.Name = "txtLunchEnd_RoundTo";
        	this.txtLunchEnd_RoundTo.Size = new System.Drawing.Size(54, 20);
        	this.txtLunchEnd_RoundTo.TabIndex = 18;
        	// 
        	// rbFixedLunch
        	// 
        	this.rbFixedLunch.AutoSize = true;
        	this.rbFixedLunch.Location = new System.Drawing.Point(4, 48);
        	this.rbFixedLunch.Name = "rbFixedLunch";
        	this.rbFixedLunch.Size = new System.Drawing.Size(86, 17);
        	this.rbFixedLunch.TabIndex = 2;
        	this.rbFixedLunch.TabStop = true;
        	this.rbFixedLunch.Text = "Fixed Lunch:";
        	this.rbFixedLunch.UseVisualStyleBackColor = true;
        	this.rbFixedLunch.CheckedChanged += new System.EventHandler(this.rbFixedLunch_CheckedChanged);
        	// 
        	// txtFixedLunchHours
        	// 
        	this.txtFixedLunchHours.BackColor = System.Drawing.Color.Honeydew;
        	this.txtFixedLunchHours.Location = new System.Drawing.Point(3, 3);
        	this.txtFixedLunchHours.Name = "txtFixedLunchHours";
        	this.txtFixedLunchHours.Size = new System.Drawing.Size(54, 20);
        	this.txtFixedLunchHours.TabIndex = 3;
        	// 
        	// label44
        	// 
        	this.label44.Location = new System.Drawing.Point(63, 0);
        	this.label44.Name = "label44";
        	this.label44.Size = new System.Drawing.Size(59, 24);
        	this.label44.TabIndex = 8;
        	this.label44.Text = "hours and";
        	this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtFixedLunchMinutes
        	// 
        	this.txtFixedLunchMinutes.BackColor = System.Drawing.Color.Honeydew;
        	this.txtFixedLunchMinutes.Location = new System.Drawing.Point(128, 3);
        	this.txtFixedLunchMinutes.Name = "txtFixedLunchMinutes";
        	this.txtFixedLunchMinutes.Size = new System.Drawing.Size(54, 20);
        	this.txtFixedLunchMinutes.TabIndex = 4;
        	// 
        	// label45
        	// 
        	this.label45.Location = new System.Drawing.Point(31, 67);
        	this.label45.Name = "label45";
        	this.label45.Size = new System.Drawing.Size(300, 24);
        	this.label45.TabIndex = 9;
        	this.label45.Text = "Only include lunch if total daily clocking time are more than:";
        	this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtOvertimeMultiplier
        	// 
        	this.txtOvertimeMultiplier.Location = new System.Drawing.Point(159, 23);
        	this.txtOvertimeMultiplier.Name = "txtOvertimeMultiplier";
        	this.txtOvertimeMultiplier.Size = new System.Drawing.Size(56, 20);
        	this.txtOvertimeMultiplier.TabIndex = 14;
        	// 
        	// label32
        	// 
        	this.label32.Location = new System.Drawing.Point(6, 18);
        	this.label32.Name = "label32";
        	this.label32.Size = new System.Drawing.Size(152, 29);
        	this.label32.TabIndex = 13;
        	this.label32.Text = "Overtime Salary Multiplier:";
        	this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtSalaryMultiplier
        	// 
        	this.txtSalaryMultiplier.Location = new System.Drawing.Point(132, 23);
        	this.txtSalaryMultiplier.Name = "txtSalaryMultiplier";
        	this.txtSalaryMultiplier.Size = new System.Drawing.Size(56, 20);
        	this.txtSalaryMultiplier.TabIndex = 9;
        	// 
        	// label30
        	// 
        	this.label30.Location = new System.Drawing.Point(6, 17);
        	this.label30.Name = "label30";
        	this.label30.Size = new System.Drawing.Size(98, 29);
        	this.label30.TabIndex = 8;
        	this.label30.Text = "Salary Multiplier:";
        	this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox5
        	// 
        	this.groupBox5.Controls.Add(this.deActiveTo);
        	this.groupBox5.Controls.Add(this.deActiveFrom);
        	this.groupBox5.Controls.Add(this.cbActoveToActive);
        	this.groupBox5.Controls.Add(this.label48);
        	this.groupBox5.Controls.Add(this.label27);
        	this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox5.Location = new System.Drawing.Point(3, 3);
        	this.groupBox5.Name = "groupBox5";
        	this.groupBox5.Size = new System.Drawing.Size(848, 79);
        	this.groupBox5.TabIndex = 21;
        	this.groupBox5.TabStop = false;
        	this.groupBox5.Text = "Shift Active";
        	// 
        	// deActiveTo
        	// 
        	this.deActiveTo.EditValue = null;
        	this.deActiveTo.Location = new System.Drawing.Point(112, 45);
        	this.deActiveTo.Name = "deActiveTo";
        	this.deActiveTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        	// 
        	// 
        	// 
        	this.deActiveTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
        	this.deActiveTo.Size = new System.Drawing.Size(250, 20);
        	this.deActiveTo.TabIndex = 17;
        	// 
        	// deActiveFrom
        	// 
        	this.deActiveFrom.EditValue = null;
        	this.deActiveFrom.Location = new System.Drawing.Point(112, 19);
        	this.deActiveFrom.Name = "deActiveFrom";
        	this.deActiveFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        	// 
        	// 
        	// 
        	this.deActiveFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
        	this.deActiveFrom.Size = new System.Drawing.Size(250, 20);
        	this.deActiveFrom.TabIndex = 16;
        	// 
        	// cbActoveToActive
        	// 
        	this.cbActoveToActive.AutoSize = true;
        	this.cbActoveToActive.Location = new System.Drawing.Point(81, 48);
        	this.cbActoveToActive.Name = "cbActoveToActive";
        	this.cbActoveToActive.Size = new System.Drawing.Size(15, 14);
        	this.cbActoveToActive.TabIndex = 2;
        	this.cbActoveToActive.UseVisualStyleBackColor = true;
        	this.cbActoveToActive.CheckedChanged += new System.EventHandler(this.cbActoveToActive_CheckedChanged);
        	// 
        	// label48
        	// 
        	this.label48.AutoSize = true;
        	this.label48.Location = new System.Drawing.Point(9, 25);
        	this.label48.Name = "label48";
        	this.label48.Size = new System.Drawing.Size(66, 13);
        	this.label48.TabIndex = 0;
        	this.label48.Text = "Active From:";
        	// 
        	// label27
        	// 
        	this.label27.AutoSize = true;
        	this.label27.Location = new System.Drawing.Point(9, 48);
        	this.label27.Name = "label27";
        	this.label27.Size = new System.Drawing.Size(56, 13);
        	this.label27.TabIndex = 0;
        	this.label27.Text = "Active To:";
        	// 
        	// groupBox7
        	// 
        	this.groupBox7.Controls.Add(this.txtLunchMinimumRule_ClockingTimeMoreThan);
        	this.groupBox7.Controls.Add(this.label31);
        	this.groupBox7.Controls.Add(this.label87);
        	this.groupBox7.Controls.Add(this.txtLunchMinimumSetEqual);
        	this.groupBox7.Controls.Add(this.label86);
        	this.groupBox7.Controls.Add(this.txtLunchMinimumIfLess);
        	this.groupBox7.Controls.Add(this.cbLunchMinimum);
        	this.groupBox7.Controls.Add(this.txtFixedLunchLimit);
        	this.groupBox7.Controls.Add(this.lblFixedLunchHours);
        	this.groupBox7.Controls.Add(this.txtFixedLunch_AdditionalMinutesWorked);
        	this.groupBox7.Controls.Add(this.lblFixedAdditionalHours);
        	this.groupBox7.Controls.Add(this.flowLayoutPanel1);
        	this.groupBox7.Controls.Add(this.panFixedLunch);
        	this.groupBox7.Controls.Add(this.panSetLunch);
        	this.groupBox7.Controls.Add(this.rbSetLunch);
        	this.groupBox7.Controls.Add(this.label24);
        	this.groupBox7.Controls.Add(this.label13);
        	this.groupBox7.Controls.Add(this.label45);
        	this.groupBox7.Controls.Add(this.rbFixedLunch);
        	this.groupBox7.Controls.Add(this.rbNoLunch);
        	this.groupBox7.Controls.Add(this.label94);
        	this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox7.Location = new System.Drawing.Point(3, 3);
        	this.groupBox7.Name = "groupBox7";
        	this.groupBox7.Size = new System.Drawing.Size(848, 315);
        	this.groupBox7.TabIndex = 23;
        	this.groupBox7.TabStop = false;
        	this.groupBox7.Text = "Lunch";
        	// 
        	// txtLunchMinimumRule_ClockingTimeMoreThan
        	// 
        	this.txtLunchMinimumRule_ClockingTimeMoreThan.BackColor = System.Drawing.Color.AliceBlue;
        	this.txtLunchMinimumRule_ClockingTimeMoreThan.Location = new System.Drawing.Point(372, 263);
        	this.txtLunchMinimumRule_ClockingTimeMoreThan.Name = "txtLunchMinimumRule_ClockingTimeMoreThan";
        	this.txtLunchMinimumRule_ClockingTimeMoreThan.Size = new System.Drawing.Size(58, 20);
        	this.txtLunchMinimumRule_ClockingTimeMoreThan.TabIndex = 39;
        	// 
        	// label31
        	// 
        	this.label31.Location = new System.Drawing.Point(436, 262);
        	this.label31.Name = "label31";
        	this.label31.Size = new System.Drawing.Size(171, 20);
        	this.label31.TabIndex = 41;
        	this.label31.Text = "minutes.";
        	this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label87
        	// 
        	this.label87.AutoSize = true;
        	this.label87.Location = new System.Drawing.Point(618, 242);
        	this.label87.Name = "label87";
        	this.label87.Size = new System.Drawing.Size(46, 13);
        	this.label87.TabIndex = 38;
        	this.label87.Text = "minutes.";
        	// 
        	// txtLunchMinimumSetEqual
        	// 
        	this.txtLunchMinimumSetEqual.BackColor = System.Drawing.Color.AliceBlue;
        	this.txtLunchMinimumSetEqual.Enabled = false;
        	this.txtLunchMinimumSetEqual.Location = new System.Drawing.Point(554, 239);
        	this.txtLunchMinimumSetEqual.Name = "txtLunchMinimumSetEqual";
        	this.txtLunchMinimumSetEqual.Size = new System.Drawing.Size(58, 20);
        	this.txtLunchMinimumSetEqual.TabIndex = 37;
        	// 
        	// label86
        	// 
        	this.label86.AutoSize = true;
        	this.label86.Location = new System.Drawing.Point(436, 242);
        	this.label86.Name = "label86";
        	this.label86.Size = new System.Drawing.Size(112, 13);
        	this.label86.TabIndex = 36;
        	this.label86.Text = "minutes, set it equal to";
        	// 
        	// txtLunchMinimumIfLess
        	// 
        	this.txtLunchMinimumIfLess.BackColor = System.Drawing.Color.AliceBlue;
        	this.txtLunchMinimumIfLess.Enabled = false;
        	this.txtLunchMinimumIfLess.Location = new System.Drawing.Point(372, 239);
        	this.txtLunchMinimumIfLess.Name = "txtLunchMinimumIfLess";
        	this.txtLunchMinimumIfLess.Size = new System.Drawing.Size(58, 20);
        	this.txtLunchMinimumIfLess.TabIndex = 35;
        	// 
        	// cbLunchMinimum
        	// 
        	this.cbLunchMinimum.AutoSize = true;
        	this.cbLunchMinimum.Location = new System.Drawing.Point(4, 241);
        	this.cbLunchMinimum.Name = "cbLunchMinimum";
        	this.cbLunchMinimum.Size = new System.Drawing.Size(367, 17);
        	this.cbLunchMinimum.TabIndex = 34;
        	this.cbLunchMinimum.Text = "Apply Lunch Minimum Rule, if the total lunch time for the shift is less than";
        	this.cbLunchMinimum.UseVisualStyleBackColor = true;
        	this.cbLunchMinimum.CheckedChanged += new System.EventHandler(this.cbLunchMinimum_CheckedChanged);
        	// 
        	// txtFixedLunchLimit
        	// 
        	this.txtFixedLunchLimit.BackColor = System.Drawing.Color.Honeydew;
        	this.txtFixedLunchLimit.Location = new System.Drawing.Point(318, 72);
        	this.txtFixedLunchLimit.Name = "txtFixedLunchLimit";
        	this.txtFixedLunchLimit.Size = new System.Drawing.Size(54, 20);
        	this.txtFixedLunchLimit.TabIndex = 5;
        	this.txtFixedLunchLimit.TextChanged += new System.EventHandler(this.txtFixedLunchLimit_TextChanged);
        	// 
        	// lblFixedLunchHours
        	// 
        	this.lblFixedLunchHours.Location = new System.Drawing.Point(375, 67);
        	this.lblFixedLunchHours.Name = "lblFixedLunchHours";
        	this.lblFixedLunchHours.Size = new System.Drawing.Size(171, 24);
        	this.lblFixedLunchHours.TabIndex = 23;
        	this.lblFixedLunchHours.Text = "minutes.";
        	this.lblFixedLunchHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtFixedLunch_AdditionalMinutesWorked
        	// 
        	this.txtFixedLunch_AdditionalMinutesWorked.BackColor = System.Drawing.Color.MistyRose;
        	this.txtFixedLunch_AdditionalMinutesWorked.Location = new System.Drawing.Point(379, 98);
        	this.txtFixedLunch_AdditionalMinutesWorked.Name = "txtFixedLunch_AdditionalMinutesWorked";
        	this.txtFixedLunch_AdditionalMinutesWorked.Size = new System.Drawing.Size(35, 20);
        	this.txtFixedLunch_AdditionalMinutesWorked.TabIndex = 9;
        	this.txtFixedLunch_AdditionalMinutesWorked.TextChanged += new System.EventHandler(this.txtFixedLunch_AdditionalMinutesWorked_TextChanged);
        	// 
        	// lblFixedAdditionalHours
        	// 
        	this.lblFixedAdditionalHours.Location = new System.Drawing.Point(420, 95);
        	this.lblFixedAdditionalHours.Name = "lblFixedAdditionalHours";
        	this.lblFixedAdditionalHours.Size = new System.Drawing.Size(192, 24);
        	this.lblFixedAdditionalHours.TabIndex = 21;
        	this.lblFixedAdditionalHours.Text = "minutes(* hours) worked.";
        	this.lblFixedAdditionalHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// flowLayoutPanel1
        	// 
        	this.flowLayoutPanel1.BackColor = System.Drawing.Color.MistyRose;
        	this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	this.flowLayoutPanel1.Controls.Add(this.txtFixedLunch_AdditionalHours);
        	this.flowLayoutPanel1.Controls.Add(this.label19);
        	this.flowLayoutPanel1.Controls.Add(this.txtFixedLunch_AdditionalMinutes);
        	this.flowLayoutPanel1.Controls.Add(this.label20);
        	this.flowLayoutPanel1.Location = new System.Drawing.Point(122, 93);
        	this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        	this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 28);
        	this.flowLayoutPanel1.TabIndex = 31;
        	// 
        	// txtFixedLunch_AdditionalHours
        	// 
        	this.txtFixedLunch_AdditionalHours.BackColor = System.Drawing.Color.MistyRose;
        	this.txtFixedLunch_AdditionalHours.Location = new System.Drawing.Point(3, 3);
        	this.txtFixedLunch_AdditionalHours.Name = "txtFixedLunch_AdditionalHours";
        	this.txtFixedLunch_AdditionalHours.Size = new System.Drawing.Size(35, 20);
        	this.txtFixedLunch_AdditionalHours.TabIndex = 6;
        	// 
        	// label19
        	// 
        	this.label19.Location = new System.Drawing.Point(44, 0);
        	this.label19.Name = "label19";
        	this.label19.Size = new System.Drawing.Size(59, 24);
        	this.label19.TabIndex = 8;
        	this.label19.Text = "hours and";
        	this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtFixedLunch_AdditionalMinutes
        	// 
        	this.txtFixedLunch_AdditionalMinutes.BackColor = System.Drawing.Color.MistyRose;
        	this.txtFixedLunch_AdditionalMinutes.Location = new System.Drawing.Point(109, 3);
        	this.txtFixedLunch_AdditionalMinutes.Name = "txtFixedLunch_AdditionalMinutes";
        	this.txtFixedLunch_AdditionalMinutes.Size = new System.Drawing.Size(35, 20);
        	this.txtFixedLunch_AdditionalMinutes.TabIndex = 7;
        	// 
        	// label20
        	// 
        	this.label20.Location = new System.Drawing.Point(150, 0);
        	this.label20.Name = "label20";
        	this.label20.Size = new System.Drawing.Size(43, 24);
        	this.label20.TabIndex = 21;
        	this.label20.Text = "minutes";
        	this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// panFixedLunch
        	// 
        	this.panFixedLunch.BackColor = System.Drawing.Color.Honeydew;
        	this.panFixedLunch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	this.panFixedLunch.Controls.Add(this.txtFixedLunchHours);
        	this.panFixedLunch.Controls.Add(this.label44);
        	this.panFixedLunch.Controls.Add(this.txtFixedLunchMinutes);
        	this.panFixedLunch.Controls.Add(this.label53);
        	this.panFixedLunch.Location = new System.Drawing.Point(97, 41);
        	this.panFixedLunch.Name = "panFixedLunch";
        	this.panFixedLunch.Size = new System.Drawing.Size(245, 28);
        	this.panFixedLunch.TabIndex = 30;
        	// 
        	// label53
        	// 
        	this.label53.Location = new System.Drawing.Point(188, 0);
        	this.label53.Name = "label53";
        	this.label53.Size = new System.Drawing.Size(48, 24);
        	this.label53.TabIndex = 21;
        	this.label53.Text = "minutes.";
        	this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// panSetLunch
        	// 
        	this.panSetLunch.Controls.Add(this.flowLayoutPanel6);
        	this.panSetLunch.Controls.Add(this.flowLayoutPanel8);
        	this.panSetLunch.Controls.Add(this.flowLayoutPanel7);
        	this.panSetLunch.Location = new System.Drawing.Point(23, 146);
        	this.panSetLunch.Name = "panSetLunch";
        	this.panSetLunch.Size = new System.Drawing.Size(786, 85);
        	this.panSetLunch.TabIndex = 33;
        	// 
        	// flowLayoutPanel6
        	// 
        	this.flowLayoutPanel6.Controls.Add(this.label15);
        	this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Hour);
        	this.flowLayoutPanel6.Controls.Add(this.label17);
        	this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Minute);
        	this.flowLayoutPanel6.Controls.Add(this.label18);
        	this.flowLayoutPanel6.Controls.Add(this.label21);
        	this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Round);
        	this.flowLayoutPanel6.Controls.Add(this.lblRoundFromAbb);
        	this.flowLayoutPanel6.Controls.Add(this.txtLunchStart_RoundTo);
        	this.flowLayoutPanel6.Controls.Add(this.lblRoundFromExplanation);
        	this.flowLayoutPanel6.Location = new System.Drawing.Point(4, 3);
        	this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
        	this.flowLayoutPanel6.Name = "flowLayoutPanel6";
        	this.flowLayoutPanel6.Size = new System.Drawing.Size(782, 27);
        	this.flowLayoutPanel6.TabIndex = 16;
        	// 
        	// flowLayoutPanel8
        	// 
        	this.flowLayoutPanel8.Controls.Add(this.label37);
        	this.flowLayoutPanel8.Controls.Add(this.txtIncludeLunchLimit);
        	this.flowLayoutPanel8.Controls.Add(this.label38);
        	this.flowLayoutPanel8.Location = new System.Drawing.Point(4, 57);
        	this.flowLayoutPanel8.Name = "flowLayoutPanel8";
        	this.flowLayoutPanel8.Size = new System.Drawing.Size(623, 24);
        	this.flowLayoutPanel8.TabIndex = 18;
        	// 
        	// flowLayoutPanel7
        	// 
        	this.flowLayoutPanel7.Controls.Add(this.label16);
        	this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Hour);
        	this.flowLayoutPanel7.Controls.Add(this.label22);
        	this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Minute);
        	this.flowLayoutPanel7.Controls.Add(this.label23);
        	this.flowLayoutPanel7.Controls.Add(this.label26);
        	this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Round);
        	this.flowLayoutPanel7.Controls.Add(this.lblRoundToAbb);
        	this.flowLayoutPanel7.Controls.Add(this.txtLunchEnd_RoundTo);
        	this.flowLayoutPanel7.Controls.Add(this.lblRoundToExplanation);
        	this.flowLayoutPanel7.Location = new System.Drawing.Point(4, 29);
        	this.flowLayoutPanel7.Name = "flowLayoutPanel7";
        	this.flowLayoutPanel7.Size = new System.Drawing.Size(782, 27);
        	this.flowLayoutPanel7.TabIndex = 17;
        	// 
        	// label24
        	// 
        	this.label24.Location = new System.Drawing.Point(323, 95);
        	this.label24.Name = "label24";
        	this.label24.Size = new System.Drawing.Size(51, 24);
        	this.label24.TabIndex = 9;
        	this.label24.Text = "for every";
        	this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label13
        	// 
        	this.label13.Location = new System.Drawing.Point(31, 95);
        	this.label13.Name = "label13";
        	this.label13.Size = new System.Drawing.Size(99, 24);
        	this.label13.TabIndex = 9;
        	this.label13.Text = "And an additional ";
        	this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label94
        	// 
        	this.label94.Location = new System.Drawing.Point(85, 258);
        	this.label94.Name = "label94";
        	this.label94.Size = new System.Drawing.Size(300, 24);
        	this.label94.TabIndex = 40;
        	this.label94.Text = "Only include lunch if total daily clocking time are more than:";
        	this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox8
        	// 
        	this.groupBox8.Controls.Add(this.cbAddBreakTimeToNormalTime);
        	this.groupBox8.Controls.Add(this.label29);
        	this.groupBox8.Controls.Add(this.cbBreakTime_Minutes);
        	this.groupBox8.Controls.Add(this.label28);
        	this.groupBox8.Controls.Add(this.cbBreakTime_Hours);
        	this.groupBox8.Controls.Add(this.cbBreakTime);
        	this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox8.Location = new System.Drawing.Point(3, 318);
        	this.groupBox8.Name = "groupBox8";
        	this.groupBox8.Size = new System.Drawing.Size(848, 93);
        	this.groupBox8.TabIndex = 24;
        	this.groupBox8.TabStop = false;
        	this.groupBox8.Text = "Other Breaks:";
        	// 
        	// cbAddBreakTimeToNormalTime
        	// 
        	this.cbAddBreakTimeToNormalTime.AutoSize = true;
        	this.cbAddBreakTimeToNormalTime.Enabled = false;
        	this.cbAddBreakTimeToNormalTime.Location = new System.Drawing.Point(34, 70);
        	this.cbAddBreakTimeToNormalTime.Name = "cbAddBreakTimeToNormalTime";
        	this.cbAddBreakTimeToNormalTime.Size = new System.Drawing.Size(165, 17);
        	this.cbAddBreakTimeToNormalTime.TabIndex = 23;
        	this.cbAddBreakTimeToNormalTime.Text = "Add break time to normal time";
        	this.cbAddBreakTimeToNormalTime.UseVisualStyleBackColor = true;
        	// 
        	// ofdBrowseFile
        	// 
        	this.ofdBrowseFile.FileName = "openFileDialog1";
        	this.ofdBrowseFile.Filter = "txt files|*.txt";
        	this.ofdBrowseFile.Title = "Select File";
        	// 
        	// tcShiftDetails
        	// 
        	this.tcShiftDetails.Appearance.BackColor = System.Drawing.Color.White;
        	this.tcShiftDetails.Appearance.Options.UseBackColor = true;
        	this.tcShiftDetails.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        	this.tcShiftDetails.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
        	this.tcShiftDetails.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        	this.tcShiftDetails.AppearancePage.HeaderActive.Options.UseBorderColor = true;
        	this.tcShiftDetails.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tcShiftDetails.Location = new System.Drawing.Point(0, 100);
        	this.tcShiftDetails.Name = "tcShiftDetails";
        	this.tcShiftDetails.PaintStyleName = "PropertyView";
        	this.tcShiftDetails.SelectedTabPage = this.tpMain;
        	this.tcShiftDetails.Size = new System.Drawing.Size(856, 468);
        	this.tcShiftDetails.TabIndex = 21;
        	this.tcShiftDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tpMain,
			this.tpAdding,
			this.tpSplitting,
			this.tpTimeRules,
			this.tpLunchBreak,
			this.tpPayrollRules});
        	// 
        	// tpMain
        	// 
        	this.tpMain.Appearance.PageClient.BackColor = System.Drawing.Color.White;
        	this.tpMain.Appearance.PageClient.Options.UseBackColor = true;
        	this.tpMain.Controls.Add(this.groupBox20);
        	this.tpMain.Controls.Add(this.groupBox19);
        	this.tpMain.Controls.Add(this.tableLayoutPanel1);
        	this.tpMain.Controls.Add(this.groupBox2);
        	this.tpMain.Controls.Add(this.groupBox5);
        	this.tpMain.Name = "tpMain";
        	this.tpMain.Padding = new System.Windows.Forms.Padding(3);
        	this.tpMain.Size = new System.Drawing.Size(854, 447);
        	this.tpMain.Text = "Shift Rules";
        	// 
        	// groupBox20
        	// 
        	this.groupBox20.Controls.Add(this.txtShiftWeightClashMinimumIncludePrevious);
        	this.groupBox20.Controls.Add(this.label49);
        	this.groupBox20.Controls.Add(this.label46);
        	this.groupBox20.Controls.Add(this.rbWeightApproach);
        	this.groupBox20.Controls.Add(this.rbFirstShift);
        	this.groupBox20.Location = new System.Drawing.Point(3, 365);
        	this.groupBox20.Name = "groupBox20";
        	this.groupBox20.Size = new System.Drawing.Size(839, 73);
        	this.groupBox20.TabIndex = 26;
        	this.groupBox20.TabStop = false;
        	this.groupBox20.Text = "Shift Clashes - If there are shift clashes use the follow approach:";
        	// 
        	// txtShiftWeightClashMinimumIncludePrevious
        	// 
        	this.txtShiftWeightClashMinimumIncludePrevious.Location = new System.Drawing.Point(282, 37);
        	this.txtShiftWeightClashMinimumIncludePrevious.Name = "txtShiftWeightClashMinimumIncludePrevious";
        	this.txtShiftWeightClashMinimumIncludePrevious.Size = new System.Drawing.Size(43, 20);
        	this.txtShiftWeightClashMinimumIncludePrevious.TabIndex = 4;
        	// 
        	// label49
        	// 
        	this.label49.AutoSize = true;
        	this.label49.Location = new System.Drawing.Point(329, 40);
        	this.label49.Name = "label49";
        	this.label49.Size = new System.Drawing.Size(345, 13);
        	this.label49.TabIndex = 3;
        	this.label49.Text = "minutes, prioritise \"previous\" used shift above clash weight (0 to ignore).";
        	// 
        	// label46
        	// 
        	this.label46.AutoSize = true;
        	this.label46.Location = new System.Drawing.Point(33, 40);
        	this.label46.Name = "label46";
        	this.label46.Size = new System.Drawing.Size(252, 13);
        	this.label46.TabIndex = 2;
        	this.label46.Text = "If the difference in the shift weight clash is less than ";
        	// 
        	// rbWeightApproach
        	// 
        	this.rbWeightApproach.AutoSize = true;
        	this.rbWeightApproach.Location = new System.Drawing.Point(145, 19);
        	this.rbWeightApproach.Name = "rbWeightApproach";
        	this.rbWeightApproach.Size = new System.Drawing.Size(195, 17);
        	this.rbWeightApproach.TabIndex = 1;
        	this.rbWeightApproach.TabStop = true;
        	this.rbWeightApproach.Text = "Use Shift/Entry time-clash approach";
        	this.rbWeightApproach.UseVisualStyleBackColor = true;
        	// 
        	// rbFirstShift
        	// 
        	this.rbFirstShift.AutoSize = true;
        	this.rbFirstShift.Location = new System.Drawing.Point(36, 19);
        	this.rbFirstShift.Name = "rbFirstShift";
        	this.rbFirstShift.Size = new System.Drawing.Size(90, 17);
        	this.rbFirstShift.TabIndex = 0;
        	this.rbFirstShift.TabStop = true;
        	this.rbFirstShift.Text = "Use First Shift";
        	this.rbFirstShift.UseVisualStyleBackColor = true;
        	// 
        	// groupBox19
        	// 
        	this.groupBox19.Controls.Add(this.label81);
        	this.groupBox19.Controls.Add(this.txtBorderEnd);
        	this.groupBox19.Controls.Add(this.label83);
        	this.groupBox19.Controls.Add(this.label80);
        	this.groupBox19.Controls.Add(this.txtBorderStart);
        	this.groupBox19.Controls.Add(this.label77);
        	this.groupBox19.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox19.Location = new System.Drawing.Point(3, 281);
        	this.groupBox19.Name = "groupBox19";
        	this.groupBox19.Size = new System.Drawing.Size(848, 78);
        	this.groupBox19.TabIndex = 25;
        	this.groupBox19.TabStop = false;
        	this.groupBox19.Text = "Include entries that was logged:";
        	// 
        	// label81
        	// 
        	this.label81.AutoSize = true;
        	this.label81.Location = new System.Drawing.Point(263, 51);
        	this.label81.Name = "label81";
        	this.label81.Size = new System.Drawing.Size(153, 13);
        	this.label81.TabIndex = 5;
        	this.label81.Text = "minutes after the shift end time.";
        	// 
        	// txtBorderEnd
        	// 
        	this.txtBorderEnd.Location = new System.Drawing.Point(158, 48);
        	this.txtBorderEnd.Name = "txtBorderEnd";
        	this.txtBorderEnd.Size = new System.Drawing.Size(99, 20);
        	this.txtBorderEnd.TabIndex = 4;
        	// 
        	// label83
        	// 
        	this.label83.AutoSize = true;
        	this.label83.Location = new System.Drawing.Point(33, 51);
        	this.label83.Name = "label83";
        	this.label83.Size = new System.Drawing.Size(119, 13);
        	this.label83.TabIndex = 3;
        	this.label83.Text = "entries that was logged ";
        	// 
        	// label80
        	// 
        	this.label80.AutoSize = true;
        	this.label80.Location = new System.Drawing.Point(263, 25);
        	this.label80.Name = "label80";
        	this.label80.Size = new System.Drawing.Size(165, 13);
        	this.label80.TabIndex = 2;
        	this.label80.Text = "minutes before the start start time.";
        	// 
        	// txtBorderStart
        	// 
        	this.txtBorderStart.Location = new System.Drawing.Point(158, 22);
        	this.txtBorderStart.Name = "txtBorderStart";
        	this.txtBorderStart.Size = new System.Drawing.Size(99, 20);
        	this.txtBorderStart.TabIndex = 1;
        	// 
        	// label77
        	// 
        	this.label77.AutoSize = true;
        	this.label77.Location = new System.Drawing.Point(33, 25);
        	this.label77.Name = "label77";
        	this.label77.Size = new System.Drawing.Size(119, 13);
        	this.label77.TabIndex = 0;
        	this.label77.Text = "entries that was logged ";
        	// 
        	// tableLayoutPanel1
        	// 
        	this.tableLayoutPanel1.ColumnCount = 2;
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel1.Controls.Add(this.label39, 0, 2);
        	this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
        	this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
        	this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
        	this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 1, 2);
        	this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
        	this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        	this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 195);
        	this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        	this.tableLayoutPanel1.RowCount = 3;
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tableLayoutPanel1.Size = new System.Drawing.Size(848, 86);
        	this.tableLayoutPanel1.TabIndex = 24;
        	// 
        	// label39
        	// 
        	this.label39.Location = new System.Drawing.Point(3, 54);
        	this.label39.Name = "label39";
        	this.label39.Size = new System.Drawing.Size(87, 27);
        	this.label39.TabIndex = 12;
        	this.label39.Text = "Shift Total Time:";
        	this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label4
        	// 
        	this.label4.Location = new System.Drawing.Point(3, 27);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(79, 27);
        	this.label4.TabIndex = 7;
        	this.label4.Text = "Shift End Time:";
        	this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tableLayoutPanel3
        	// 
        	this.tableLayoutPanel3.ColumnCount = 5;
        	this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        	this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 493F));
        	this.tableLayoutPanel3.Controls.Add(this.cbShiftEnd_Hour, 0, 0);
        	this.tableLayoutPanel3.Controls.Add(this.label10, 1, 0);
        	this.tableLayoutPanel3.Controls.Add(this.cbShiftEnd_Minute, 2, 0);
        	this.tableLayoutPanel3.Controls.Add(this.label11, 3, 0);
        	this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 4, 0);
        	this.tableLayoutPanel3.Location = new System.Drawing.Point(100, 27);
        	this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        	this.tableLayoutPanel3.RowCount = 1;
        	this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel3.Size = new System.Drawing.Size(703, 27);
        	this.tableLayoutPanel3.TabIndex = 11;
        	// 
        	// cbShiftEnd_Hour
        	// 
        	this.cbShiftEnd_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftEnd_Hour.FormattingEnabled = true;
        	this.cbShiftEnd_Hour.Location = new System.Drawing.Point(3, 3);
        	this.cbShiftEnd_Hour.Name = "cbShiftEnd_Hour";
        	this.cbShiftEnd_Hour.Size = new System.Drawing.Size(74, 21);
        	this.cbShiftEnd_Hour.TabIndex = 8;
        	// 
        	// label10
        	// 
        	this.label10.Location = new System.Drawing.Point(83, 0);
        	this.label10.Name = "label10";
        	this.label10.Size = new System.Drawing.Size(14, 21);
        	this.label10.TabIndex = 10;
        	this.label10.Text = "H";
        	this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftEnd_Minute
        	// 
        	this.cbShiftEnd_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftEnd_Minute.FormattingEnabled = true;
        	this.cbShiftEnd_Minute.Location = new System.Drawing.Point(103, 3);
        	this.cbShiftEnd_Minute.Name = "cbShiftEnd_Minute";
        	this.cbShiftEnd_Minute.Size = new System.Drawing.Size(74, 21);
        	this.cbShiftEnd_Minute.TabIndex = 9;
        	// 
        	// label11
        	// 
        	this.label11.Location = new System.Drawing.Point(183, 0);
        	this.label11.Name = "label11";
        	this.label11.Size = new System.Drawing.Size(23, 21);
        	this.label11.TabIndex = 11;
        	this.label11.Text = "M";
        	this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tableLayoutPanel5
        	// 
        	this.tableLayoutPanel5.ColumnCount = 5;
        	this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        	this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        	this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        	this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        	this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
        	this.tableLayoutPanel5.Location = new System.Drawing.Point(210, 0);
        	this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel5.Name = "tableLayoutPanel5";
        	this.tableLayoutPanel5.RowCount = 1;
        	this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel5.Size = new System.Drawing.Size(493, 24);
        	this.tableLayoutPanel5.TabIndex = 12;
        	// 
        	// tableLayoutPanel2
        	// 
        	this.tableLayoutPanel2.ColumnCount = 5;
        	this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        	this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 493F));
        	this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
        	this.tableLayoutPanel2.Controls.Add(this.cbShiftStart_Minute, 2, 0);
        	this.tableLayoutPanel2.Controls.Add(this.label6, 3, 0);
        	this.tableLayoutPanel2.Controls.Add(this.cbShiftStart_Hour, 0, 0);
        	this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 4, 0);
        	this.tableLayoutPanel2.Location = new System.Drawing.Point(100, 0);
        	this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        	this.tableLayoutPanel2.RowCount = 1;
        	this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel2.Size = new System.Drawing.Size(703, 27);
        	this.tableLayoutPanel2.TabIndex = 10;
        	// 
        	// label5
        	// 
        	this.label5.Location = new System.Drawing.Point(83, 0);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(14, 21);
        	this.label5.TabIndex = 10;
        	this.label5.Text = "H";
        	this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftStart_Minute
        	// 
        	this.cbShiftStart_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftStart_Minute.FormattingEnabled = true;
        	this.cbShiftStart_Minute.Location = new System.Drawing.Point(103, 3);
        	this.cbShiftStart_Minute.Name = "cbShiftStart_Minute";
        	this.cbShiftStart_Minute.Size = new System.Drawing.Size(74, 21);
        	this.cbShiftStart_Minute.TabIndex = 9;
        	// 
        	// label6
        	// 
        	this.label6.Location = new System.Drawing.Point(183, 0);
        	this.label6.Name = "label6";
        	this.label6.Size = new System.Drawing.Size(23, 21);
        	this.label6.TabIndex = 11;
        	this.label6.Text = "M";
        	this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftStart_Hour
        	// 
        	this.cbShiftStart_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftStart_Hour.FormattingEnabled = true;
        	this.cbShiftStart_Hour.Location = new System.Drawing.Point(3, 3);
        	this.cbShiftStart_Hour.Name = "cbShiftStart_Hour";
        	this.cbShiftStart_Hour.Size = new System.Drawing.Size(74, 21);
        	this.cbShiftStart_Hour.TabIndex = 8;
        	// 
        	// tableLayoutPanel4
        	// 
        	this.tableLayoutPanel4.ColumnCount = 5;
        	this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        	this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        	this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        	this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        	this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
        	this.tableLayoutPanel4.Location = new System.Drawing.Point(210, 0);
        	this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel4.Name = "tableLayoutPanel4";
        	this.tableLayoutPanel4.RowCount = 1;
        	this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel4.Size = new System.Drawing.Size(493, 24);
        	this.tableLayoutPanel4.TabIndex = 12;
        	// 
        	// flowLayoutPanel4
        	// 
        	this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
        	this.flowLayoutPanel4.Controls.Add(this.txtTotalHours);
        	this.flowLayoutPanel4.Controls.Add(this.label40);
        	this.flowLayoutPanel4.Controls.Add(this.txtTotalMinutes);
        	this.flowLayoutPanel4.Controls.Add(this.label42);
        	this.flowLayoutPanel4.Controls.Add(this.label41);
        	this.flowLayoutPanel4.Location = new System.Drawing.Point(100, 58);
        	this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
        	this.flowLayoutPanel4.Name = "flowLayoutPanel4";
        	this.flowLayoutPanel4.Size = new System.Drawing.Size(601, 23);
        	this.flowLayoutPanel4.TabIndex = 13;
        	// 
        	// txtTotalHours
        	// 
        	this.txtTotalHours.Location = new System.Drawing.Point(3, 3);
        	this.txtTotalHours.Name = "txtTotalHours";
        	this.txtTotalHours.Size = new System.Drawing.Size(49, 20);
        	this.txtTotalHours.TabIndex = 0;
        	// 
        	// label40
        	// 
        	this.label40.Location = new System.Drawing.Point(58, 0);
        	this.label40.Name = "label40";
        	this.label40.Size = new System.Drawing.Size(77, 24);
        	this.label40.TabIndex = 17;
        	this.label40.Text = "hours and";
        	this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtTotalMinutes
        	// 
        	this.txtTotalMinutes.Location = new System.Drawing.Point(141, 3);
        	this.txtTotalMinutes.Name = "txtTotalMinutes";
        	this.txtTotalMinutes.Size = new System.Drawing.Size(59, 20);
        	this.txtTotalMinutes.TabIndex = 18;
        	// 
        	// label42
        	// 
        	this.label42.Location = new System.Drawing.Point(206, 0);
        	this.label42.Name = "label42";
        	this.label42.Size = new System.Drawing.Size(390, 24);
        	this.label42.TabIndex = 20;
        	this.label42.Text = "minutes. (Leave 0 or empty to have the system calculate the total time)";
        	this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label41
        	// 
        	this.label41.AutoSize = true;
        	this.label41.Location = new System.Drawing.Point(3, 26);
        	this.label41.Name = "label41";
        	this.label41.Size = new System.Drawing.Size(397, 13);
        	this.label41.TabIndex = 19;
        	this.label41.Text = "minutes. (Leave at 0 if total time should be calculated / differs from hours sel" +
        	"ected).";
        	// 
        	// label3
        	// 
        	this.label3.Location = new System.Drawing.Point(3, 0);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(82, 27);
        	this.label3.TabIndex = 6;
        	this.label3.Text = "Shift Start Time:";
        	this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox2
        	// 
        	this.groupBox2.Controls.Add(this.flpHolidayAddNormalHours);
        	this.groupBox2.Controls.Add(this.rbShiftTypeHoliday);
        	this.groupBox2.Controls.Add(this.rbShiftTypeSunday);
        	this.groupBox2.Controls.Add(this.rbShiftTypeSaturday);
        	this.groupBox2.Controls.Add(this.rbShiftTypeStandard);
        	this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox2.Location = new System.Drawing.Point(3, 82);
        	this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
        	this.groupBox2.Name = "groupBox2";
        	this.groupBox2.Size = new System.Drawing.Size(848, 113);
        	this.groupBox2.TabIndex = 23;
        	this.groupBox2.TabStop = false;
        	this.groupBox2.Text = "Shift Type:";
        	// 
        	// flpHolidayAddNormalHours
        	// 
        	this.flpHolidayAddNormalHours.Controls.Add(this.label8);
        	this.flpHolidayAddNormalHours.Controls.Add(this.txtHolidayNormalHours);
        	this.flpHolidayAddNormalHours.Controls.Add(this.label9);
        	this.flpHolidayAddNormalHours.Controls.Add(this.cbHolidayRateMoveTo);
        	this.flpHolidayAddNormalHours.Controls.Add(this.label55);
        	this.flpHolidayAddNormalHours.Controls.Add(this.label12);
        	this.flpHolidayAddNormalHours.Controls.Add(this.flowLayoutPanel2);
        	this.flpHolidayAddNormalHours.Enabled = false;
        	this.flpHolidayAddNormalHours.Location = new System.Drawing.Point(298, 46);
        	this.flpHolidayAddNormalHours.Name = "flpHolidayAddNormalHours";
        	this.flpHolidayAddNormalHours.Size = new System.Drawing.Size(541, 56);
        	this.flpHolidayAddNormalHours.TabIndex = 2;
        	// 
        	// label8
        	// 
        	this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        	this.label8.Location = new System.Drawing.Point(3, 0);
        	this.label8.Name = "label8";
        	this.label8.Size = new System.Drawing.Size(79, 28);
        	this.label8.TabIndex = 20;
        	this.label8.Text = "By default, add";
        	this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtHolidayNormalHours
        	// 
        	this.txtHolidayNormalHours.Location = new System.Drawing.Point(88, 3);
        	this.txtHolidayNormalHours.Name = "txtHolidayNormalHours";
        	this.txtHolidayNormalHours.Size = new System.Drawing.Size(35, 20);
        	this.txtHolidayNormalHours.TabIndex = 25;
        	// 
        	// label9
        	// 
        	this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        	this.label9.Location = new System.Drawing.Point(129, 0);
        	this.label9.Name = "label9";
        	this.label9.Size = new System.Drawing.Size(86, 28);
        	this.label9.TabIndex = 20;
        	this.label9.Text = "hours to the shift";
        	this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbHolidayRateMoveTo
        	// 
        	this.cbHolidayRateMoveTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbHolidayRateMoveTo.FormattingEnabled = true;
        	this.cbHolidayRateMoveTo.Location = new System.Drawing.Point(221, 3);
        	this.cbHolidayRateMoveTo.Name = "cbHolidayRateMoveTo";
        	this.cbHolidayRateMoveTo.Size = new System.Drawing.Size(53, 21);
        	this.cbHolidayRateMoveTo.TabIndex = 29;
        	this.cbHolidayRateMoveTo.Visible = false;
        	// 
        	// label55
        	// 
        	this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        	this.label55.Location = new System.Drawing.Point(280, 0);
        	this.label55.Name = "label55";
        	this.label55.Size = new System.Drawing.Size(26, 23);
        	this.label55.TabIndex = 28;
        	this.label55.Text = "rate";
        	this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        	this.label55.Visible = false;
        	// 
        	// label12
        	// 
        	this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        	this.label12.Location = new System.Drawing.Point(312, 0);
        	this.label12.Name = "label12";
        	this.label12.Size = new System.Drawing.Size(142, 24);
        	this.label12.TabIndex = 20;
        	this.label12.Text = "regardless of clocking times.";
        	this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.label12.Visible = false;
        	// 
        	// flowLayoutPanel2
        	// 
        	this.flowLayoutPanel2.Controls.Add(this.cbMovePPHRateToShift);
        	this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 28);
        	this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
        	this.flowLayoutPanel2.Name = "flowLayoutPanel2";
        	this.flowLayoutPanel2.Size = new System.Drawing.Size(541, 25);
        	this.flowLayoutPanel2.TabIndex = 27;
        	// 
        	// cbMovePPHRateToShift
        	// 
        	this.cbMovePPHRateToShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbMovePPHRateToShift.FormattingEnabled = true;
        	this.cbMovePPHRateToShift.Location = new System.Drawing.Point(3, 3);
        	this.cbMovePPHRateToShift.Name = "cbMovePPHRateToShift";
        	this.cbMovePPHRateToShift.Size = new System.Drawing.Size(535, 21);
        	this.cbMovePPHRateToShift.TabIndex = 27;
        	this.cbMovePPHRateToShift.SelectedIndexChanged += new System.EventHandler(this.cbMovePPHRateToShift_SelectedIndexChanged);
        	// 
        	// rbShiftTypeHoliday
        	// 
        	this.rbShiftTypeHoliday.AutoSize = true;
        	this.rbShiftTypeHoliday.Location = new System.Drawing.Point(298, 23);
        	this.rbShiftTypeHoliday.Name = "rbShiftTypeHoliday";
        	this.rbShiftTypeHoliday.Size = new System.Drawing.Size(84, 17);
        	this.rbShiftTypeHoliday.TabIndex = 0;
        	this.rbShiftTypeHoliday.TabStop = true;
        	this.rbShiftTypeHoliday.Text = "Holiday Shift";
        	this.rbShiftTypeHoliday.UseVisualStyleBackColor = true;
        	this.rbShiftTypeHoliday.CheckedChanged += new System.EventHandler(this.rbShiftTypeHoliday_CheckedChanged);
        	// 
        	// rbShiftTypeSunday
        	// 
        	this.rbShiftTypeSunday.AutoSize = true;
        	this.rbShiftTypeSunday.Location = new System.Drawing.Point(205, 23);
        	this.rbShiftTypeSunday.Name = "rbShiftTypeSunday";
        	this.rbShiftTypeSunday.Size = new System.Drawing.Size(85, 17);
        	this.rbShiftTypeSunday.TabIndex = 0;
        	this.rbShiftTypeSunday.TabStop = true;
        	this.rbShiftTypeSunday.Text = "Sunday Shift";
        	this.rbShiftTypeSunday.UseVisualStyleBackColor = true;
        	this.rbShiftTypeSunday.CheckedChanged += new System.EventHandler(this.rbShiftTypeSunday_CheckedChanged);
        	// 
        	// rbShiftTypeSaturday
        	// 
        	this.rbShiftTypeSaturday.AutoSize = true;
        	this.rbShiftTypeSaturday.Location = new System.Drawing.Point(106, 23);
        	this.rbShiftTypeSaturday.Name = "rbShiftTypeSaturday";
        	this.rbShiftTypeSaturday.Size = new System.Drawing.Size(91, 17);
        	this.rbShiftTypeSaturday.TabIndex = 0;
        	this.rbShiftTypeSaturday.TabStop = true;
        	this.rbShiftTypeSaturday.Text = "Saturday Shift";
        	this.rbShiftTypeSaturday.UseVisualStyleBackColor = true;
        	this.rbShiftTypeSaturday.CheckedChanged += new System.EventHandler(this.rbShiftTypeSaturday_CheckedChanged);
        	// 
        	// rbShiftTypeStandard
        	// 
        	this.rbShiftTypeStandard.AutoSize = true;
        	this.rbShiftTypeStandard.Checked = true;
        	this.rbShiftTypeStandard.Location = new System.Drawing.Point(6, 23);
        	this.rbShiftTypeStandard.Name = "rbShiftTypeStandard";
        	this.rbShiftTypeStandard.Size = new System.Drawing.Size(92, 17);
        	this.rbShiftTypeStandard.TabIndex = 0;
        	this.rbShiftTypeStandard.TabStop = true;
        	this.rbShiftTypeStandard.Text = "Standard Shift";
        	this.rbShiftTypeStandard.UseVisualStyleBackColor = true;
        	this.rbShiftTypeStandard.CheckedChanged += new System.EventHandler(this.rbShiftTypeStandard_CheckedChanged);
        	// 
        	// tpAdding
        	// 
        	this.tpAdding.Controls.Add(this.groupBox16);
        	this.tpAdding.Controls.Add(this.groupBox17);
        	this.tpAdding.Controls.Add(this.groupBox18);
        	this.tpAdding.Controls.Add(this.groupBox11);
        	this.tpAdding.Name = "tpAdding";
        	this.tpAdding.Size = new System.Drawing.Size(854, 447);
        	this.tpAdding.Text = "Adding";
        	// 
        	// groupBox16
        	// 
        	this.groupBox16.BackColor = System.Drawing.Color.Azure;
        	this.groupBox16.Controls.Add(this.label75);
        	this.groupBox16.Controls.Add(this.label71);
        	this.groupBox16.Controls.Add(this.txtAdd_LateOut_Border);
        	this.groupBox16.Controls.Add(this.label73);
        	this.groupBox16.Controls.Add(this.label74);
        	this.groupBox16.Controls.Add(this.txtAdd_LateOut_Minutes);
        	this.groupBox16.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox16.Location = new System.Drawing.Point(0, 228);
        	this.groupBox16.Name = "groupBox16";
        	this.groupBox16.Size = new System.Drawing.Size(854, 76);
        	this.groupBox16.TabIndex = 31;
        	this.groupBox16.TabStop = false;
        	this.groupBox16.Text = "Late Out";
        	// 
        	// label75
        	// 
        	this.label75.Location = new System.Drawing.Point(27, 19);
        	this.label75.Name = "label75";
        	this.label75.Size = new System.Drawing.Size(33, 23);
        	this.label75.TabIndex = 28;
        	this.label75.Text = "Add";
        	this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label71
        	// 
        	this.label71.AutoSize = true;
        	this.label71.Location = new System.Drawing.Point(306, 51);
        	this.label71.Name = "label71";
        	this.label71.Size = new System.Drawing.Size(197, 13);
        	this.label71.TabIndex = 23;
        	this.label71.Text = "minutes after the end of the current shift.";
        	this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_LateOut_Border
        	// 
        	this.txtAdd_LateOut_Border.Location = new System.Drawing.Point(245, 48);
        	this.txtAdd_LateOut_Border.Name = "txtAdd_LateOut_Border";
        	this.txtAdd_LateOut_Border.Size = new System.Drawing.Size(55, 20);
        	this.txtAdd_LateOut_Border.TabIndex = 22;
        	// 
        	// label73
        	// 
        	this.label73.AutoSize = true;
        	this.label73.Location = new System.Drawing.Point(27, 51);
        	this.label73.Name = "label73";
        	this.label73.Size = new System.Drawing.Size(211, 13);
        	this.label73.TabIndex = 21;
        	this.label73.Text = "For clock-out entries that was logged within";
        	this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label74
        	// 
        	this.label74.Location = new System.Drawing.Point(121, 17);
        	this.label74.Name = "label74";
        	this.label74.Size = new System.Drawing.Size(232, 24);
        	this.label74.TabIndex = 27;
        	this.label74.Text = "minutes.";
        	this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_LateOut_Minutes
        	// 
        	this.txtAdd_LateOut_Minutes.Location = new System.Drawing.Point(61, 20);
        	this.txtAdd_LateOut_Minutes.Name = "txtAdd_LateOut_Minutes";
        	this.txtAdd_LateOut_Minutes.Size = new System.Drawing.Size(54, 20);
        	this.txtAdd_LateOut_Minutes.TabIndex = 26;
        	// 
        	// groupBox17
        	// 
        	this.groupBox17.BackColor = System.Drawing.Color.Azure;
        	this.groupBox17.Controls.Add(this.label72);
        	this.groupBox17.Controls.Add(this.label76);
        	this.groupBox17.Controls.Add(this.txtAdd_EarlyOut_Border);
        	this.groupBox17.Controls.Add(this.label78);
        	this.groupBox17.Controls.Add(this.label79);
        	this.groupBox17.Controls.Add(this.txtAdd_EarlyOut_Minutes);
        	this.groupBox17.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox17.Location = new System.Drawing.Point(0, 152);
        	this.groupBox17.Name = "groupBox17";
        	this.groupBox17.Size = new System.Drawing.Size(854, 76);
        	this.groupBox17.TabIndex = 30;
        	this.groupBox17.TabStop = false;
        	this.groupBox17.Text = "Early Out";
        	// 
        	// label72
        	// 
        	this.label72.Location = new System.Drawing.Point(27, 17);
        	this.label72.Name = "label72";
        	this.label72.Size = new System.Drawing.Size(33, 23);
        	this.label72.TabIndex = 21;
        	this.label72.Text = "Add";
        	this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label76
        	// 
        	this.label76.AutoSize = true;
        	this.label76.Location = new System.Drawing.Point(306, 51);
        	this.label76.Name = "label76";
        	this.label76.Size = new System.Drawing.Size(206, 13);
        	this.label76.TabIndex = 9;
        	this.label76.Text = "minutes before the end of the current shift.";
        	this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_EarlyOut_Border
        	// 
        	this.txtAdd_EarlyOut_Border.Location = new System.Drawing.Point(245, 48);
        	this.txtAdd_EarlyOut_Border.Name = "txtAdd_EarlyOut_Border";
        	this.txtAdd_EarlyOut_Border.Size = new System.Drawing.Size(55, 20);
        	this.txtAdd_EarlyOut_Border.TabIndex = 8;
        	// 
        	// label78
        	// 
        	this.label78.AutoSize = true;
        	this.label78.Location = new System.Drawing.Point(27, 51);
        	this.label78.Name = "label78";
        	this.label78.Size = new System.Drawing.Size(211, 13);
        	this.label78.TabIndex = 7;
        	this.label78.Text = "For clock-out entries that was logged within";
        	this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label79
        	// 
        	this.label79.Location = new System.Drawing.Point(121, -12);
        	this.label79.Name = "label79";
        	this.label79.Size = new System.Drawing.Size(232, 24);
        	this.label79.TabIndex = 19;
        	this.label79.Text = "minutes.";
        	this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_EarlyOut_Minutes
        	// 
        	this.txtAdd_EarlyOut_Minutes.Location = new System.Drawing.Point(62, 19);
        	this.txtAdd_EarlyOut_Minutes.Name = "txtAdd_EarlyOut_Minutes";
        	this.txtAdd_EarlyOut_Minutes.Size = new System.Drawing.Size(54, 20);
        	this.txtAdd_EarlyOut_Minutes.TabIndex = 18;
        	// 
        	// groupBox18
        	// 
        	this.groupBox18.BackColor = System.Drawing.Color.FloralWhite;
        	this.groupBox18.Controls.Add(this.label68);
        	this.groupBox18.Controls.Add(this.label82);
        	this.groupBox18.Controls.Add(this.label84);
        	this.groupBox18.Controls.Add(this.txtAdd_LateIn_Border);
        	this.groupBox18.Controls.Add(this.txtAdd_LateIn_Minutes);
        	this.groupBox18.Controls.Add(this.label85);
        	this.groupBox18.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox18.Location = new System.Drawing.Point(0, 76);
        	this.groupBox18.Name = "groupBox18";
        	this.groupBox18.Size = new System.Drawing.Size(854, 76);
        	this.groupBox18.TabIndex = 29;
        	this.groupBox18.TabStop = false;
        	this.groupBox18.Text = "Late In";
        	// 
        	// label68
        	// 
        	this.label68.Location = new System.Drawing.Point(26, 17);
        	this.label68.Name = "label68";
        	this.label68.Size = new System.Drawing.Size(33, 23);
        	this.label68.TabIndex = 28;
        	this.label68.Text = "Add";
        	this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label82
        	// 
        	this.label82.Location = new System.Drawing.Point(125, 16);
        	this.label82.Name = "label82";
        	this.label82.Size = new System.Drawing.Size(231, 24);
        	this.label82.TabIndex = 27;
        	this.label82.Text = "minutes.";
        	this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label84
        	// 
        	this.label84.AutoSize = true;
        	this.label84.Location = new System.Drawing.Point(306, 51);
        	this.label84.Name = "label84";
        	this.label84.Size = new System.Drawing.Size(163, 13);
        	this.label84.TabIndex = 23;
        	this.label84.Text = "minutes after the start of the shift.";
        	this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_LateIn_Border
        	// 
        	this.txtAdd_LateIn_Border.Location = new System.Drawing.Point(245, 48);
        	this.txtAdd_LateIn_Border.Name = "txtAdd_LateIn_Border";
        	this.txtAdd_LateIn_Border.Size = new System.Drawing.Size(54, 20);
        	this.txtAdd_LateIn_Border.TabIndex = 22;
        	// 
        	// txtAdd_LateIn_Minutes
        	// 
        	this.txtAdd_LateIn_Minutes.Location = new System.Drawing.Point(65, 19);
        	this.txtAdd_LateIn_Minutes.Name = "txtAdd_LateIn_Minutes";
        	this.txtAdd_LateIn_Minutes.Size = new System.Drawing.Size(54, 20);
        	this.txtAdd_LateIn_Minutes.TabIndex = 26;
        	// 
        	// label85
        	// 
        	this.label85.AutoSize = true;
        	this.label85.Location = new System.Drawing.Point(24, 51);
        	this.label85.Name = "label85";
        	this.label85.Size = new System.Drawing.Size(204, 13);
        	this.label85.TabIndex = 21;
        	this.label85.Text = "For clock-in entries that was logged within";
        	this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox11
        	// 
        	this.groupBox11.BackColor = System.Drawing.Color.FloralWhite;
        	this.groupBox11.Controls.Add(this.label66);
        	this.groupBox11.Controls.Add(this.label67);
        	this.groupBox11.Controls.Add(this.label69);
        	this.groupBox11.Controls.Add(this.txtAdd_EarlyIn_Border);
        	this.groupBox11.Controls.Add(this.txtAdd_EarlyIn_Minutes);
        	this.groupBox11.Controls.Add(this.label70);
        	this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox11.Location = new System.Drawing.Point(0, 0);
        	this.groupBox11.Name = "groupBox11";
        	this.groupBox11.Size = new System.Drawing.Size(854, 76);
        	this.groupBox11.TabIndex = 28;
        	this.groupBox11.TabStop = false;
        	this.groupBox11.Text = "Early In";
        	// 
        	// label66
        	// 
        	this.label66.Location = new System.Drawing.Point(26, 17);
        	this.label66.Name = "label66";
        	this.label66.Size = new System.Drawing.Size(33, 23);
        	this.label66.TabIndex = 20;
        	this.label66.Text = "Add";
        	this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label67
        	// 
        	this.label67.Location = new System.Drawing.Point(125, 15);
        	this.label67.Name = "label67";
        	this.label67.Size = new System.Drawing.Size(231, 24);
        	this.label67.TabIndex = 19;
        	this.label67.Text = "minutes.";
        	this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label69
        	// 
        	this.label69.AutoSize = true;
        	this.label69.Location = new System.Drawing.Point(300, 48);
        	this.label69.Name = "label69";
        	this.label69.Size = new System.Drawing.Size(172, 13);
        	this.label69.TabIndex = 6;
        	this.label69.Text = "minutes before the start of the shift.";
        	this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtAdd_EarlyIn_Border
        	// 
        	this.txtAdd_EarlyIn_Border.Location = new System.Drawing.Point(244, 45);
        	this.txtAdd_EarlyIn_Border.Name = "txtAdd_EarlyIn_Border";
        	this.txtAdd_EarlyIn_Border.Size = new System.Drawing.Size(55, 20);
        	this.txtAdd_EarlyIn_Border.TabIndex = 5;
        	// 
        	// txtAdd_EarlyIn_Minutes
        	// 
        	this.txtAdd_EarlyIn_Minutes.Location = new System.Drawing.Point(65, 18);
        	this.txtAdd_EarlyIn_Minutes.Name = "txtAdd_EarlyIn_Minutes";
        	this.txtAdd_EarlyIn_Minutes.Size = new System.Drawing.Size(54, 20);
        	this.txtAdd_EarlyIn_Minutes.TabIndex = 18;
        	// 
        	// label70
        	// 
        	this.label70.AutoSize = true;
        	this.label70.Location = new System.Drawing.Point(24, 48);
        	this.label70.Name = "label70";
        	this.label70.Size = new System.Drawing.Size(204, 13);
        	this.label70.TabIndex = 4;
        	this.label70.Text = "For clock-in entries that was logged within";
        	this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tpSplitting
        	// 
        	this.tpSplitting.Appearance.PageClient.BackColor = System.Drawing.Color.White;
        	this.tpSplitting.Appearance.PageClient.Options.UseBackColor = true;
        	this.tpSplitting.Controls.Add(this.groupBox9);
        	this.tpSplitting.Controls.Add(this.groupBox6);
        	this.tpSplitting.Name = "tpSplitting";
        	this.tpSplitting.Size = new System.Drawing.Size(854, 447);
        	this.tpSplitting.Text = "Split Rules";
        	// 
        	// groupBox9
        	// 
        	this.groupBox9.Controls.Add(this.label54);
        	this.groupBox9.Controls.Add(this.label25);
        	this.groupBox9.Controls.Add(this.txtSplitLunch_PercentageTwo);
        	this.groupBox9.Controls.Add(this.txtSplitLunch_PercentageOne);
        	this.groupBox9.Controls.Add(this.rbSplitLunch_DistributeAccordingToPercentages);
        	this.groupBox9.Controls.Add(this.rbSplitLunch_InRelationshipToClockingTimes);
        	this.groupBox9.Controls.Add(this.rbSplitLunch_StandardDistribution);
        	this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox9.Location = new System.Drawing.Point(0, 146);
        	this.groupBox9.Name = "groupBox9";
        	this.groupBox9.Size = new System.Drawing.Size(854, 130);
        	this.groupBox9.TabIndex = 24;
        	this.groupBox9.TabStop = false;
        	this.groupBox9.Text = "Lunch Splits";
        	// 
        	// label54
        	// 
        	this.label54.AutoSize = true;
        	this.label54.Location = new System.Drawing.Point(173, 91);
        	this.label54.Name = "label54";
        	this.label54.Size = new System.Drawing.Size(15, 13);
        	this.label54.TabIndex = 2;
        	this.label54.Text = "%";
        	// 
        	// label25
        	// 
        	this.label25.AutoSize = true;
        	this.label25.Location = new System.Drawing.Point(90, 91);
        	this.label25.Name = "label25";
        	this.label25.Size = new System.Drawing.Size(26, 13);
        	this.label25.TabIndex = 2;
        	this.label25.Text = "% / ";
        	// 
        	// txtSplitLunch_PercentageTwo
        	// 
        	this.txtSplitLunch_PercentageTwo.Location = new System.Drawing.Point(117, 88);
        	this.txtSplitLunch_PercentageTwo.Name = "txtSplitLunch_PercentageTwo";
        	this.txtSplitLunch_PercentageTwo.Size = new System.Drawing.Size(50, 20);
        	this.txtSplitLunch_PercentageTwo.TabIndex = 1;
        	// 
        	// txtSplitLunch_PercentageOne
        	// 
        	this.txtSplitLunch_PercentageOne.Location = new System.Drawing.Point(34, 88);
        	this.txtSplitLunch_PercentageOne.Name = "txtSplitLunch_PercentageOne";
        	this.txtSplitLunch_PercentageOne.Size = new System.Drawing.Size(50, 20);
        	this.txtSplitLunch_PercentageOne.TabIndex = 1;
        	// 
        	// rbSplitLunch_DistributeAccordingToPercentages
        	// 
        	this.rbSplitLunch_DistributeAccordingToPercentages.AutoSize = true;
        	this.rbSplitLunch_DistributeAccordingToPercentages.Location = new System.Drawing.Point(6, 65);
        	this.rbSplitLunch_DistributeAccordingToPercentages.Name = "rbSplitLunch_DistributeAccordingToPercentages";
        	this.rbSplitLunch_DistributeAccordingToPercentages.Size = new System.Drawing.Size(167, 17);
        	this.rbSplitLunch_DistributeAccordingToPercentages.TabIndex = 0;
        	this.rbSplitLunch_DistributeAccordingToPercentages.TabStop = true;
        	this.rbSplitLunch_DistributeAccordingToPercentages.Text = "Custom lunch time distribution:";
        	this.rbSplitLunch_DistributeAccordingToPercentages.UseVisualStyleBackColor = true;
        	// 
        	// rbSplitLunch_InRelationshipToClockingTimes
        	// 
        	this.rbSplitLunch_InRelationshipToClockingTimes.AutoSize = true;
        	this.rbSplitLunch_InRelationshipToClockingTimes.Location = new System.Drawing.Point(6, 42);
        	this.rbSplitLunch_InRelationshipToClockingTimes.Name = "rbSplitLunch_InRelationshipToClockingTimes";
        	this.rbSplitLunch_InRelationshipToClockingTimes.Size = new System.Drawing.Size(469, 17);
        	this.rbSplitLunch_InRelationshipToClockingTimes.TabIndex = 0;
        	this.rbSplitLunch_InRelationshipToClockingTimes.TabStop = true;
        	this.rbSplitLunch_InRelationshipToClockingTimes.Text = "Split lunch according to each clocking time as a % of the total clocked time per" +
        	" distributed shift";
        	this.rbSplitLunch_InRelationshipToClockingTimes.UseVisualStyleBackColor = true;
        	// 
        	// rbSplitLunch_StandardDistribution
        	// 
        	this.rbSplitLunch_StandardDistribution.AutoSize = true;
        	this.rbSplitLunch_StandardDistribution.Location = new System.Drawing.Point(6, 19);
        	this.rbSplitLunch_StandardDistribution.Name = "rbSplitLunch_StandardDistribution";
        	this.rbSplitLunch_StandardDistribution.Size = new System.Drawing.Size(172, 17);
        	this.rbSplitLunch_StandardDistribution.TabIndex = 0;
        	this.rbSplitLunch_StandardDistribution.TabStop = true;
        	this.rbSplitLunch_StandardDistribution.Text = "Standard lunch time distribution";
        	this.rbSplitLunch_StandardDistribution.UseVisualStyleBackColor = true;
        	// 
        	// groupBox6
        	// 
        	this.groupBox6.Controls.Add(this.panSplitOnHolidays);
        	this.groupBox6.Controls.Add(this.cbSplitOnHolidays);
        	this.groupBox6.Controls.Add(this.cbSplitOnSundays);
        	this.groupBox6.Controls.Add(this.cbSplitNormalDays);
        	this.groupBox6.Controls.Add(this.cbSplitOnSaturdays);
        	this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox6.Location = new System.Drawing.Point(0, 0);
        	this.groupBox6.Name = "groupBox6";
        	this.groupBox6.Size = new System.Drawing.Size(854, 146);
        	this.groupBox6.TabIndex = 23;
        	this.groupBox6.TabStop = false;
        	this.groupBox6.Text = "Saturdays, Sundays && Holidays";
        	// 
        	// panSplitOnHolidays
        	// 
        	this.panSplitOnHolidays.Controls.Add(this.cbHolidayList);
        	this.panSplitOnHolidays.Controls.Add(this.label47);
        	this.panSplitOnHolidays.Location = new System.Drawing.Point(14, 107);
        	this.panSplitOnHolidays.Name = "panSplitOnHolidays";
        	this.panSplitOnHolidays.Size = new System.Drawing.Size(481, 31);
        	this.panSplitOnHolidays.TabIndex = 25;
        	// 
        	// cbHolidayList
        	// 
        	this.cbHolidayList.FormattingEnabled = true;
        	this.cbHolidayList.Location = new System.Drawing.Point(103, 4);
        	this.cbHolidayList.Name = "cbHolidayList";
        	this.cbHolidayList.Size = new System.Drawing.Size(358, 21);
        	this.cbHolidayList.TabIndex = 21;
        	// 
        	// label47
        	// 
        	this.label47.AutoSize = true;
        	this.label47.Location = new System.Drawing.Point(3, 4);
        	this.label47.Name = "label47";
        	this.label47.Size = new System.Drawing.Size(95, 13);
        	this.label47.TabIndex = 20;
        	this.label47.Text = "Holiday List (days):";
        	this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbSplitOnHolidays
        	// 
        	this.cbSplitOnHolidays.AutoSize = true;
        	this.cbSplitOnHolidays.Location = new System.Drawing.Point(6, 88);
        	this.cbSplitOnHolidays.Name = "cbSplitOnHolidays";
        	this.cbSplitOnHolidays.Size = new System.Drawing.Size(204, 17);
        	this.cbSplitOnHolidays.TabIndex = 2;
        	this.cbSplitOnHolidays.Text = "Split Entries that crosses into Holidays";
        	this.cbSplitOnHolidays.UseVisualStyleBackColor = true;
        	// 
        	// cbSplitOnSundays
        	// 
        	this.cbSplitOnSundays.AutoSize = true;
        	this.cbSplitOnSundays.Location = new System.Drawing.Point(6, 65);
        	this.cbSplitOnSundays.Name = "cbSplitOnSundays";
        	this.cbSplitOnSundays.Size = new System.Drawing.Size(205, 17);
        	this.cbSplitOnSundays.TabIndex = 1;
        	this.cbSplitOnSundays.Text = "Split Entries that crosses into Sundays";
        	this.cbSplitOnSundays.UseVisualStyleBackColor = true;
        	// 
        	// cbSplitNormalDays
        	// 
        	this.cbSplitNormalDays.AutoSize = true;
        	this.cbSplitNormalDays.Location = new System.Drawing.Point(6, 19);
        	this.cbSplitNormalDays.Name = "cbSplitNormalDays";
        	this.cbSplitNormalDays.Size = new System.Drawing.Size(224, 17);
        	this.cbSplitNormalDays.TabIndex = 0;
        	this.cbSplitNormalDays.Text = "Split Entries that crosses into Normal Days";
        	this.cbSplitNormalDays.UseVisualStyleBackColor = true;
        	// 
        	// cbSplitOnSaturdays
        	// 
        	this.cbSplitOnSaturdays.AutoSize = true;
        	this.cbSplitOnSaturdays.Location = new System.Drawing.Point(6, 42);
        	this.cbSplitOnSaturdays.Name = "cbSplitOnSaturdays";
        	this.cbSplitOnSaturdays.Size = new System.Drawing.Size(211, 17);
        	this.cbSplitOnSaturdays.TabIndex = 0;
        	this.cbSplitOnSaturdays.Text = "Split Entries that crosses into Saturdays";
        	this.cbSplitOnSaturdays.UseVisualStyleBackColor = true;
        	// 
        	// tpTimeRules
        	// 
        	this.tpTimeRules.Appearance.PageClient.BackColor = System.Drawing.Color.White;
        	this.tpTimeRules.Appearance.PageClient.Options.UseBackColor = true;
        	this.tpTimeRules.Controls.Add(this.groupBox4);
        	this.tpTimeRules.Controls.Add(this.groupBox15);
        	this.tpTimeRules.Controls.Add(this.groupBox14);
        	this.tpTimeRules.Controls.Add(this.groupBox13);
        	this.tpTimeRules.Controls.Add(this.groupBox12);
        	this.tpTimeRules.Name = "tpTimeRules";
        	this.tpTimeRules.Size = new System.Drawing.Size(854, 447);
        	this.tpTimeRules.Text = "Time Rules";
        	// 
        	// groupBox4
        	// 
        	this.groupBox4.BackColor = System.Drawing.Color.MistyRose;
        	this.groupBox4.Controls.Add(this.label64);
        	this.groupBox4.Controls.Add(this.txtWarnHourLevel);
        	this.groupBox4.Controls.Add(this.label62);
        	this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox4.Location = new System.Drawing.Point(0, 252);
        	this.groupBox4.Name = "groupBox4";
        	this.groupBox4.Size = new System.Drawing.Size(854, 39);
        	this.groupBox4.TabIndex = 29;
        	this.groupBox4.TabStop = false;
        	this.groupBox4.Text = "Warnings:";
        	// 
        	// label64
        	// 
        	this.label64.AutoSize = true;
        	this.label64.Location = new System.Drawing.Point(379, 16);
        	this.label64.Name = "label64";
        	this.label64.Size = new System.Drawing.Size(206, 13);
        	this.label64.TabIndex = 2;
        	this.label64.Text = "hours (0 will result in 12 hours being used).";
        	// 
        	// txtWarnHourLevel
        	// 
        	this.txtWarnHourLevel.Location = new System.Drawing.Point(299, 13);
        	this.txtWarnHourLevel.Name = "txtWarnHourLevel";
        	this.txtWarnHourLevel.Size = new System.Drawing.Size(74, 20);
        	this.txtWarnHourLevel.TabIndex = 1;
        	// 
        	// label62
        	// 
        	this.label62.AutoSize = true;
        	this.label62.Location = new System.Drawing.Point(27, 16);
        	this.label62.Name = "label62";
        	this.label62.Size = new System.Drawing.Size(266, 13);
        	this.label62.TabIndex = 0;
        	this.label62.Text = "Throw a warning if the employee clocked for more than";
        	// 
        	// groupBox15
        	// 
        	this.groupBox15.BackColor = System.Drawing.Color.Azure;
        	this.groupBox15.Controls.Add(this.label61);
        	this.groupBox15.Controls.Add(this.txtIncludeIfAfterEnd);
        	this.groupBox15.Controls.Add(this.lblShiftRoundEndAbb_Late);
        	this.groupBox15.Controls.Add(this.label63);
        	this.groupBox15.Controls.Add(this.lblShiftRoundEndExpl_Late);
        	this.groupBox15.Controls.Add(this.label65);
        	this.groupBox15.Controls.Add(this.cbShiftEnd_Round_Late);
        	this.groupBox15.Controls.Add(this.txtShiftEnd_RoundTo_Late);
        	this.groupBox15.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox15.Location = new System.Drawing.Point(0, 188);
        	this.groupBox15.Name = "groupBox15";
        	this.groupBox15.Size = new System.Drawing.Size(854, 64);
        	this.groupBox15.TabIndex = 28;
        	this.groupBox15.TabStop = false;
        	this.groupBox15.Text = "Late Out";
        	// 
        	// label61
        	// 
        	this.label61.AutoSize = true;
        	this.label61.Location = new System.Drawing.Point(281, 42);
        	this.label61.Name = "label61";
        	this.label61.Size = new System.Drawing.Size(197, 13);
        	this.label61.TabIndex = 23;
        	this.label61.Text = "minutes after the end of the current shift.";
        	this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtIncludeIfAfterEnd
        	// 
        	this.txtIncludeIfAfterEnd.Location = new System.Drawing.Point(220, 39);
        	this.txtIncludeIfAfterEnd.Name = "txtIncludeIfAfterEnd";
        	this.txtIncludeIfAfterEnd.Size = new System.Drawing.Size(55, 20);
        	this.txtIncludeIfAfterEnd.TabIndex = 22;
        	// 
        	// lblShiftRoundEndAbb_Late
        	// 
        	this.lblShiftRoundEndAbb_Late.Location = new System.Drawing.Point(195, 12);
        	this.lblShiftRoundEndAbb_Late.Name = "lblShiftRoundEndAbb_Late";
        	this.lblShiftRoundEndAbb_Late.Size = new System.Drawing.Size(18, 23);
        	this.lblShiftRoundEndAbb_Late.TabIndex = 28;
        	this.lblShiftRoundEndAbb_Late.Text = "to";
        	this.lblShiftRoundEndAbb_Late.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label63
        	// 
        	this.label63.AutoSize = true;
        	this.label63.Location = new System.Drawing.Point(27, 42);
        	this.label63.Name = "label63";
        	this.label63.Size = new System.Drawing.Size(174, 13);
        	this.label63.TabIndex = 21;
        	this.label63.Text = "For clock-in entries that was logged";
        	this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblShiftRoundEndExpl_Late
        	// 
        	this.lblShiftRoundEndExpl_Late.Location = new System.Drawing.Point(280, 12);
        	this.lblShiftRoundEndExpl_Late.Name = "lblShiftRoundEndExpl_Late";
        	this.lblShiftRoundEndExpl_Late.Size = new System.Drawing.Size(232, 24);
        	this.lblShiftRoundEndExpl_Late.TabIndex = 27;
        	this.lblShiftRoundEndExpl_Late.Text = "minutes.";
        	this.lblShiftRoundEndExpl_Late.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label65
        	// 
        	this.label65.Location = new System.Drawing.Point(27, 17);
        	this.label65.Name = "label65";
        	this.label65.Size = new System.Drawing.Size(44, 15);
        	this.label65.TabIndex = 25;
        	this.label65.Text = "Round";
        	this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftEnd_Round_Late
        	// 
        	this.cbShiftEnd_Round_Late.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftEnd_Round_Late.FormattingEnabled = true;
        	this.cbShiftEnd_Round_Late.Location = new System.Drawing.Point(75, 15);
        	this.cbShiftEnd_Round_Late.Name = "cbShiftEnd_Round_Late";
        	this.cbShiftEnd_Round_Late.Size = new System.Drawing.Size(114, 21);
        	this.cbShiftEnd_Round_Late.TabIndex = 24;
        	this.cbShiftEnd_Round_Late.SelectedIndexChanged += new System.EventHandler(this.cbShiftEnd_Round_Late_SelectedIndexChanged);
        	// 
        	// txtShiftEnd_RoundTo_Late
        	// 
        	this.txtShiftEnd_RoundTo_Late.Location = new System.Drawing.Point(220, 15);
        	this.txtShiftEnd_RoundTo_Late.Name = "txtShiftEnd_RoundTo_Late";
        	this.txtShiftEnd_RoundTo_Late.Size = new System.Drawing.Size(54, 20);
        	this.txtShiftEnd_RoundTo_Late.TabIndex = 26;
        	// 
        	// groupBox14
        	// 
        	this.groupBox14.BackColor = System.Drawing.Color.Azure;
        	this.groupBox14.Controls.Add(this.label35);
        	this.groupBox14.Controls.Add(this.txtIncludeIfBeforeEnd);
        	this.groupBox14.Controls.Add(this.lblShiftRoundEndAbb);
        	this.groupBox14.Controls.Add(this.label36);
        	this.groupBox14.Controls.Add(this.lblShiftRoundEndExpl);
        	this.groupBox14.Controls.Add(this.label14);
        	this.groupBox14.Controls.Add(this.cbShiftEnd_Round);
        	this.groupBox14.Controls.Add(this.txtShiftEnd_RoundTo);
        	this.groupBox14.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox14.Location = new System.Drawing.Point(0, 125);
        	this.groupBox14.Name = "groupBox14";
        	this.groupBox14.Size = new System.Drawing.Size(854, 63);
        	this.groupBox14.TabIndex = 28;
        	this.groupBox14.TabStop = false;
        	this.groupBox14.Text = "Early Out";
        	// 
        	// label35
        	// 
        	this.label35.AutoSize = true;
        	this.label35.Location = new System.Drawing.Point(281, 41);
        	this.label35.Name = "label35";
        	this.label35.Size = new System.Drawing.Size(206, 13);
        	this.label35.TabIndex = 9;
        	this.label35.Text = "minutes before the end of the current shift.";
        	this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// txtIncludeIfBeforeEnd
        	// 
        	this.txtIncludeIfBeforeEnd.Location = new System.Drawing.Point(220, 38);
        	this.txtIncludeIfBeforeEnd.Name = "txtIncludeIfBeforeEnd";
        	this.txtIncludeIfBeforeEnd.Size = new System.Drawing.Size(55, 20);
        	this.txtIncludeIfBeforeEnd.TabIndex = 8;
        	// 
        	// lblShiftRoundEndAbb
        	// 
        	this.lblShiftRoundEndAbb.Location = new System.Drawing.Point(195, 12);
        	this.lblShiftRoundEndAbb.Name = "lblShiftRoundEndAbb";
        	this.lblShiftRoundEndAbb.Size = new System.Drawing.Size(18, 23);
        	this.lblShiftRoundEndAbb.TabIndex = 20;
        	this.lblShiftRoundEndAbb.Text = "to";
        	this.lblShiftRoundEndAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label36
        	// 
        	this.label36.AutoSize = true;
        	this.label36.Location = new System.Drawing.Point(27, 41);
        	this.label36.Name = "label36";
        	this.label36.Size = new System.Drawing.Size(174, 13);
        	this.label36.TabIndex = 7;
        	this.label36.Text = "For clock-in entries that was logged";
        	this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblShiftRoundEndExpl
        	// 
        	this.lblShiftRoundEndExpl.Location = new System.Drawing.Point(280, 12);
        	this.lblShiftRoundEndExpl.Name = "lblShiftRoundEndExpl";
        	this.lblShiftRoundEndExpl.Size = new System.Drawing.Size(232, 24);
        	this.lblShiftRoundEndExpl.TabIndex = 19;
        	this.lblShiftRoundEndExpl.Text = "minutes.";
        	this.lblShiftRoundEndExpl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label14
        	// 
        	this.label14.Location = new System.Drawing.Point(27, 17);
        	this.label14.Name = "label14";
        	this.label14.Size = new System.Drawing.Size(44, 15);
        	this.label14.TabIndex = 17;
        	this.label14.Text = "Round";
        	this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftEnd_Round
        	// 
        	this.cbShiftEnd_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftEnd_Round.FormattingEnabled = true;
        	this.cbShiftEnd_Round.Location = new System.Drawing.Point(75, 15);
        	this.cbShiftEnd_Round.Name = "cbShiftEnd_Round";
        	this.cbShiftEnd_Round.Size = new System.Drawing.Size(114, 21);
        	this.cbShiftEnd_Round.TabIndex = 16;
        	this.cbShiftEnd_Round.SelectedIndexChanged += new System.EventHandler(this.cbShiftEnd_Round_SelectedIndexChanged_1);
        	// 
        	// txtShiftEnd_RoundTo
        	// 
        	this.txtShiftEnd_RoundTo.Location = new System.Drawing.Point(220, 15);
        	this.txtShiftEnd_RoundTo.Name = "txtShiftEnd_RoundTo";
        	this.txtShiftEnd_RoundTo.Size = new System.Drawing.Size(54, 20);
        	this.txtShiftEnd_RoundTo.TabIndex = 18;
        	// 
        	// groupBox13
        	// 
        	this.groupBox13.BackColor = System.Drawing.Color.FloralWhite;
        	this.groupBox13.Controls.Add(this.lblShiftRoundStartAbb_Late);
        	this.groupBox13.Controls.Add(this.lblShiftRoundStartExpl_late);
        	this.groupBox13.Controls.Add(this.label58);
        	this.groupBox13.Controls.Add(this.label59);
        	this.groupBox13.Controls.Add(this.cbShiftStart_Round_Late);
        	this.groupBox13.Controls.Add(this.txtIncludeIfAfterStart);
        	this.groupBox13.Controls.Add(this.txtShiftStart_Late_RoundTo);
        	this.groupBox13.Controls.Add(this.label60);
        	this.groupBox13.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox13.Location = new System.Drawing.Point(0, 61);
        	this.groupBox13.Name = "groupBox13";
        	this.groupBox13.Size = new System.Drawing.Size(854, 64);
        	this.groupBox13.TabIndex = 28;
        	this.groupBox13.TabStop = false;
        	this.groupBox13.Text = "Late In";
        	// 
        	// lblShiftRoundStartAbb_Late
        	// 
        	this.lblShiftRoundStartAbb_Late.Location = new System.Drawing.Point(196, 13);
        	this.lblShiftRoundStartAbb_Late.Name = "lblShiftRoundStartAbb_Late";
        	this.lblShiftRoundStartAbb_Late.Size = new System.Drawing.Size(18, 23);
        	this.lblShiftRoundStartAbb_Late.TabIndex = 28;
        	this.lblShiftRoundStartAbb_Late.Text = "to";
        	this.lblShiftRoundStartAbb_Late.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblShiftRoundStartExpl_late
        	// 
        	this.lblShiftRoundStartExpl_late.Location = new System.Drawing.Point(281, 12);
        	this.lblShiftRoundStartExpl_late.Name = "lblShiftRoundStartExpl_late";
        	this.lblShiftRoundStartExpl_late.Size = new System.Drawing.Size(231, 24);
        	this.lblShiftRoundStartExpl_late.TabIndex = 27;
        	this.lblShiftRoundStartExpl_late.Text = "minutes.";
        	this.lblShiftRoundStartExpl_late.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label58
        	// 
        	this.label58.Location = new System.Drawing.Point(25, 18);
        	this.label58.Name = "label58";
        	this.label58.Size = new System.Drawing.Size(44, 15);
        	this.label58.TabIndex = 25;
        	this.label58.Text = "Round";
        	this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label59
        	// 
        	this.label59.AutoSize = true;
        	this.label59.Location = new System.Drawing.Point(281, 43);
        	this.label59.Name = "label59";
        	this.label59.Size = new System.Drawing.Size(163, 13);
        	this.label59.TabIndex = 23;
        	this.label59.Text = "minutes after the start of the shift.";
        	this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftStart_Round_Late
        	// 
        	this.cbShiftStart_Round_Late.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftStart_Round_Late.FormattingEnabled = true;
        	this.cbShiftStart_Round_Late.Location = new System.Drawing.Point(76, 16);
        	this.cbShiftStart_Round_Late.Name = "cbShiftStart_Round_Late";
        	this.cbShiftStart_Round_Late.Size = new System.Drawing.Size(114, 21);
        	this.cbShiftStart_Round_Late.TabIndex = 24;
        	this.cbShiftStart_Round_Late.SelectedIndexChanged += new System.EventHandler(this.cbShiftStart_Round_Late_SelectedIndexChanged);
        	// 
        	// txtIncludeIfAfterStart
        	// 
        	this.txtIncludeIfAfterStart.Location = new System.Drawing.Point(220, 40);
        	this.txtIncludeIfAfterStart.Name = "txtIncludeIfAfterStart";
        	this.txtIncludeIfAfterStart.Size = new System.Drawing.Size(54, 20);
        	this.txtIncludeIfAfterStart.TabIndex = 22;
        	// 
        	// txtShiftStart_Late_RoundTo
        	// 
        	this.txtShiftStart_Late_RoundTo.Location = new System.Drawing.Point(221, 16);
        	this.txtShiftStart_Late_RoundTo.Name = "txtShiftStart_Late_RoundTo";
        	this.txtShiftStart_Late_RoundTo.Size = new System.Drawing.Size(54, 20);
        	this.txtShiftStart_Late_RoundTo.TabIndex = 26;
        	// 
        	// label60
        	// 
        	this.label60.AutoSize = true;
        	this.label60.Location = new System.Drawing.Point(24, 43);
        	this.label60.Name = "label60";
        	this.label60.Size = new System.Drawing.Size(174, 13);
        	this.label60.TabIndex = 21;
        	this.label60.Text = "For clock-in entries that was logged";
        	this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// groupBox12
        	// 
        	this.groupBox12.BackColor = System.Drawing.Color.FloralWhite;
        	this.groupBox12.Controls.Add(this.lblShiftRoundStartAbb);
        	this.groupBox12.Controls.Add(this.lblShiftRoundStartExpl);
        	this.groupBox12.Controls.Add(this.label7);
        	this.groupBox12.Controls.Add(this.label34);
        	this.groupBox12.Controls.Add(this.cbShiftStart_Round);
        	this.groupBox12.Controls.Add(this.txtIncludeIfBeforeStart);
        	this.groupBox12.Controls.Add(this.txtShiftStart_RoundTo);
        	this.groupBox12.Controls.Add(this.label33);
        	this.groupBox12.Dock = System.Windows.Forms.DockStyle.Top;
        	this.groupBox12.Location = new System.Drawing.Point(0, 0);
        	this.groupBox12.Name = "groupBox12";
        	this.groupBox12.Size = new System.Drawing.Size(854, 61);
        	this.groupBox12.TabIndex = 27;
        	this.groupBox12.TabStop = false;
        	this.groupBox12.Text = "Early In";
        	// 
        	// lblShiftRoundStartAbb
        	// 
        	this.lblShiftRoundStartAbb.Location = new System.Drawing.Point(196, 11);
        	this.lblShiftRoundStartAbb.Name = "lblShiftRoundStartAbb";
        	this.lblShiftRoundStartAbb.Size = new System.Drawing.Size(18, 23);
        	this.lblShiftRoundStartAbb.TabIndex = 20;
        	this.lblShiftRoundStartAbb.Text = "to";
        	this.lblShiftRoundStartAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblShiftRoundStartExpl
        	// 
        	this.lblShiftRoundStartExpl.Location = new System.Drawing.Point(281, 10);
        	this.lblShiftRoundStartExpl.Name = "lblShiftRoundStartExpl";
        	this.lblShiftRoundStartExpl.Size = new System.Drawing.Size(231, 24);
        	this.lblShiftRoundStartExpl.TabIndex = 19;
        	this.lblShiftRoundStartExpl.Text = "minutes.";
        	this.lblShiftRoundStartExpl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label7
        	// 
        	this.label7.Location = new System.Drawing.Point(25, 16);
        	this.label7.Name = "label7";
        	this.label7.Size = new System.Drawing.Size(44, 15);
        	this.label7.TabIndex = 17;
        	this.label7.Text = "Round";
        	this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label34
        	// 
        	this.label34.AutoSize = true;
        	this.label34.Location = new System.Drawing.Point(276, 40);
        	this.label34.Name = "label34";
        	this.label34.Size = new System.Drawing.Size(172, 13);
        	this.label34.TabIndex = 6;
        	this.label34.Text = "minutes before the start of the shift.";
        	this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbShiftStart_Round
        	// 
        	this.cbShiftStart_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbShiftStart_Round.FormattingEnabled = true;
        	this.cbShiftStart_Round.Location = new System.Drawing.Point(76, 14);
        	this.cbShiftStart_Round.Name = "cbShiftStart_Round";
        	this.cbShiftStart_Round.Size = new System.Drawing.Size(114, 21);
        	this.cbShiftStart_Round.TabIndex = 16;
        	this.cbShiftStart_Round.SelectedIndexChanged += new System.EventHandler(this.cbShiftStart_Round_SelectedIndexChanged_1);
        	// 
        	// txtIncludeIfBeforeStart
        	// 
        	this.txtIncludeIfBeforeStart.Location = new System.Drawing.Point(220, 37);
        	this.txtIncludeIfBeforeStart.Name = "txtIncludeIfBeforeStart";
        	this.txtIncludeIfBeforeStart.Size = new System.Drawing.Size(55, 20);
        	this.txtIncludeIfBeforeStart.TabIndex = 5;
        	// 
        	// txtShiftStart_RoundTo
        	// 
        	this.txtShiftStart_RoundTo.Location = new System.Drawing.Point(221, 14);
        	this.txtShiftStart_RoundTo.Name = "txtShiftStart_RoundTo";
        	this.txtShiftStart_RoundTo.Size = new System.Drawing.Size(54, 20);
        	this.txtShiftStart_RoundTo.TabIndex = 18;
        	// 
        	// label33
        	// 
        	this.label33.AutoSize = true;
        	this.label33.Location = new System.Drawing.Point(24, 40);
        	this.label33.Name = "label33";
        	this.label33.Size = new System.Drawing.Size(174, 13);
        	this.label33.TabIndex = 4;
        	this.label33.Text = "For clock-in entries that was logged";
        	this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// tpLunchBreak
        	// 
        	this.tpLunchBreak.Appearance.PageClient.BackColor = System.Drawing.Color.White;
        	this.tpLunchBreak.Appearance.PageClient.Options.UseBackColor = true;
        	this.tpLunchBreak.Controls.Add(this.groupBox8);
        	this.tpLunchBreak.Controls.Add(this.groupBox7);
        	this.tpLunchBreak.Name = "tpLunchBreak";
        	this.tpLunchBreak.Padding = new System.Windows.Forms.Padding(3);
        	this.tpLunchBreak.Size = new System.Drawing.Size(854, 447);
        	this.tpLunchBreak.Text = "Lunch && Break Rules";
        	// 
        	// tpPayrollRules
        	// 
        	this.tpPayrollRules.Appearance.PageClient.BackColor = System.Drawing.Color.White;
        	this.tpPayrollRules.Appearance.PageClient.Options.UseBackColor = true;
        	this.tpPayrollRules.Controls.Add(this.groupBox22);
        	this.tpPayrollRules.Controls.Add(this.groupBox21);
        	this.tpPayrollRules.Name = "tpPayrollRules";
        	this.tpPayrollRules.Size = new System.Drawing.Size(854, 447);
        	this.tpPayrollRules.Text = "Payroll Rules";
        	// 
        	// groupBox22
        	// 
        	this.groupBox22.Anchor = System.Windows.Forms.AnchorStyles.Top;
        	this.groupBox22.BackColor = System.Drawing.Color.MistyRose;
        	this.groupBox22.Controls.Add(this.cbNoOvertime);
        	this.groupBox22.Controls.Add(this.txtOvertimeMultiplier);
        	this.groupBox22.Controls.Add(this.label88);
        	this.groupBox22.Controls.Add(this.label32);
        	this.groupBox22.Controls.Add(this.label90);
        	this.groupBox22.Controls.Add(this.label93);
        	this.groupBox22.Controls.Add(this.cbRoundOvertimeTotal);
        	this.groupBox22.Controls.Add(this.txtOvertimeTotalRoundValue);
        	this.groupBox22.Location = new System.Drawing.Point(422, 3);
        	this.groupBox22.Name = "groupBox22";
        	this.groupBox22.Size = new System.Drawing.Size(339, 178);
        	this.groupBox22.TabIndex = 32;
        	this.groupBox22.TabStop = false;
        	this.groupBox22.Text = "Overtime";
        	// 
        	// cbNoOvertime
        	// 
        	this.cbNoOvertime.AutoSize = true;
        	this.cbNoOvertime.Location = new System.Drawing.Point(9, 75);
        	this.cbNoOvertime.Name = "cbNoOvertime";
        	this.cbNoOvertime.Size = new System.Drawing.Size(213, 17);
        	this.cbNoOvertime.TabIndex = 29;
        	this.cbNoOvertime.Text = "No Overtime (ignore all overtime values)";
        	this.cbNoOvertime.UseVisualStyleBackColor = true;
        	// 
        	// label88
        	// 
        	this.label88.Location = new System.Drawing.Point(195, 45);
        	this.label88.Name = "label88";
        	this.label88.Size = new System.Drawing.Size(18, 23);
        	this.label88.TabIndex = 28;
        	this.label88.Text = "to";
        	this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label90
        	// 
        	this.label90.Location = new System.Drawing.Point(280, 45);
        	this.label90.Name = "label90";
        	this.label90.Size = new System.Drawing.Size(53, 24);
        	this.label90.TabIndex = 27;
        	this.label90.Text = "minutes.";
        	this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label93
        	// 
        	this.label93.Location = new System.Drawing.Point(6, 50);
        	this.label93.Name = "label93";
        	this.label93.Size = new System.Drawing.Size(44, 15);
        	this.label93.TabIndex = 25;
        	this.label93.Text = "Round";
        	this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbRoundOvertimeTotal
        	// 
        	this.cbRoundOvertimeTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbRoundOvertimeTotal.FormattingEnabled = true;
        	this.cbRoundOvertimeTotal.Location = new System.Drawing.Point(75, 48);
        	this.cbRoundOvertimeTotal.Name = "cbRoundOvertimeTotal";
        	this.cbRoundOvertimeTotal.Size = new System.Drawing.Size(114, 21);
        	this.cbRoundOvertimeTotal.TabIndex = 24;
        	// 
        	// txtOvertimeTotalRoundValue
        	// 
        	this.txtOvertimeTotalRoundValue.Location = new System.Drawing.Point(220, 48);
        	this.txtOvertimeTotalRoundValue.Name = "txtOvertimeTotalRoundValue";
        	this.txtOvertimeTotalRoundValue.Size = new System.Drawing.Size(54, 20);
        	this.txtOvertimeTotalRoundValue.TabIndex = 26;
        	// 
        	// groupBox21
        	// 
        	this.groupBox21.Anchor = System.Windows.Forms.AnchorStyles.Top;
        	this.groupBox21.BackColor = System.Drawing.Color.AliceBlue;
        	this.groupBox21.Controls.Add(this.label89);
        	this.groupBox21.Controls.Add(this.label91);
        	this.groupBox21.Controls.Add(this.label92);
        	this.groupBox21.Controls.Add(this.cbRoundNormalTotal);
        	this.groupBox21.Controls.Add(this.txtSalaryMultiplier);
        	this.groupBox21.Controls.Add(this.txtNormalTotalRoundValue);
        	this.groupBox21.Controls.Add(this.label30);
        	this.groupBox21.Location = new System.Drawing.Point(67, 3);
        	this.groupBox21.Name = "groupBox21";
        	this.groupBox21.Size = new System.Drawing.Size(339, 178);
        	this.groupBox21.TabIndex = 31;
        	this.groupBox21.TabStop = false;
        	this.groupBox21.Text = "Normal Time";
        	// 
        	// label89
        	// 
        	this.label89.Location = new System.Drawing.Point(194, 46);
        	this.label89.Name = "label89";
        	this.label89.Size = new System.Drawing.Size(18, 23);
        	this.label89.TabIndex = 28;
        	this.label89.Text = "to";
        	this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label91
        	// 
        	this.label91.Location = new System.Drawing.Point(279, 46);
        	this.label91.Name = "label91";
        	this.label91.Size = new System.Drawing.Size(54, 24);
        	this.label91.TabIndex = 27;
        	this.label91.Text = "minutes.";
        	this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// label92
        	// 
        	this.label92.Location = new System.Drawing.Point(6, 51);
        	this.label92.Name = "label92";
        	this.label92.Size = new System.Drawing.Size(44, 15);
        	this.label92.TabIndex = 25;
        	this.label92.Text = "Round";
        	this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// cbRoundNormalTotal
        	// 
        	this.cbRoundNormalTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbRoundNormalTotal.FormattingEnabled = true;
        	this.cbRoundNormalTotal.Location = new System.Drawing.Point(74, 49);
        	this.cbRoundNormalTotal.Name = "cbRoundNormalTotal";
        	this.cbRoundNormalTotal.Size = new System.Drawing.Size(114, 21);
        	this.cbRoundNormalTotal.TabIndex = 24;
        	// 
        	// txtNormalTotalRoundValue
        	// 
        	this.txtNormalTotalRoundValue.Location = new System.Drawing.Point(219, 49);
        	this.txtNormalTotalRoundValue.Name = "txtNormalTotalRoundValue";
        	this.txtNormalTotalRoundValue.Size = new System.Drawing.Size(54, 20);
        	this.txtNormalTotalRoundValue.TabIndex = 26;
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
        	this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnCancel.Location = new System.Drawing.Point(415, 7);
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.Size = new System.Drawing.Size(105, 38);
        	this.btnCancel.TabIndex = 0;
        	this.btnCancel.Text = "Cancel";
        	this.btnCancel.UseVisualStyleBackColor = false;
        	this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        	// 
        	// btnSave
        	// 
        	this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
        	this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnSave.Location = new System.Drawing.Point(305, 7);
        	this.btnSave.Name = "btnSave";
        	this.btnSave.Size = new System.Drawing.Size(105, 38);
        	this.btnSave.TabIndex = 1;
        	this.btnSave.Text = "Save";
        	this.btnSave.UseVisualStyleBackColor = false;
        	this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        	// 
        	// groupBox10
        	// 
        	this.groupBox10.Controls.Add(this.btnSave);
        	this.groupBox10.Controls.Add(this.btnCancel);
        	this.groupBox10.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.groupBox10.Location = new System.Drawing.Point(0, 568);
        	this.groupBox10.Name = "groupBox10";
        	this.groupBox10.Size = new System.Drawing.Size(856, 45);
        	this.groupBox10.TabIndex = 22;
        	this.groupBox10.TabStop = false;
        	// 
        	// label56
        	// 
        	this.label56.BackColor = System.Drawing.Color.Black;
        	this.label56.Dock = System.Windows.Forms.DockStyle.Top;
        	this.label56.Location = new System.Drawing.Point(0, 26);
        	this.label56.Name = "label56";
        	this.label56.Size = new System.Drawing.Size(856, 2);
        	this.label56.TabIndex = 24;
        	// 
        	// label57
        	// 
        	this.label57.BackColor = System.Drawing.Color.White;
        	this.label57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	this.label57.Dock = System.Windows.Forms.DockStyle.Top;
        	this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.label57.Location = new System.Drawing.Point(0, 0);
        	this.label57.Name = "label57";
        	this.label57.Size = new System.Drawing.Size(856, 26);
        	this.label57.TabIndex = 23;
        	this.label57.Text = "Add/Edit Shift";
        	this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        	// 
        	// edit_shift
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.White;
        	this.ClientSize = new System.Drawing.Size(856, 613);
        	this.Controls.Add(this.tcShiftDetails);
        	this.Controls.Add(this.groupBox1);
        	this.Controls.Add(this.label56);
        	this.Controls.Add(this.label57);
        	this.Controls.Add(this.groupBox10);
        	this.Name = "edit_shift";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "Edit/Add Shift";
        	this.groupBox1.ResumeLayout(false);
        	this.groupBox1.PerformLayout();
        	this.groupBox5.ResumeLayout(false);
        	this.groupBox5.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveTo.Properties.VistaTimeProperties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveTo.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveFrom.Properties.VistaTimeProperties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.deActiveFrom.Properties)).EndInit();
        	this.groupBox7.ResumeLayout(false);
        	this.groupBox7.PerformLayout();
        	this.flowLayoutPanel1.ResumeLayout(false);
        	this.flowLayoutPanel1.PerformLayout();
        	this.panFixedLunch.ResumeLayout(false);
        	this.panFixedLunch.PerformLayout();
        	this.panSetLunch.ResumeLayout(false);
        	this.flowLayoutPanel6.ResumeLayout(false);
        	this.flowLayoutPanel6.PerformLayout();
        	this.flowLayoutPanel8.ResumeLayout(false);
        	this.flowLayoutPanel8.PerformLayout();
        	this.flowLayoutPanel7.ResumeLayout(false);
        	this.flowLayoutPanel7.PerformLayout();
        	this.groupBox8.ResumeLayout(false);
        	this.groupBox8.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.tcShiftDetails)).EndInit();
        	this.tcShiftDetails.ResumeLayout(false);
        	this.tpMain.ResumeLayout(false);
        	this.groupBox20.ResumeLayout(false);
        	this.groupBox20.PerformLayout();
        	this.groupBox19.ResumeLayout(false);
        	this.groupBox19.PerformLayout();
        	this.tableLayoutPanel1.ResumeLayout(false);
        	this.tableLayoutPanel3.ResumeLayout(false);
        	this.tableLayoutPanel2.ResumeLayout(false);
        	this.flowLayoutPanel4.ResumeLayout(false);
        	this.flowLayoutPanel4.PerformLayout();
        	this.groupBox2.ResumeLayout(false);
        	this.groupBox2.PerformLayout();
        	this.flpHolidayAddNormalHours.ResumeLayout(false);
        	this.flpHolidayAddNormalHours.PerformLayout();
        	this.flowLayoutPanel2.ResumeLayout(false);
        	this.tpAdding.ResumeLayout(false);
        	this.groupBox16.ResumeLayout(false);
        	this.groupBox16.PerformLayout();
        	this.groupBox17.ResumeLayout(false);
        	this.groupBox17.PerformLayout();
        	this.groupBox18.ResumeLayout(false);
        	this.groupBox18.PerformLayout();
        	this.groupBox11.ResumeLayout(false);
        	this.groupBox11.PerformLayout();
        	this.tpSplitting.ResumeLayout(false);
        	this.groupBox9.ResumeLayout(false);
        	this.groupBox9.PerformLayout();
        	this.groupBox6.ResumeLayout(false);
        	this.groupBox6.PerformLayout();
        	this.panSplitOnHolidays.ResumeLayout(false);
        	this.panSplitOnHolidays.PerformLayout();
        	this.tpTimeRules.ResumeLayout(false);
        	this.groupBox4.ResumeLayout(false);
        	this.groupBox4.PerformLayout();
        	this.groupBox15.ResumeLayout(false);
        	this.groupBox15.PerformLayout();
        	this.groupBox14.ResumeLayout(false);
        	this.groupBox14.PerformLayout();
        	this.groupBox13.ResumeLayout(false);
        	this.groupBox13.PerformLayout();
        	this.groupBox12.ResumeLayout(false);
        	this.groupBox12.PerformLayout();
        	this.tpLunchBreak.ResumeLayout(false);
        	this.tpPayrollRules.ResumeLayout(false);
        	this.groupBox22.ResumeLayout(false);
        	this.groupBox22.PerformLayout();
        	this.groupBox21.ResumeLayout(false);
        	this.groupBox21.PerformLayout();
        	this.groupBox10.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        #endregion
    }
}
