/*
 * Edits the VIP payroll sync settings held through CSetting, manages the list of payroll
 * companies, and builds one tab per company for login details and for field allocations. The
 * constructor copies saved settings into the controls and fills the company list, then hooks the
 * main tab control so the login and field-allocation tabs are rebuilt each time one of them is
 * selected. Schedule keys are read and written with the current user's ID, while the VIP type,
 * employee-selection and terminated-employee flags are written without one. Save buttons write
 * settings back, some checkboxes write the moment they change, and a saved field allocation
 * enables the sync-now button.
 */
namespace TorroRo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using IXLEVEX;
	using IXLEVEX.Class.CustomEntities;
	using IXLEVEX.Class.Global;

	public partial class ucVIPSync : UserControl
	{
		private List<TextBox> lstBiostarTextBox = new List<TextBox>();
		private List<string> lstVIPFields = new List<string>();
		private int controlHeight = 30;
		private int controlWidth = 255;
		/// <summary>
		/// Holds tab pages built on the background worker until its completed handler attaches them
		/// to tcCompanyFieldAllocations.
		/// </summary>
		List<TabPage> lstTabPages = new List<TabPage>();

		public ucVIPSync()
		{
			// Controls must exist before LoadSyncSettings assigns data sources and checked states
			// to them.
			this.InitializeComponent();

			this.LoadSyncSettings();
			this.LoadCompanies();

			// Hooked after the initial load, so the two per-company tabs are built only when
			// selected, and rebuilt each time.
			this.tcMain.SelectedIndexChanged += new EventHandler(this.tcMain_SelectedIndexChanged);
		}

		private void tcMain_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Matches the designer's Name values, so renaming either tab page in the designer
			// stops its content from loading.
			if (this.tcMain.SelectedTab.Name == "tpLogin")
			{
				this.LoadCompanyLoginForms();
				return;
			}

			if (this.tcMain.SelectedTab.Name == "tbFieldAllocations")
			{
				this.LoadCompanyFieldAllocations();
				return;
			}
		}

		private void LoadCompanyFieldAllocations()
		{
			BackgroundWorker bwLoadCompanyFieldAllocations = new BackgroundWorker();
			// Both collections are cleared first so that selecting the tab again rebuilds the
			// pages rather than duplicating them.
			this.lstTabPages.Clear();
			this.tcCompanyFieldAllocations.TabPages.Clear();
			var frmBusy = new IXLEVEX.General.frmBusy();
			bwLoadCompanyFieldAllocations.WorkerReportsProgress = true;
			// Runs on a worker thread; pages are only created here and are attached to the tab
			// control later in RunWorkerCompleted.
			bwLoadCompanyFieldAllocations.DoWork += (s, e) =>
			{
				var companies = new CVIPPayrolCompanyList(false);
				companies.OrderBy = CVIPPayrolCompany.Fields.Name;
				companies.Reload();

				foreach (CVIPPayrolCompany company in companies)
				{
					var tabPage = new TabPage(company.Name);
					tabPage.BackColor = System.Drawing.Color.White;
					var frmAllocations = new ucVIPSyncFieldAllocation(company, bwLoadCompanyFieldAllocations);
					frmAllocations.Saved += this.frmAllocations_Saved;
					tabPage.Controls.Add(frmAllocations);
					this.lstTabPages.Add(tabPage);
				}

				// Any negative progress value is shown as the "Building Interface..." phase;
				// values of zero or more are shown as "Company n".
				bwLoadCompanyFieldAllocations.ReportProgress(-1);
				// Delays RunWorkerCompleted by one second, so the building message stays visible
				// for at least that long.
				System.Threading.Thread.Sleep(1000);
			};
			bwLoadCompanyFieldAllocations.RunWorkerCompleted += (s, e) =>
			{
				foreach (var tabPage in this.lstTabPages)
				{
					this.tcCompanyFieldAllocations.TabPages.Add(tabPage);
				}

				frmBusy.Close();
			};
			bwLoadCompanyFieldAllocations.ProgressChanged += (s, e) =>
			{
				if (e.ProgressPercentage >= 0)
				{
					frmBusy.Progress = "Company " + e.ProgressPercentage;
					return;
				}

				frmBusy.Progress = "Building Interface...";
			};
			bwLoadCompanyFieldAllocations.RunWorkerAsync();
			// ShowDialog blocks here until the completed handler closes frmBusy, and its message
			// loop lets the worker events run meanwhile.
			frmBusy.ShowDialog();

		}

		private void frmAllocations_Saved()
		{
			// Raised by any company's allocation control after it saves, so one saved company is
			// enough to allow a manual sync.
			this.btnVIPSyncNow.Enabled = true;
			this.tcMain.Refresh();
		}

		private void LoadCompanyLoginForms()
		{
			// Unlike the field allocations, these tabs are built synchronously on the UI thread.
			this.tcCompanyLoginDetails.TabPages.Clear();

			CVIPPayrolCompanyList companies = new CVIPPayrolCompanyList(false);
			companies.OrderBy = CVIPPayrolCompany.Fields.Name;
			companies.Reload();

			foreach (CVIPPayrolCompany company in companies)
			{
				TabPage tabPage = new TabPage(company.Name);
				tabPage.BackColor = System.Drawing.Color.White;

				ucVIPCompanyLoginDetails frmDetails = new ucVIPCompanyLoginDetails(company);
				// Centres the control horizontally: a page 200 wide and a control 100 wide give x
				// = 100 - 50 = 50.
				frmDetails.Location = new System.Drawing.Point((tabPage.Width / 2) - (frmDetails.Width / 2), 10);
				// With only Top anchored and no Left or Right, the control moves by half of any
				// width change and stays centred.
				frmDetails.Anchor = AnchorStyles.Top;
				tabPage.Controls.Add(frmDetails);
				this.tcCompanyLoginDetails.TabPages.Add(tabPage);

				frmDetails.Cancel += () =>
				{
					// Steps back one main tab; from Login Details at index 3 this lands on
					// Companies at index 2, following the order the pages were added to tcMain.
					this.tcMain.SelectedIndex = this.tcMain.SelectedIndex - 1;
				};
				frmDetails.Save += () =>
				{
					// Moves to the next company's tab and wraps: with three tabs, saving on index
					// 2 fails the test and returns to index 0.
					if (this.tcCompanyLoginDetails.SelectedIndex < this.tcCompanyLoginDetails.TabPages.Count - 1)
					{
						this.tcCompanyLoginDetails.SelectedIndex = this.tcCompanyLoginDetails.SelectedIndex + 1;
					}
					else
					{
						this.tcCompanyLoginDetails.SelectedIndex = 0;
					}
				};
			}
		}

		private void LoadCompanies()
		{
			this.lbCompanies.Items.Clear();

			// Only names go into the list box, so deletion later finds the company again by
			// matching its name.
			CVIPPayrolCompanyList companies = new CVIPPayrolCompanyList();
			foreach (CVIPPayrolCompany company in companies)
			{
				this.lbCompanies.Items.Add(company.Name);
			}
		}

		private void LoadSyncSettings()
		{
			// Data sources are set before the saved values are assigned to SelectedItem below, so
			// those values can match list items.
			this.cbWeeklyHour.DataSource = g_GlobalData.HoursList;
			this.cbWeeklyMinute.DataSource = g_GlobalData.MinutesList;
			this.cbEveryDayHour.DataSource = g_GlobalData.HoursList;
			this.cbEveryDayMinute.DataSource = g_GlobalData.MinutesList;
			this.cbWeeklyDay.DataSource = this.DayList();

			// An empty value means Classic; otherwise bool.Parse accepts only "True" or "False" in
			// any letter case.
			if (!string.IsNullOrEmpty(CSetting.GetValue("VIPPayroll_IsPremier")))
			{
				this.rbVIPPremier.Checked = bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));
				this.rbVIPClassic.Checked = !bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));
			}
			else
			{
				this.rbVIPClassic.Checked = true;
			}

			// Empty means type 1; types 1, 2 and 3 are every X minutes, every day and weekly, and
			// any other value leaves no radio checked. Checking one fires its handler, which
			// enables the matching group box.
			int syncType = CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID) != "" ? int.Parse(CSetting.GetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID)) : 1;
			if (syncType == 1)
			{
				this.rbEveryMinutes.Checked = true;
			}
			else if (syncType == 2)
			{
				this.rbEveryDay.Checked = true;
			}
			else if (syncType == 3)
			{
				this.rbWeekly.Checked = true;
			}

			// A change to true fires cbSyncOn_CheckedChanged, which enables the schedule panel.
			this.cbSyncOn.Checked = CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID) != "" ? bool.Parse(CSetting.GetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID)) : false;
			this.txtSyncEveryXMinutes.Text = CSetting.GetValue("VIPSync_EveryXMinutes", g_Login.CurrentUser.LanvatiaUserID);
			this.cbEveryDayHour.SelectedItem = CSetting.GetValue("VIPSync_EveryDayHour", g_Login.CurrentUser.LanvatiaUserID);
			this.cbEveryDayMinute.SelectedItem = CSetting.GetValue("VIPSync_EveryDayMinute", g_Login.CurrentUser.LanvatiaUserID);
			this.cbWeeklyDay.SelectedItem = CSetting.GetValue("VIPSync_WeeklyDay", g_Login.CurrentUser.LanvatiaUserID);
			this.cbWeeklyHour.SelectedItem = CSetting.GetValue("VIPSync_WeeklyHour", g_Login.CurrentUser.LanvatiaUserID);
			this.cbWeeklyMinute.SelectedItem = CSetting.GetValue("VIPSync_WeeklyMinute", g_Login.CurrentUser.LanvatiaUserID);

			// Check if field allocations has been set, otherwise we want to show a label indicating to the user to go to the appropriate tab. and dissable sync button.
			this.lblFieldAllocations.Visible = !Convert.ToBoolean(CSetting.GetValue("FieldAllocations_Set") == "" ? "false" : CSetting.GetValue("FieldAllocations_Set").ToLower());
			// An empty value counts as false, so the hint label shows and the sync button stays
			// disabled until allocations are recorded as set.
			this.btnVIPSyncNow.Enabled = Convert.ToBoolean(CSetting.GetValue("FieldAllocations_Set") == "" ? "false" : CSetting.GetValue("FieldAllocations_Set").ToLower());

			// Checking this box here fires chbSelectEmployees_CheckedChanged, which writes the
			// setting again and also sets VIPSync_AutoSync while the control is still loading.
			this.chbSelectEmployees.Checked = bool.Parse(CSetting.GetValue("AllowUserToSelectEmployeesToSync") != "" ? CSetting.GetValue("AllowUserToSelectEmployeesToSync") : "false");

			// Is NAKO configured to sync terminated employees as well?
			this.cbSyncTerminatedEmployees.Checked = bool.Parse(CSetting.GetValue("Sync_Terminated_Employees") != "" ? CSetting.GetValue("Sync_Terminated_Employees") : "false");
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Stays 1 when no schedule radio is checked.
			int intSyncType = 1;
			if (this.rbEveryMinutes.Checked)
			{
				intSyncType = 1;
			}
			else if (this.rbEveryDay.Checked)
			{
				intSyncType = 2;
			}
			else if (this.rbWeekly.Checked)
			{
				intSyncType = 3;
			}

			// Stored as "FALSE" whenever employee selection is on, whatever cbSyncOn shows;
			// otherwise "TRUE" or "FALSE" from the checkbox.
			CSetting.SetValue("VIPSync_AutoSync", g_Login.CurrentUser.LanvatiaUserID, this.chbSelectEmployees.Checked == false ? this.cbSyncOn.Checked.ToString().ToUpper() : "FALSE");
			CSetting.SetValue("VIPSync_SyncType", g_Login.CurrentUser.LanvatiaUserID, intSyncType.ToString());
			CSetting.SetValue("VIPSync_EveryXMinutes", g_Login.CurrentUser.LanvatiaUserID, this.txtSyncEveryXMinutes.Text);

			// A combo box with nothing selected is skipped, so its previously stored value
			// remains.
			if (this.cbEveryDayHour.SelectedItem != null)
			{
				CSetting.SetValue("VIPSync_EveryDayHour", g_Login.CurrentUser.LanvatiaUserID, this.cbEveryDayHour.SelectedItem.ToString());
			}

			if (this.cbEveryDayMinute.SelectedItem != null)
			{
				CSetting.SetValue("VIPSync_EveryDayMinute", g_Login.CurrentUser.LanvatiaUserID, this.cbEveryDayMinute.SelectedItem.ToString());
			}

			if (this.cbWeeklyDay.SelectedItem != null)
			{
				CSetting.SetValue("VIPSync_WeeklyDay", g_Login.CurrentUser.LanvatiaUserID, this.cbWeeklyDay.SelectedItem.ToString());
			}

			if (this.cbWeeklyHour.SelectedItem != null)
			{
				CSetting.SetValue("VIPSync_WeeklyHour", g_Login.CurrentUser.LanvatiaUserID, this.cbWeeklyHour.SelectedItem.ToString());
			}

			if (this.cbWeeklyMinute.SelectedItem != null)
			{
				CSetting.SetValue("VIPSync_WeeklyMinute", g_Login.CurrentUser.LanvatiaUserID, this.cbWeeklyMinute.SelectedItem.ToString());
			}

			MessageBox.Show("Settings successfully saved.", "Settings Saved.");
			g_GlobalData.ShowUpdater();
		}

		/// <summary>
		/// Checks the code length against the stored Premier flag, not the current radio buttons,
		/// so a changed VIP type counts only after btnSaveVIPType_Click: Premier needs "ABC"-length
		/// codes, Classic two characters.
		/// </summary>
		private void btnAddCompany_Click(object sender, EventArgs e)
		{
			bool isPremier = false;

			if (!string.IsNullOrEmpty(CSetting.GetValue("VIPPayroll_IsPremier")))
			{
				isPremier = bool.Parse(CSetting.GetValue("VIPPayroll_IsPremier"));
			}

			if (isPremier && this.txtNewCompany.Text.Length != 3)
			{
				MessageBox.Show("Company code must be 3 characters long.");
				return;
			}
			else if (!isPremier && this.txtNewCompany.Text.Length != 2)
			{
				MessageBox.Show("Company code must be 2 characters long.");
				return;
			}

			CVIPPayrolCompany company = new CVIPPayrolCompany();
			company.Name = this.txtNewCompany.Text;
			company.Save();

			this.LoadCompanies();
			this.txtNewCompany.Text = "";
		}

		/// <summary>
		/// The last two values are also written by their checkboxes' change handlers as soon as
		/// they are toggled.
		/// </summary>
		private void btnSaveVIPType_Click(object sender, EventArgs e)
		{
			CSetting.SetValue("VIPPayroll_IsPremier", this.rbVIPPremier.Checked.ToString());
			CSetting.SetValue("AllowUserToSelectEmployeesToSync", this.chbSelectEmployees.Checked.ToString());

			// Are we going to sync teminated employees?
			CSetting.SetValue("Sync_Terminated_Employees", this.cbSyncTerminatedEmployees.Checked.ToString());
			MessageBox.Show("Setting successfully saved.");
		}

		private void lbCompanies_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null selection changes nothing, so the delete group keeps its previous state.
			if (this.lbCompanies.SelectedItem != null)
			{
				this.lblSelectedCompany.Text = this.lbCompanies.SelectedItem.ToString();
				this.gbDeleteCompany.Enabled = true;
			}
		}

		private void btnDeleteCompany_Click(object sender, EventArgs e)
		{
			CAccess access = new CAccess();
			// Expects the label to hold the name of an existing company, as set by
			// lbCompanies_SelectedIndexChanged.
			CVIPPayrolCompany company = new CVIPPayrolCompanyList().FirstOrDefault(x => x.Name == this.lblSelectedCompany.Text);

			// The company's VIP column rows are removed before the company itself.
			access.ExecuteDelete("Delete from tblLanvatiaCustomFieldVIPColumn Where VIPPayrolCompanyID = '" + company.VIPPayrolCompanyID + "'");

			company.Delete();

			this.LoadCompanies();
			this.lblSelectedCompany.Text = "";
			// Disabled again until another list selection names a company to delete.
			this.gbDeleteCompany.Enabled = false;
		}

		private void cbSyncOn_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the panel disables all schedule controls inside it, whatever their own
			// Enabled values are.
			if (this.cbSyncOn.Checked)
			{
				this.panAutoSync.Enabled = true;
			}
			else
			{
				this.panAutoSync.Enabled = false;
			}
		}

		private void rbEveryMinutes_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateSyncSettingsEnabled();
		}

		private void rbEveryDay_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateSyncSettingsEnabled();
		}

		private void rbWeekly_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateSyncSettingsEnabled();
		}

		private void UpdateSyncSettingsEnabled()
		{
			// All three groups are cleared first, then only the one for the checked radio is
			// enabled; a switch fires this for both the old and new radio, with the same outcome.
			this.gbEveryMinutes.Enabled = false;
			this.gbEveryday.Enabled = false;
			this.gbWeekly.Enabled = false;

			if (this.rbEveryMinutes.Checked)
			{
				this.gbEveryMinutes.Enabled = true;
			}
			else if (this.rbEveryDay.Checked)
			{
				this.gbEveryday.Enabled = true;
			}
			else if (this.rbWeekly.Checked)
			{
				this.gbWeekly.Enabled = true;
			}
		}

		/// <summary>
		/// The weekly day is stored as one of these names, with Monday first.
		/// </summary>
		private List<string> DayList()
		{
			List<string> days = new List<string>();
			days.Add("Monday");
			days.Add("Tuesday");
			days.Add("Wednesday");
			days.Add("Thursday");
			days.Add("Friday");
			days.Add("Saturday");
			days.Add("Sunday");

			return days;
		}

		private void btnVIPSyncNow_Click(object sender, EventArgs e)
		{
			// Reads the stored setting rather than the checkbox; an unset value syncs directly
			// without the selection form.
			if (!(bool.Parse(!string.IsNullOrEmpty(CSetting.GetValue("AllowUserToSelectEmployeesToSync")) ? CSetting.GetValue("AllowUserToSelectEmployeesToSync") : "false")))
			{
				g_GlobalData.PerformSync();
			}
			else 
			{
				frmVIPSync frm = new frmVIPSync();
				frm.ShowDialog();
			}
		}

		private void chbSelectEmployees_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chbSelectEmployees.Checked)
			{
				CSetting.SetValue("AllowUserToSelectEmployeesToSync", "TRUE");
				// This overload takes no user ID, unlike the VIPSync_AutoSync write in
				// btnSave_Click.
				CSetting.SetValue("VIPSync_AutoSync", "FALSE");
			}
			else
			{
				CSetting.SetValue("AllowUserToSelectEmployeesToSync", "FALSE");
				CSetting.SetValue("VIPSync_AutoSync", "TRUE");
			}

		}

		private void cbSyncTerminatedEmployees_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cbSender = sender as CheckBox;
			// Writes "True" or "False"; bool.Parse in LoadSyncSettings accepts these as well as
			// the uppercase forms.
			CSetting.SetValue("Sync_Terminated_Employees", cbSender.Checked.ToString());
		}

	}
}
