/*
 * Builds a printable rules report for the shifts, groups, export batches and departments chosen in
 * a selection control, then previews, prints or exports it. A preview, print or export request
 * starts a background worker, which fills a fresh print controller section by section while a
 * modal busy dialog shows progress. Progress travels as ReportProgress calls whose string tag says
 * which counter the number updates. When the worker finishes, the completion handler builds a
 * PrintDocument whose page handler hands each page to the controller, and it also runs the CSV
 * export when export is requested. The busy dialog stays open until that handler closes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using IXLEVEX;
using IXLEVEX.Class.Printing;
using IXLEVEX.General;
using IXLEVEX.forms_reports;
using IXLEVEX.forms_reports.sharedcontrols;

namespace BelnoVel.forms_reports
{
  /// <summary>
  /// The form hosts a shared print area docked to fill the client area below two title labels, and
  /// it loads the shift rules selection control into that area.
  /// </summary>
  public class frmShiftRulesReport : IXLEVEX.forms_display.frmBase
  {
    /// <summary>
    /// Hosts the selection control and raises the preview, print and export requests. Its
    /// IsPreview, IsExport and IsLandscape flags are read only after the build ends.
    /// </summary>
    private IXLEVEX.forms_reports.sharedcontrols.ucPrintArea ucPrintArea = new IXLEVEX.forms_reports.sharedcontrols.ucPrintArea();
    private BelnoVel.forms_sharedcontrols.ucShiftRulesReportSelection ucShiftRulesReportSelection;
    /// <summary>
    /// Replaced on every build so that no lines from an earlier run carry over. It is written on
    /// the worker thread and then read by the completion handler and the page handler.
    /// </summary>
    private IXLEVEX.Class.Printing.CPrintController objPrintController;

    /// <summary>
    /// Runs BuildReport off the UI thread. Its ProgressChanged and RunWorkerCompleted handlers
    /// update the busy dialog and do the printing.
    /// </summary>
    private BackgroundWorker bwBuildReport = new BackgroundWorker();
    /// <summary>
    /// Shown modally for the length of a build; its Cancel button requests cancellation of the
    /// worker.
    /// </summary>
    IXLEVEX.General.frmBusy frmBusy = new IXLEVEX.General.frmBusy();

    /// <summary>
    /// These four lists are snapshots taken from the selection control at the start of BuildReport,
    /// and every section builder reads from them.
    /// </summary>
    private CShiftList m_SelectedShifts;
    private CExportBatchList m_SelectedExportBatches;
    private CLanvatiaDepartmentList m_SelectedLanvatiaDepartments;
    private CGroupList m_SelectedGroups;

    /// <summary>
    /// These are the values the busy dialog displays. Apart from m_TotalItems, which is set before
    /// the worker starts, only the ProgressChanged handler writes them.
    /// </summary>
    int m_TotalItems = 0;
    int m_CurrentItem = 0;
    int m_TotalRecords = 0;
    int m_CurrentRecord = 0;
    string m_sType = "";

    /// <summary>
    /// Worker-side counters sent through ReportProgress. iCurrentItem runs across all sections,
    /// while iCurrentRecord restarts at zero in each section.
    /// </summary>
    int iCurrentItem = 0;
    int iCurrentRecord = 0;

    /// <summary>
    /// Passed as the two trailing arguments of every AddString call, so every value line in the
    /// report shares the same spacing.
    /// </summary>
    int iYOffset = 2;
    int iBottomMargin = 5;

    /// <summary>
    /// Remains null in this form, so Dispose disposes only the base form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;

    /// <summary>
    /// InitializeComponent runs first so the title labels exist; the print area is then added,
    /// docked to fill and brought to the front so it takes the space under them.
    /// </summary>
    public frmShiftRulesReport()
    {
      InitializeComponent();

      // The progress bar and Cancel button are enabled on the busy dialog because builds report
      // item counts and can be cancelled.
      frmBusy.ProgressBarVisibile = true;
      frmBusy.ShowCancel = true;
      frmBusy.Cancel += new Action(frmBusy_Cancel);

      this.Controls.Add(ucPrintArea);
      ucPrintArea.Dock = System.Windows.Forms.DockStyle.Fill;
      ucPrintArea.BringToFront();

      // The selection control must be loaded into the print area before any request, because
      // StartBackgroundWorker and BuildReport read from it.
      ucShiftRulesReportSelection = new forms_sharedcontrols.ucShiftRulesReportSelection();
      ucPrintArea.LoadSelectionControl(ucShiftRulesReportSelection);

      ucPrintArea.DoPreview += new Action(ucPrintArea_DoPreview);
      ucPrintArea.DoPrint += new Action(ucPrintArea_DoPrint);
      ucPrintArea.DoExport += new Action(ucPrintArea_DoExport);

      // BackgroundWorker throws InvalidOperationException from ReportProgress or CancelAsync
      // unless these two flags are set.
      bwBuildReport.WorkerReportsProgress = true;
      bwBuildReport.WorkerSupportsCancellation = true;
      bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
      bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
      bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);
    }

    /// <summary>
    /// Only sets CancellationPending. The worker reads it once BuildReport has returned, so the
    /// build runs to its end and cancellation only skips the output step.
    /// </summary>
    private void frmBusy_Cancel()
    {
      bwBuildReport.CancelAsync();
    }

    /// <summary>
    /// All three requests start the same build; which output follows is decided from the print
    /// area's flags in the completion handler.
    /// </summary>
    void ucPrintArea_DoExport()
    {
      StartBackgroundWorker();
    }

    void ucPrintArea_DoPrint()
    {
      StartBackgroundWorker();
    }

    void ucPrintArea_DoPreview()
    {
      StartBackgroundWorker();
    }

    /// <summary>
    /// Reads the item total on the UI thread before the worker starts. RunWorkerAsync has to come
    /// before ShowDialog, because ShowDialog blocks until the completion handler closes the dialog.
    /// </summary>
    private void StartBackgroundWorker()
    {
      m_TotalItems = ucShiftRulesReportSelection.TotalItems;
      bwBuildReport.RunWorkerAsync();
      frmBusy.ShowDialog();
    }
    #region Back-Worker Events
    /// <summary>
    /// Runs on the worker thread. A pending cancel becomes e.Cancel so that the completion handler
    /// sees Cancelled and skips printing.
    /// </summary>
    private void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
    {
      BuildReport();
      if (bwBuildReport.CancellationPending)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// The tag string picks which counter the number updates. Any tag other than the four fixed
    /// ones is taken as the name of the current section. Every ReportProgress call in this form
    /// passes a string, so UserState is never null here.
    /// </summary>
    private void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      if (e.UserState.ToString() == "TotalItems")
      {
        // The item total becomes the progress bar maximum, so the bar's value tracks the number of
        // records printed across all sections.
        frmBusy.ProgressBarMaximum = e.ProgressPercentage;
      }
      else if (e.UserState.ToString() == "CurrentItem")
      {
        m_CurrentItem = e.ProgressPercentage;
        frmBusy.ProgressBarValue = e.ProgressPercentage;
      }
      else if (e.UserState.ToString() == "TotalRecords")
      {
        m_TotalRecords = e.ProgressPercentage;
      }
      else if (e.UserState.ToString() == "CurrentRecord")
      {
        m_CurrentRecord = e.ProgressPercentage;
      }
      else
      {
        // SetupNewMainSection sends the section title with the number 0; only the title is used,
        // as the label on the second status line.
        m_sType = e.UserState.ToString();
      }

      // For example, with 10 items in all and the second of 3 shifts just done, the dialog shows
      // "2 of 10 items." and then "2 of 3 Shifts." on the next line.
      frmBusy.Progress = m_CurrentItem + " of " + m_TotalItems + " items.\r\n" + m_CurrentRecord + " of " + m_TotalRecords + " " + m_sType + ".";
    }

    /// <summary>
    /// Runs on the thread that started the worker. On an error or a cancel it closes the busy
    /// dialog, shows the exception message if there is one, and produces no output.
    /// </summary>
    private void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null || e.Cancelled)
      {
        frmBusy.Close();
        if (e.Error != null)
        {
          MessageBox.Show(e.Error.Message);
        }
        return;
      }
      // Each call builds a fresh PrintDocument. PrintPage pulls pages from the controller the
      // worker just filled, and the margins are in hundredths of an inch (left, right, top,
      // bottom).
      System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
      pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
      pd.DefaultPageSettings.Landscape = ucPrintArea.IsLandscape;
      pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(15, 15, 10, 15);

      // Preview takes precedence, and printing happens only when neither preview nor export is
      // set. The CSV export is checked separately, so it also runs alongside a preview when both
      // flags are set.
      if (ucPrintArea.IsPreview)
      {
        ucPrintArea.PreviewReport(pd, objPrintController);
      }
      else if (!ucPrintArea.IsExport)
      {
        ucPrintArea.PrintReport(pd, objPrintController);
      }
      if (ucPrintArea.IsExport)
      {
        objPrintController.ExportCSV();
      }
      // Closing the dialog here ends the ShowDialog call that StartBackgroundWorker was blocked
      // on.
      frmBusy.Close();
    }
    #endregion

    /// <summary>
    /// Runs on the worker thread. It takes a fresh controller and snapshots of the selections,
    /// sends the item total, writes the header, then adds each non-empty section in a fixed order:
    /// shifts, groups, export batches, departments. Each section is followed by a separator line.
    /// </summary>
    private void BuildReport()
    {
      objPrintController = new IXLEVEX.Class.Printing.CPrintController();

      m_SelectedShifts = ucShiftRulesReportSelection.SelectedShifts;
      m_SelectedExportBatches = ucShiftRulesReportSelection.SelectedExportBatches;
      m_SelectedLanvatiaDepartments = ucShiftRulesReportSelection.SelectedLanvatiaDepartments;
      m_SelectedGroups = ucShiftRulesReportSelection.SelectedGroups;

      // The number passed is the item total, not a percentage; the tag tells the handler to use it
      // as the progress bar maximum.
      bwBuildReport.ReportProgress(m_TotalItems, "TotalItems");

      BuildHeader();

      if (m_SelectedShifts.Count > 0)
      {
        BuildShiftRules();
        objPrintController.AddLine(5, 25, 0, 15);
      }
      if (m_SelectedGroups.Count > 0)
      {
        BuildGroupRules();
        objPrintController.AddLine(5, 25, 0, 15);
      }
      if (m_SelectedExportBatches.Count > 0)
      {
        BuildExportBatchesRules();
        objPrintController.AddLine(5, 25, 0, 15);
      }
      if (m_SelectedLanvatiaDepartments.Count > 0)
      {
        BuildDepartmentRules();
        objPrintController.AddLine(5, 25, 0, 15);
      }
    }

    #region Print Header Setup

    /// <summary>
    /// Level 1 carries the title, level 2 the four company lines read from settings, and level 3
    /// the print date and selection counts. The counts cover shifts, export batches and departments
    /// but not groups. The footer shows the current user's report display value.
    /// </summary>
    private void BuildHeader()
    {
      objPrintController.Header.AddHeadingValue(1, CPrintController.eFontType.TitleBold, "System Rules Report");
      objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Value, CSetting.GetValue("CompanyLine1"));
      objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Value, CSetting.GetValue("CompanyLine2"));
      objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Value, CSetting.GetValue("CompanyLine3"));
      objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Value, CSetting.GetValue("CompanyLine4"));
      objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Value, "Date: " + DateTime.Now.ToShortDateString());
      objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Value, "Shifts: " + m_SelectedShifts.Count);
      objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Value, "Export Batches: " + m_SelectedExportBatches.Count);
      objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Value, "Departments: " + m_SelectedLanvatiaDepartments.Count);
      objPrintController.Footer.ByUser = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.ReportDisplay;
    }
    #endregion
    #region Build Main Sections

    /// <summary>
    /// Each shift gets a subheading at x 25, then its rule lines indented to x 35. Progress is
    /// reported once per shift, after its lines are added.
    /// </summary>
    private void BuildShiftRules()
    {
      SetupNewMainSection("Shifts", m_SelectedShifts.Count);

      int iXOffset = 25;

      foreach (CShift objShift in m_SelectedShifts)
      {
        iXOffset = 25;
        objPrintController.AddSubHeading(objShift.DisplayName, iXOffset);
        iXOffset = 35;

        BuildShiftIndividualRule(objShift, iXOffset);
        ReportRecord();
      }
    }

    /// <summary>
    /// Writes one shift's rules as headed blocks: active status, type, times, adding rules, time
    /// rules, split rules, lunch and breaks, payroll and groups. It ends with a separator line.
    /// </summary>
    private void BuildShiftIndividualRule(CShift objShift, int iXOffset)
    {
      objPrintController.AddString("Name: " + objShift.Name, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Description: " + objShift.Description, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

      objPrintController.AddThirdHeading("Active Status:", iXOffset);
      objPrintController.AddString("Active From: " + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(objShift.Date_ActiveFrom), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      // A shift that is not disabled prints an open-ended active period; only a disabled shift
      // prints its Active To date.
      if (!objShift.isDisabled)
      {
        objPrintController.AddString("Active To: Indeffinately", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("Active To: " + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(objShift.Date_ActiveTo), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      
      objPrintController.AddThirdHeading("Shift Type:", iXOffset);
      // The flags are tested in a fixed order and the first true one wins. Only the holiday type
      // adds extra lines: the fixed holiday hours, their target shift ("NOT SELECTED" when that is
      // null) and their rate.
      if (objShift.IsStandardShift)
      {
        objPrintController.AddString("Standard Shift", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.IsSaturdayShift)
      {
        objPrintController.AddString("Saturday Shift", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.IsSundayShift)
      {
        objPrintController.AddString("Sunday Shift", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.IsHolidayShift)
      {
        objPrintController.AddString("Holiday Shift", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        string sValue = "By default, add " + objShift.HolidayNormalHours + " hours to the shift " + (objShift.MoveFixedHolidayHoursToShift != null ? objShift.MoveFixedHolidayHoursToShift.Description : "NOT SELECTED");
        string sValue2 = "To rate " + objShift.AddFixedHolidayHoursToRate + ", regardless of the clocking times.";

        objPrintController.AddString(sValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString(sValue2, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      // Hours and minutes are zero-padded to two digits, so a start of 7:05 prints as "07:05". The
      // total time is padded the same way from its separate hour and minute fields.
      objPrintController.AddString("Shift Start Time: " + objShift.Time_ShiftStart.Hour.ToString().PadLeft(2, '0') + ":" + objShift.Time_ShiftStart.Minute.ToString().PadLeft(2, '0'), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Shift End Time: " + objShift.Time_ShiftEnd.Hour.ToString().PadLeft(2, '0') + ":" + objShift.Time_ShiftEnd.Minute.ToString().PadLeft(2, '0'), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Shift Total Time: " + objShift.TotalTime_Hours.ToString().PadLeft(2, '0') + ":" + objShift.TotalTime_Minutes.ToString().PadLeft(2, '0'), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

      objPrintController.AddString("Include entries that was logged " + objShift.BorderStart + " minutes before the shift start time.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Include entries that was logged " + objShift.BorderEnd + " minutes after the shift end time.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

      if (objShift.IsUseWeightApproach)
      {
        objPrintController.AddString("If there are shift clashes, use the shift/entry time-clash approach.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("If there are shift clashes, use the first shift approach.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddThirdHeading("Adding Rules:", iXOffset);
      // Each adding rule prints only when its minutes or its border is above zero, so a rule with
      // both at zero leaves no line.
      if (objShift.Add_EarlyIn_Minutes >0 || objShift.Add_EarlyIn_Border > 0)
      {
        objPrintController.AddString("Add " + objShift.Add_EarlyIn_Minutes + " minutes for clock entries within " + objShift.Add_EarlyIn_Border + " minutes before the start of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      if (objShift.Add_LateIn_Minutes > 0 || objShift.Add_LateIn_Border > 0)
      {
        objPrintController.AddString("Add " + objShift.Add_LateIn_Minutes + " minutes for clock entries within " + objShift.Add_LateIn_Border + " minutes after the start of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      if (objShift.Add_EarlyOut_Minutes > 0 || objShift.Add_EarlyOut_Border > 0)
      {
        objPrintController.AddString("Add " + objShift.Add_EarlyOut_Minutes + " minutes for clock entries within " + objShift.Add_EarlyOut_Border + " minutes before the end of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      if (objShift.Add_LateOut_Minutes > 0 || objShift.Add_LateOut_Border > 0)
      {
        objPrintController.AddString("Add " + objShift.Add_LateOut_Minutes + " minutes for clock entries within " + objShift.Add_LateOut_Border + " minutes after the end of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddThirdHeading("Time Rules:", iXOffset);
      objPrintController.AddString("'" + objShift.From_ShiftRounding.Description + "' to " + objShift.From_ShiftRoundingMinutes + " for entries logged " + objShift.Include_IfMinutesBeforeStart + " minutes before the start of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("'" + objShift.From_Late_ShiftRounding.Description + "' to " + objShift.From_Late_ShiftRoundingMinutes + " for entries logged " + objShift.Include_Late_IfMinutesBeforeStart + " minutes after the start of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("'" + objShift.To_ShiftRounding.Description + "' to " + objShift.To_ShiftRoundingMinutes + " for entries logged " + objShift.Include_IfMinutesAfterEnd + " minutes before the end of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("'" + objShift.To_Late_ShiftRounding.Description + "' to " + objShift.To_Late_ShiftRoundingMinutes + " for entries logged " + objShift.Include_Late_IfMinutesAfterEnd + " minutes after the end of the shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      
      objPrintController.AddThirdHeading("Split Rules:", iXOffset);
      objPrintController.AddString("Split entries that crosses into normal days: " + ConvertBool(objShift.Split_OnStandardDays), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Split entries that crosses into saturdays: " + ConvertBool(objShift.Split_OnSaturdays), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Split entries that crosses into sundays: " + ConvertBool(objShift.Split_OnSundays), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Split entries that crosses into holidays: " + ConvertBool(objShift.Split_OnHolidays), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

      // Only the option IDs 1, 2 and 3 print a lunch split line; any other value prints nothing
      // under the split rules.
      if (objShift.SplitLunch_OptionID == 1)
      {
        objPrintController.AddString("Lunch Split Rules: Standard Lunch Distribution", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.SplitLunch_OptionID == 2)
      {
        objPrintController.AddString("Lunch Split Rules: Split according to each clocking time as a % of the total clocked time per distributed shift.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.SplitLunch_OptionID == 3)
      {
        objPrintController.AddString("Lunch Split Rules: Custom lunch time distribution of:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString(objShift.SplitLunch_PercentageOne + " % / " + objShift.SplitLunch_PercentageTwo + " %", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddThirdHeading("Lunch & Break Rules:", iXOffset);
      // Fixed lunch is checked first, so it is reported even when isLunch is also set. Otherwise
      // isLunch chooses between no lunch and a set lunch with its start and end times and
      // rounding.
      if (objShift.isFixedLunch)
      {
        objPrintController.AddString("Lunch Type: Fixed Lunch", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Of " + objShift.FixedLunch_Hours + " hours and " + objShift.FixedLunch_Minutes + " minutes.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Add an additional " + objShift.FixedLunch_AdditionalHours + " hours and " + objShift.FixedLunch_AdditionalMinutes + " minutes for every " + objShift.FixedLunch_AdditionalMinutesWorked+ " additoinal minutes workd.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (!objShift.isLunch)
      {
        objPrintController.AddString("Lunch Type: No Lunch", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else if (objShift.isLunch)
      {
        objPrintController.AddString("Lunch Type: Set Lunch", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Lunch Start Time: " + objShift.LunchStart_Hour + ":" + objShift.LunchStart_Minute + ", " + objShift.From_LunchRounding.Description + " to " + objShift.From_LunchRoundingMinutes, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Lunch End Time: " + objShift.LunchEnd_Hour + ":" + objShift.LunchEnd_Minute + ", " + objShift.To_LunchRounding.Description + " to " + objShift.To_LunchRoundingMinutes, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Include break as lunch if within " + objShift.Lunch_IncludeLimit + " minutes of the lunch end time.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      if (objShift.LunchMinimumRule_IsActive)
      {
        objPrintController.AddString("Lunch Minimum Rule: Active", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("If the total lunch time for the shift is less than " + objShift.LunchMinimumRule_IfLessThanMinutes + ", set it equal to " + objShift.LunchMinimumRule_SetEqualToMinutes + " minutes.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Only include lunch if total daily clocking time are more than " + objShift.LunchMinimumRule_IfTotalTimeMoreThan + " minutes.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("Lunch Minimum Rule: Not Active", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      if (objShift.isBreak)
      {
        objPrintController.AddString("Other Breaks: Active", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Break Time: " + objShift.Break_Hours + ":" + objShift.Break_Minutes, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("Other Breaks: Not Active", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddThirdHeading("Payroll Rules:", iXOffset);
      objPrintController.AddString("Salary Multiplier: " + objShift.SalaryMultiplier, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      // A rounding ID above zero prints its description and value; zero or below prints "Don't
      // round". The overtime rounding below follows the same rule.
      if (objShift.NormalTotalRoundingID > 0)
      {
        objPrintController.AddString("Rounding: " + objShift.NormalTotalRounding.Description + " to " + objShift.NormalTotalRoundingValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("Rounding: Don't round.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      // An empty string is added as a blank spacer line between the normal and overtime payroll
      // blocks.
      objPrintController.AddString("", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      objPrintController.AddString("Overtime Salary Multiplier: " + objShift.SalaryMultiplier_Overtime, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      if (objShift.OvertimeTotalRoundingID > 0)
      {
        objPrintController.AddString("Rounding: " + objShift.OvertimeTotalRounding.Description + " to " + objShift.OvertimeTotalRoundingValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }
      else
      {
        objPrintController.AddString("Rounding: Don't round", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddThirdHeading("Groups:", iXOffset);
      objPrintController.AddString("Belongs to the groups:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      // Only links whose isEnabled is true are listed. A shift with none prints the heading line
      // and no group names.
      foreach (CShiftGroup objGroup in objShift.ShiftGroups.Where(x => x.isEnabled))
      {
        objPrintController.AddString(objGroup.Group.Name, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      }

      objPrintController.AddLine(2, 25, 0, 15);
    }

    /// <summary>
    /// Turns a flag into "Yes" or "No" for the report's yes/no lines.
    /// </summary>
    private string ConvertBool(Boolean blnValue)
    {
      if (blnValue)
      {
        return "Yes";
      }
      return "No";
    }

    /// <summary>
    /// Each batch prints its details, last-shift rules, department list and then one block per
    /// column. The x offset steps from 35 for batch lines to 45 for column headings and 60 for
    /// column details.
    /// </summary>
    private void BuildExportBatchesRules()
    {
      SetupNewMainSection("Export Batches", m_SelectedExportBatches.Count);

      int iXOffset = 25;
      string sTemp = "";
      Boolean isFirst = false;

      foreach (CExportBatch objExportBatch in m_SelectedExportBatches)
      {
        objPrintController.AddSubHeading(objExportBatch.BatchName + "(" + objExportBatch.BatchNo + ")", 25);
        iXOffset = 35;
        objPrintController.AddThirdHeading("Export Batch Details:", iXOffset);
        objPrintController.AddString("Number: " + objExportBatch.BatchNo, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Name: " + objExportBatch.BatchName, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Company Number: " + objExportBatch.CompanyNo, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Minimum company number length: " + objExportBatch.MinCompanyNoLength, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Export type: " + objExportBatch.ExportBatchType.Description, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        objPrintController.AddString("Multiply all numbers by: " + objExportBatch.MultiplyNumbersBy, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        // A delimited file also prints its delimiter value; any other file is labelled fixed
        // width.
        if (objExportBatch.IsDelimeted)
        {
          objPrintController.AddString("Export file type: Delimeter, use " + objExportBatch.DelimeterValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        else
        {
          objPrintController.AddString("Export file type: Fixed Width", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }

        objPrintController.AddString("Multiply all numbers by: " + objExportBatch.MultiplyNumbersBy, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        objPrintController.AddThirdHeading("Default Rules:", iXOffset);
        objPrintController.AddString("Last shift rule active: " + ConvertBool(objExportBatch.LastShiftRuleActive), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        // The last-shift ranges print only when the rule is active. Each range prints its raw hour
        // and minute values and the name of its target column.
        if (objExportBatch.LastShiftRuleActive)
        {
          objPrintController.AddString("If the employee worked more than " + objExportBatch.LastShiftRuleTotalMinutes + " minutes, apply the following for the last shift:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          foreach (CExportBatchLastShift objLastShift in objExportBatch.ExportBatchLastShifts)
          {
            objPrintController.AddString("Move times between " + objLastShift.FromHour + ":" + objLastShift.FromMinute + " and " + objLastShift.ToHour + ":" + objLastShift.ToMinute + " to " + objLastShift.ExportBatchColumn.ColumnName, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
        }

        objPrintController.AddThirdHeading("Include employees from the following departments:", iXOffset);
        // Department names are joined with ";" and no spaces, then wrapped into 90-character lines
        // by PrintLongString.
        sTemp = "";
        foreach (CExportBatchLanvatiaDepartment objED in objExportBatch.ExportBatchLanvatiaDepartments)
        {
          sTemp = sTemp + objED.LanvatiaDepartment.DisplayName + ";";
        }
        PrintLongString(sTemp, iXOffset);

        objPrintController.AddThirdHeading("Export Batch Columns:", iXOffset);
        iXOffset = 45;
        foreach (CExportBatchColumn objColumn in objExportBatch.ExportBatchColumns)
        {
          objPrintController.AddThirdHeading(objColumn.ColumnName, iXOffset);
          // Column details are indented 15 past the column heading; the matching subtraction at
          // the end of the loop body brings the next heading back to 45.
          iXOffset = iXOffset + 15;
          objPrintController.AddString("Heading: " + objColumn.ColumnHeading, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          objPrintController.AddString("Name: " + objColumn.ColumnName, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

          // The type IDs are tested in the order 2, 3, 7, 8, 9, 10, 11, and the first match sets
          // the label. isFirst is cleared only for IDs 2 and 3, so only those two column types
          // skip the shift list, rounding, exception and bonus blocks below.
          isFirst = true;
          if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 2) != null)
          {
            objPrintController.AddString("Column Type: Company Name", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            isFirst = false;
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 3) != null)
          {
            objPrintController.AddString("Column Type: Employee Code", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            isFirst = false;
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 7) != null)
          {
            objPrintController.AddString("Column Type: Short Time", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 8) != null)
          {
            objPrintController.AddString("Column Type: Bonus Time", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 9) != null)
          {
            objPrintController.AddString("Column Type: Total", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 10) != null)
          {
            objPrintController.AddString("Column Type: Paid Leave", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == 11) != null)
          {
            objPrintController.AddString("Column Type: Unpaid Leave", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else
          {
            objPrintController.AddString("Column Type: Standard Column", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }

          sTemp = "";
          if (isFirst)
          {
            // An entry with a ShiftID above zero adds its shift name; otherwise one with a
            // LeaveTypeID above zero adds its leave description. Entries with neither add nothing,
            // so a column can still print "none".
            foreach (CExportBatchColumnShift objShift in objColumn.ExportBatchColumnShifts)
            {
              if (objShift.ShiftID > 0)
              {
                sTemp = sTemp + objShift.Shift.DisplayName + "; ";
              }
              else if (objShift.LeaveTypeID > 0)
              {
                sTemp = sTemp + objShift.LeaveType.Description + "; ";
              }
            }
            if (sTemp != "")
            {
              objPrintController.AddString("Included shifts/leave: ", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              // Lists of 90 characters or fewer print on one line; longer lists are wrapped into
              // 90-character pieces.
              if (sTemp.Length <= 90)
              {
                objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              }
              else
              {
                PrintLongString(sTemp, iXOffset);
              }
            }
            else
            {
              objPrintController.AddString("Included shifts/leave: none", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            }

            objPrintController.AddThirdHeading("Display type & rounding:", iXOffset);
            objPrintController.AddString("Display Type: " + objColumn.ExportDataType.Description, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            objPrintController.AddString("Rounding: " + objColumn.ExportRounding.Description + " to " + objColumn.ExportRoundingValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

            objPrintController.AddThirdHeading("Exception time settings (daily):", iXOffset);
            objPrintController.AddString("If total shift time is less than " + objColumn.ExceptionTime_LessThan + " then set total equal to " + objColumn.ExceptionTime_LessThanEqual, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            objPrintController.AddString("If total shift time is more than " + objColumn.ExceptionTime_GreaterThan + ", then multiply " + objColumn.ExceptionTime_GreaterThanMultiplyFirst + " by " + objColumn.ExceptionTime_GreaterThanMultiplyFirstBy + " and the rest by " + objColumn.ExceptionTime_GreaterThanRestBy, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            
            objPrintController.AddThirdHeading("Bonus Time:", iXOffset);
            objPrintController.AddString("Bonus Time Active: " + ConvertBool(objColumn.HasBonusTime), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            // The bonus range, amount and days print only when bonus time is active. Ticked days
            // are joined with ";", so a column with no days ticked prints an empty line after
            // "Apply on the days:".
            if (objColumn.HasBonusTime)
            {
              objPrintController.AddString("Bonus time from " + objColumn.BonusTime_FromHour + ":" + objColumn.BonusTime_FromMinute + " to "+objColumn.BonusTime_ToHour+":"+objColumn.BonusTime_ToMinute, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              objPrintController.AddString("Add " + objColumn.BonusHours + " hours and " + objColumn.BonusMinutes + " minutes of bonus time (0 = use clocking time total for the period).", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              
              sTemp = "";
              if(objColumn.BonusTime_Monday){sTemp += "Mondays;";}
              if(objColumn.BonusTime_Tuesday){sTemp += "Tuesdays;";}
              if(objColumn.BonusTime_Wednesday){sTemp += "Wednesdays;";}
              if(objColumn.BonusTime_Thursday){sTemp += "Thursdays;";}
              if(objColumn.BonusTime_Friday){sTemp += "Fridays;";}
              if(objColumn.BonusTime_Saturday){sTemp += "Saturdays;";}
              if(objColumn.BonusTime_Sunday){sTemp += "Sundays;";}
              objPrintController.AddString("Apply on the days:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              
              objPrintController.AddString("and the dates:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
              // The date list is printed with whatever its own ToString returns.
              objPrintController.AddString(objColumn.BonusTimeDayList.ToString(), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            }
          }

          iXOffset = iXOffset - 15;
        }
        // Progress is reported once per batch, not once per column.
        ReportRecord();
      }
    }

    /// <summary>
    /// Cuts the text into 90-character pieces without regard to word boundaries and prints each
    /// piece on its own line. For example, 200 characters print as 90, 90 and 20. Text of 90
    /// characters or fewer, including an empty string, prints as one line.
    /// </summary>
    private void PrintLongString(string sValue, int iXOffset)
    {
      string sTemp = "";
      while (sValue.Length > 90)
      {
        sTemp = "";
        sTemp = sValue.Substring(0, 90);
        objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        sValue = sValue.Substring(90, sValue.Length - 90);
      }
      objPrintController.AddString(sValue, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
    }

    /// <summary>
    /// Each department prints its name, parent, employee count and group-allocation settings at x
    /// 35. The employee count is the size of its employee list when the report is built.
    /// </summary>
    private void BuildDepartmentRules()
    {
      SetupNewMainSection("Departments", m_SelectedLanvatiaDepartments.Count);

      int iXOffset = 25;
      string sTemp = "";

      foreach (CLanvatiaDepartment objDept in m_SelectedLanvatiaDepartments)
      {
        objPrintController.AddSubHeading(objDept.DisplayName, 25);
        iXOffset = 35;

        objPrintController.AddString("Name: " + objDept.Name, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Description: " + objDept.DisplayName, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        // A parent ID above zero prints the parent's name; otherwise the parent prints as None.
        if (objDept.ParentLanvatiaDepartmentID > 0)
        {
          objPrintController.AddString("Parent Department: " + objDept.ParentLanvatiaDepartment.DisplayName, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        else
        {
          objPrintController.AddString("Parent Department: None", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        objPrintController.AddString("Total Employees (at print date): " + objDept.LanvatiaDepartmentLanvatiaEmployees.Count, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        objPrintController.AddString("Calculate according ot fixed monthly hours: " + ConvertBool(objDept.GroupAllocation.TotalClockTimeToCalenderTime), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        // The fixed hours print indented 15 beyond the other lines, and only when fixed monthly
        // hours are on.
        if (objDept.GroupAllocation.TotalClockTimeToCalenderTime)
        {
          objPrintController.AddString("Fixed salary hours: " + objDept.GroupAllocation.TotalFixedHours, CPrintController.eFontType.Value, iXOffset + 15, iYOffset, iBottomMargin);
        }

        // The compulsory hours line prints only when an interval is chosen, that is, when the
        // interval ID is above zero.
        if (objDept.GroupAllocation.HoursRequiredIntervalID > 0)
        {
          objPrintController.AddString("Compulsory hours per " + objDept.GroupAllocation.HoursRequiredInterval.Description + " is " + objDept.GroupAllocation.HoursRequired, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        objPrintController.AddString("Maximum normal hours: " + objDept.GroupAllocation.MaximumNormalHours + " (0 to ignore)", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Calculate units based on hours per day: " + objDept.GroupAllocation.HoursPerDayForShortTime, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        // When missing hours are not ignored, the subtract rates print in the order they are used.
        // Rates 2, 1.5 and 1 print as "1 then 1.5 then 2" when smallest is first, and in reverse
        // when largest is first.
        if (objDept.GroupAllocation.IgnoreMissingHours)
        {
          objPrintController.AddString("Missing Hours: Ignore", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        else
        {
          objPrintController.AddString("Missing Hours: Take from overtime", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          if (objDept.GroupAllocation.TakeFromSmallest)
          {
            objPrintController.AddString("Take From: Smallest multiplier first", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            sTemp = "";
            foreach (CGroupAllocationSubtractRate objRate in objDept.GroupAllocation.GroupAllocationSubtractRates.OrderBy(x => x.Rate))
            {
              if (sTemp == "")
              {
                sTemp = sTemp + objRate.Rate;
              }
              else
              {
                sTemp = sTemp + " then " + objRate.Rate;
              }
            }
            objPrintController.AddString("In the order:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
          else
          {
            objPrintController.AddString("Take From: Largest multiplier first", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            sTemp = "";
            foreach (CGroupAllocationSubtractRate objRate in objDept.GroupAllocation.GroupAllocationSubtractRates.OrderByDescending(x => x.Rate))
            {
              if (sTemp == "")
              {
                sTemp = sTemp + objRate.Rate;
              }
              else
              {
                sTemp = sTemp + " then " + objRate.Rate;
              }
            }
            objPrintController.AddString("In the order:", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
            objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          }
        }
        // With NoOvertime set, the excluded rates print each followed by "; "; an empty rate list
        // prints a blank line.
        if (objDept.GroupAllocation.NoOvertime)
        {
          objPrintController.AddString("No Overtime: Not allowed for the following rates (moved to normal time for exports):", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
          sTemp = "";
          foreach (CGroupAllocationNoOvertimeRate objRate in objDept.GroupAllocation.GroupAllocationNoOvertimeRates)
          {
            sTemp = sTemp + objRate.Rate + "; ";
          }
          objPrintController.AddString(sTemp, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        else
        {
          objPrintController.AddString("Overtime: Allowed", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        }
        objPrintController.AddString("Substract remaining missing hours from normal time:" + ConvertBool(objDept.GroupAllocation.SubtractShortTimeFromNormalHours), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Move extra normal time to overtime (smallest overtime first):" + ConvertBool(objDept.GroupAllocation.AddNormalTimeToOvertime), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Move extra normal time to shift overtime multiplier:" + ConvertBool(objDept.GroupAllocation.AddNormalTimeToShiftOvertime), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        
        objPrintController.AddString("Multiply overtime with salary multiplier before subtrackting:" + ConvertBool(objDept.GroupAllocation.MultiplyOvertimeByMultiplierFirst), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Do not calculate hours pro-rata if the employee started late/left early (the company).:" + ConvertBool(objDept.GroupAllocation.DoNotCalculateProRata), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        ReportRecord();
      }
    }

    /// <summary>
    /// Each group prints its name, description, the days its shift rules apply, its working days
    /// and the minimum working minutes. It ends with a separator and one progress report.
    /// </summary>
    private void BuildGroupRules()
    {
      SetupNewMainSection("Groups", m_SelectedGroups.Count);

      int iXOffset = 25;
      string sTemp = "";

      foreach (CGroup objGroup in m_SelectedGroups)
      {
        objPrintController.AddSubHeading(objGroup.Name, 25);
        iXOffset = 35;
        objPrintController.AddString("Name: " + objGroup.Name, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Description: " + objGroup.Description, CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);

        objPrintController.AddThirdHeading("Apply shift rules on the days:", iXOffset);
        sTemp = "";
        if(objGroup.Day_Monday){sTemp +="Mondays; ";}
        if(objGroup.Day_Tuesday){sTemp +="Tuesdays; ";}
        if(objGroup.Day_Wednesday){sTemp +="Wednesdays; ";}
        if(objGroup.Day_Thursday){sTemp +="Thursdays; ";}
        if(objGroup.Day_Friday){sTemp +="Fridays; ";}
        if(objGroup.Day_Saturday){sTemp +="Saturdays; ";}
        if(objGroup.Day_Sunday){sTemp +="Sundays; ";}

        // Ticked days are joined with "; ", so Monday and Friday print as "Mondays; Fridays; ".
        // When no day is ticked the line reads "None".
        objPrintController.AddString((sTemp != "" ? sTemp:"None"), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
      
        objPrintController.AddThirdHeading("Working days are:", iXOffset);
        sTemp = "";
        if(objGroup.WorkDay_Monday){sTemp +="Mondays; ";}
        if(objGroup.WorkDay_Tuesday){sTemp +="Tuesdays; ";}
        if(objGroup.WorkDay_Wednesday){sTemp +="Wednesdays; ";}
        if(objGroup.WorkDay_Thursday){sTemp +="Thursdays; ";}
        if(objGroup.WorkDay_Friday){sTemp +="Fridays; ";}
        if(objGroup.WorkDay_Saturday){sTemp +="Saturdays; ";}
        if(objGroup.WorkDay_Sunday){sTemp +="Sundays; ";}
      
        objPrintController.AddString((sTemp != "" ? sTemp:"None"), CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
        objPrintController.AddString("Minimum working minutes: " + objGroup.MinimumWorkingMinutes + " for a day to be a working day.", CPrintController.eFontType.Value, iXOffset, iYOffset, iBottomMargin);
         
        objPrintController.AddLine(2, 25, 0, 15);

        ReportRecord();
      }
    }

    #endregion

    /// <summary>
    /// Resets the per-section record counter, sends the section's record total, then sends the
    /// section name so the status line shows "0 of N Shifts" and similar. It then adds the bold
    /// section heading and a rule at x 0.
    /// </summary>
    private void SetupNewMainSection(string sType, int iTotalRecordsCount)
    {
      iCurrentRecord = 0;
      bwBuildReport.ReportProgress(iTotalRecordsCount, "TotalRecords");
      bwBuildReport.ReportProgress(0, sType);
      objPrintController.AddString(sType, CPrintController.eFontType.HeadingBold, 0, 0);
      objPrintController.AddLine(1, 0, 0, 10);
      
    }
    /// <summary>
    /// The item counter keeps running across sections while the record counter restarts in each
    /// one. With 2 shifts and 3 groups, the last group reports record 3 and item 5.
    /// </summary>
    private void ReportRecord()
    {
      iCurrentItem = iCurrentItem + 1;
      iCurrentRecord = iCurrentRecord + 1;
      bwBuildReport.ReportProgress(iCurrentRecord, "CurrentRecord");
      bwBuildReport.ReportProgress(iCurrentItem, "CurrentItem");
    }

    #region System Code

    /// <summary>
    /// Called once per page; the controller prints the page into the event's graphics and reports
    /// whether more pages follow, which makes PrintDocument raise this event again.
    /// </summary>
    private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
    {
      ev.HasMorePages = objPrintController.PrintDocument(ev);
    }

    /// <summary>
    /// Disposes the designer container when there is one, then lets the base form dispose its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the 26-pixel title label and the 2-pixel black rule under it, both docked to the
    /// top. The constructor adds the print area after this method runs.
    /// </summary>
    private void InitializeComponent()
    {
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Black;
      this.label2.Dock = System.Windows.Forms.DockStyle.Top;
      this.label2.Location = new System.Drawing.Point(0, 26);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(963, 2);
      this.label2.TabIndex = 12;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label1.Dock = System.Windows.Forms.DockStyle.Top;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(963, 26);
      this.label1.TabIndex = 11;
      this.label1.Text = "Shift Rules Report";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // frmShiftRulesReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(963, 585);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "frmShiftRulesReport";
      this.Text = "Shift Rules Report";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
