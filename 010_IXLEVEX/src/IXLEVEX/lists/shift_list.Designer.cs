using System.Drawing;
using System.Drawing.Drawing2D;
using IXLEVEX.edit_forms;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Global;
using DevExpress.XtraTab;
using System.ComponentModel;

namespace IXLEVEX.lists
{
	public class shift_list : UserControl
	{
		private IContainer components;
		private Label label1;
		private Label label2;
		private Panel panel1;
		private Button btnClose;
		private ListView lvShifts;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader2;
		private Button btnDelete;
		private Button btnEnable;
		private Button btnAdd;
		private Panel panel2;
		private XtraTabControl tabControl1;
		private XtraTabPage tabPage1;
		private XtraTabPage tabPage2;
		private CheckedListBox clbNormalShiftForID;
		private Panel panel4;
		private Button btnSave;
		private Panel panel3;
		private Button btnSelectnone;
		private Button btnSelectAll;
		private CheckBox cbShowDeleted;
		private XtraTabPage tabPage3;
		private DataGridView dgvShiftData;

		public CShiftList shiftList;
		private bool Cancelled;
		private int iSelectedIndex;

		public event Action Close;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(shift_list));
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
			label1 = new Label();
			label2 = new Label();
			panel1 = new Panel();
			btnClose = new Button();
			lvShifts = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader5 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			btnDelete = new Button();
			btnEnable = new Button();
			btnAdd = new Button();
			panel2 = new Panel();
			cbShowDeleted = new CheckBox();
			tabControl1 = new XtraTabControl();
			tabPage1 = new XtraTabPage();
			tabPage2 = new XtraTabPage();
			clbNormalShiftForID = new CheckedListBox();
			panel4 = new Panel();
			btnSave = new Button();
			panel3 = new Panel();
			btnSelectnone = new Button();
			btnSelectAll = new Button();
			tabPage3 = new XtraTabPage();
			dgvShiftData = new DataGridView();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((ISupportInitialize)tabControl1).BeginInit();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			panel4.SuspendLayout();
			panel3.SuspendLayout();
			tabPage3.SuspendLayout();
			((ISupportInitialize)dgvShiftData).BeginInit();
			SuspendLayout();
			// label1
			label1.BackColor = Color.White;
			label1.BorderStyle = BorderStyle.Fixed3D;
			label1.Dock = DockStyle.Top;
			label1.Location = new Point(0, 0);
			label1.Name = "label1";
			label1.Size = new Size(1158, 26);
			label1.TabIndex = 2;
			label1.Text = "Shifts";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			// label2
			label2.BackColor = Color.Black;
			label2.Dock = DockStyle.Top;
			label2.Location = new Point(0, 26);
			label2.Name = "label2";
			label2.Size = new Size(1158, 2);
			label2.TabIndex = 5;
			// panel1
			panel1.Controls.Add(btnClose);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 680);
			panel1.Margin = new Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new Size(1158, 43);
			panel1.TabIndex = 8;
			// btnClose
			btnClose.Anchor = AnchorStyles.Top;
			btnClose.BackColor = Color.White;
			btnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btnClose.Image = (Image)resources.GetObject("btnClose.Image");
			btnClose.ImageAlign = ContentAlignment.MiddleLeft;
			btnClose.Location = new Point(526, 3);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(105, 38);
			btnClose.TabIndex = 0;
			btnClose.Text = "Close";
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += new EventHandler(btnClose_Click);
			// lvShifts
			lvShifts.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader5, columnHeader2 });
			lvShifts.Dock = DockStyle.Fill;
			lvShifts.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lvShifts.FullRowSelect = true;
			lvShifts.GridLines = true;
			lvShifts.HideSelection = false;
			lvShifts.Location = new Point(3, 42);
			lvShifts.MultiSelect = false;
			lvShifts.Name = "lvShifts";
			lvShifts.Size = new Size(1150, 586);
			lvShifts.TabIndex = 9;
			lvShifts.UseCompatibleStateImageBehavior = false;
			lvShifts.View = View.Details;
			lvShifts.SelectedIndexChanged += new EventHandler(lvShifts_SelectedIndexChanged);
			// columnHeader1
			columnHeader1.Text = "Shift Name";
			columnHeader1.Width = 200;
			// columnHeader5
			columnHeader5.Text = "Description";
			columnHeader5.Width = 300;
			// columnHeader2
			columnHeader2.Text = "Enabled";
			columnHeader2.Width = 100;
			// btnDelete
			btnDelete.BackColor = Color.White;
			btnDelete.Enabled = false;
			btnDelete.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
			btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
			btnDelete.Location = new Point(217, 1);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(105, 38);
			btnDelete.TabIndex = 1;
			btnDelete.Text = "Delete";
			btnDelete.UseVisualStyleBackColor = false;
			btnDelete.Click += new EventHandler(btnDelete_Click);
			// btnEnable
			btnEnable.BackColor = Color.White;
			btnEnable.Enabled = false;
			btnEnable.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btnEnable.Image = (Image)resources.GetObject("btnEnable.Image");
			btnEnable.ImageAlign = ContentAlignment.MiddleLeft;
			btnEnable.Location = new Point(110, 1);
			btnEnable.Name = "btnEnable";
			btnEnable.Size = new Size(105, 38);
			btnEnable.TabIndex = 2;
			btnEnable.Text = "Enable";
			btnEnable.UseVisualStyleBackColor = false;
			btnEnable.Click += new EventHandler(btnEnable_Click);
			// btnAdd
			btnAdd.BackColor = Color.White;
			btnAdd.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
			btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
			btnAdd.Location = new Point(3, 1);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(105, 38);
			btnAdd.TabIndex = 0;
			btnAdd.Text = "New";
			btnAdd.UseVisualStyleBackColor = false;
			btnAdd.Click += new EventHandler(btnAdd_Click);
			// panel2
			panel2.Controls.Add(cbShowDeleted);
			panel2.Controls.Add(btnAdd);
			panel2.Controls.Add(btnEnable);
			panel2.Controls.Add(btnDelete);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(3, 3);
			panel2.Margin = new Padding(0);
			panel2.Name = "panel2";
			panel2.Size = new Size(1150, 39);
			panel2.TabIndex = 7;
			// cbShowDeleted
			cbShowDeleted.AutoSize = true;
			cbShowDeleted.Location = new Point(328, 11);
			cbShowDeleted.Name = "cbShowDeleted";
			cbShowDeleted.Size = new Size(162, 17);
			cbShowDeleted.TabIndex = 3;
			cbShowDeleted.Text = "Show deleted/disabled shifts";
			cbShowDeleted.UseVisualStyleBackColor = true;
			cbShowDeleted.CheckedChanged += new EventHandler(cbShowDeleted_CheckedChanged);
			// tabControl1
			tabControl1.Appearance.BackColor = Color.White;
			tabControl1.Appearance.Options.UseBackColor = true;
			tabControl1.AppearancePage.Header.GradientMode = LinearGradientMode.Vertical;
			tabControl1.AppearancePage.HeaderActive.BorderColor = Color.FromArgb(65, 110, 120);
			tabControl1.AppearancePage.HeaderActive.GradientMode = LinearGradientMode.Vertical;
			tabControl1.AppearancePage.HeaderActive.Options.UseBorderColor = true;
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			tabControl1.Location = new Point(0, 28);
			tabControl1.Name = "tabControl1";
			tabControl1.PaintStyleName = "PropertyView";
			tabControl1.SelectedTabPage = tabPage1;
			tabControl1.Size = new Size(1158, 652);
			tabControl1.TabIndex = 10;
			tabControl1.TabPages.AddRange(new XtraTabPage[] { tabPage1, tabPage2, tabPage3 });
			// tabPage1
			tabPage1.Controls.Add(lvShifts);
			tabPage1.Controls.Add(panel2);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(1156, 631);
			tabPage1.Text = "Shifts";
			// tabPage2
			tabPage2.Controls.Add(clbNormalShiftForID);
			tabPage2.Controls.Add(panel4);
			tabPage2.Controls.Add(panel3);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new Padding(3);
			tabPage2.Size = new Size(1156, 631);
			tabPage2.Text = "Normal Shift ID";
			// clbNormalShiftForID
			clbNormalShiftForID.CheckOnClick = true;
			clbNormalShiftForID.Dock = DockStyle.Fill;
			clbNormalShiftForID.FormattingEnabled = true;
			clbNormalShiftForID.Location = new Point(3, 47);
			clbNormalShiftForID.Name = "clbNormalShiftForID";
			clbNormalShiftForID.Size = new Size(1150, 538);
			clbNormalShiftForID.TabIndex = 4;
			// panel4
			panel4.Controls.Add(btnSave);
			panel4.Dock = DockStyle.Bottom;
			panel4.Location = new Point(3, 585);
			panel4.Name = "panel4";
			panel4.Size = new Size(1150, 43);
			panel4.TabIndex = 9;
			// btnSave
			btnSave.Anchor = AnchorStyles.Top;
			btnSave.BackColor = Color.White;
			btnSave.Image = (Image)resources.GetObject("btnSave.Image");
			btnSave.ImageAlign = ContentAlignment.MiddleLeft;
			btnSave.Location = new Point(526, 3);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(105, 38);
			btnSave.TabIndex = 5;
			btnSave.Text = "Save";
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new EventHandler(btnSave_Click);
			// panel3
			panel3.Controls.Add(btnSelectnone);
			panel3.Controls.Add(btnSelectAll);
			panel3.Dock = DockStyle.Top;
			panel3.Location = new Point(3, 3);
			panel3.Name = "panel3";
			panel3.Size = new Size(1150, 44);
			panel3.TabIndex = 8;
			// btnSelectnone
			btnSelectnone.Anchor = AnchorStyles.Top;
			btnSelectnone.BackColor = Color.White;
			btnSelectnone.Image = (Image)resources.GetObject("btnSelectnone.Image");
			btnSelectnone.ImageAlign = ContentAlignment.MiddleLeft;
			btnSelectnone.Location = new Point(585, 3);
			btnSelectnone.Name = "btnSelectnone";
			btnSelectnone.Padding = new Padding(0, 0, 15, 0);
			btnSelectnone.Size = new Size(120, 38);
			btnSelectnone.TabIndex = 7;
			btnSelectnone.Text = "Select None";
			btnSelectnone.TextAlign = ContentAlignment.MiddleRight;
			btnSelectnone.UseVisualStyleBackColor = false;
			btnSelectnone.Click += new EventHandler(btnSelectnone_Click);
			// btnSelectAll
			btnSelectAll.Anchor = AnchorStyles.Top;
			btnSelectAll.BackColor = Color.White;
			btnSelectAll.Image = (Image)resources.GetObject("btnSelectAll.Image");
			btnSelectAll.ImageAlign = ContentAlignment.MiddleLeft;
			btnSelectAll.Location = new Point(459, 3);
			btnSelectAll.Name = "btnSelectAll";
			btnSelectAll.Size = new Size(120, 38);
			btnSelectAll.TabIndex = 6;
			btnSelectAll.Text = "Select All";
			btnSelectAll.UseVisualStyleBackColor = false;
			btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
			// tabPage3
			tabPage3.AutoScroll = true;
			tabPage3.Controls.Add(dgvShiftData);
			tabPage3.Name = "tabPage3";
			tabPage3.Size = new Size(1156, 631);
			tabPage3.Text = "Shift Data";
			// dgvShiftData
			columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			columnHeaderStyle.BackColor = SystemColors.Control;
			columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			columnHeaderStyle.ForeColor = SystemColors.WindowText;
			columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = DataGridViewTriState.True;
			dgvShiftData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			dgvShiftData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = SystemColors.Highlight;
			cellStyle.SelectionForeColor = SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			dgvShiftData.DefaultCellStyle = cellStyle;
			dgvShiftData.Dock = DockStyle.Fill;
			dgvShiftData.Location = new Point(0, 0);
			dgvShiftData.Name = "dgvShiftData";
			rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			rowHeaderStyle.BackColor = SystemColors.Control;
			rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			rowHeaderStyle.ForeColor = SystemColors.WindowText;
			rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeaderStyle.WrapMode = DataGridViewTriState.True;
			dgvShiftData.RowHeadersDefaultCellStyle = rowHeaderStyle;
			dgvShiftData.Size = new Size(1156, 631);
			dgvShiftData.TabIndex = 0;
			// shift_list
			AutoScaleDimensions = new SizeF(11f, 24f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(54, 83, 89);
			Controls.Add(tabControl1);
			Controls.Add(panel1);
			Controls.Add(label2);
			Controls.Add(label1);
			Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			Margin = new Padding(6);
			Name = "shift_list";
			Size = new Size(1158, 723);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((ISupportInitialize)tabControl1).EndInit();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel3.ResumeLayout(false);
			tabPage3.ResumeLayout(false);
			((ISupportInitialize)dgvShiftData).EndInit();
			ResumeLayout(false);
		}

		public void Refresh()
		{
			if (cbShowDeleted.Checked)
			{
				shiftList = new CShiftList("Select * from tbLShift order by [Name], Description");
			}
			else
			{
				shiftList = new CShiftList("Select * from tbLShift where isDisabled = 0 order by [Name], Description");
			}
			if (!Cancelled)
			{
				lvShifts.Items.Clear();
				foreach (CShift item in shiftList)
				{
					ListViewItem listViewItem = new ListViewItem(item.Name);
					listViewItem.Tag = item;
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem(listViewItem, item.Description));
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem(listViewItem, item.isDisabled.ToString().ToUpper().Replace("TRUE", "No").Replace("FALSE", "Yes")));
					if (item.isDisabled)
					{
						listViewItem.BackColor = Color.MistyRose;
					}
					lvShifts.Items.Add(listViewItem);
				}
				LoadShiftData();
				EnsureVisibleItem();
			}
		}

		public shift_list()
		{
			InitializeComponent();
			cbShowDeleted.Checked = CSetting.Shifts_DisplayDeleted;
			lvShifts.MouseDoubleClick += new MouseEventHandler(lvShifts_MouseDoubleClick);
			Refresh();
			LoadNormalShiftsForID();
			if (!g_Login.CurrentUser.Access_MyData_Shifts_Add)
			{
				btnAdd.Enabled = false;
			}
			if (!g_Login.CurrentUser.Access_MyData_Shifts_Delete)
			{
				btnDelete.Enabled = false;
			}
			if (!g_Login.CurrentUser.Access_MyData_Shifts_Edit)
			{
				btnEnable.Enabled = false;
			}
		}

		private void LoadNormalShiftsForID()
		{
			CShiftList cShiftList = new CShiftList(false);
			cShiftList.OrderBy = CShift.Fields.Name;
			cShiftList.Reload();
			int num = 0;
			foreach (CShift item in cShiftList)
			{
				clbNormalShiftForID.Items.Add(item);
				if (item.CountAsNormalShift)
				{
					clbNormalShiftForID.SetItemChecked(num, true);
				}
				num++;
			}
		}

		private void lvShifts_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (g_Login.CurrentUser.Access_MyData_Shifts_Edit)
			{
				iSelectedIndex = lvShifts.SelectedItems[0].Index;
				edit_shift edit_shift = new edit_shift(lvShifts.SelectedItems[0].Tag as CShift);
				((Form)edit_shift).FormClosed += new FormClosedEventHandler(scrAddShift_FormClosed);
				((Form)edit_shift).ShowDialog();
			}
		}

		private void EnsureVisibleItem()
		{
			if (lvShifts.Items.Count > 0)
			{
				if (iSelectedIndex >= lvShifts.Items.Count)
				{
					iSelectedIndex = lvShifts.Items.Count - 1;
				}
				int num = iSelectedIndex + 8;
				if (num >= lvShifts.Items.Count)
				{
					num = lvShifts.Items.Count - 1;
				}
				lvShifts.EnsureVisible(num);
				lvShifts.Items[iSelectedIndex].Selected = true;
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			edit_shift edit_shift = new edit_shift(new CShift
			{
				isAdd = true,
				isLunch = true,
				isBreak = true,
				Name = "Name",
				Description = "Description",
				Date_ActiveFrom = DateTime.Now,
				SalaryMultiplier = 1m,
				SalaryMultiplier_Overtime = decimal.Parse("1.5")
			});
			((Form)edit_shift).FormClosed += new FormClosedEventHandler(scrAddShift_FormClosed);
			((Form)edit_shift).ShowDialog();
		}

		private void scrAddShift_FormClosed(object sender, FormClosedEventArgs e)
		{
			Cancelled = ((edit_shift)sender).Cancelled;
			Refresh();
			Cancelled = false;
		}

		private void lvShifts_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtonStatus();
		}

		private void UpdateButtonStatus()
		{
			if (g_Login.CurrentUser.Access_MyData_Shifts_Edit && lvShifts.SelectedItems.Count > 0)
			{
				if ((lvShifts.SelectedItems[0].Tag as CShift).isDisabled)
				{
					btnEnable.Enabled = true;
					btnDelete.Enabled = false;
				}
				else
				{
					btnEnable.Enabled = false;
					btnDelete.Enabled = g_Login.CurrentUser.Access_MyData_Shifts_Delete;
				}
			}
		}

		private void DisableButtons()
		{
			btnEnable.Enabled = false;
			btnDelete.Enabled = false;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lvShifts.SelectedItems.Count > 0)
			{
				ChangeShiftStatus(lvShifts.SelectedItems[0].Tag as CShift);
			}
		}

		private void btnEnable_Click(object sender, EventArgs e)
		{
			if (lvShifts.SelectedItems.Count > 0)
			{
				ChangeShiftStatus(lvShifts.SelectedItems[0].Tag as CShift);
			}
		}

		private void ChangeShiftStatus(CShift shift)
		{
			if (shift.isDisabled || ((List<CShiftGroup>)(object)shift.ShiftGroups).Count > 0)
			{
				shift.isDisabled = !shift.isDisabled;
				((CEntityBase)(object)shift).Save();
			}
			else
			{
				((CEntityBase)(object)shift).Delete();
			}
			DisableButtons();
			Refresh();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < clbNormalShiftForID.Items.Count; i++)
			{
				clbNormalShiftForID.SetItemChecked(i, true);
			}
		}

		private void btnSelectnone_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < clbNormalShiftForID.Items.Count; i++)
			{
				clbNormalShiftForID.SetItemChecked(i, false);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < clbNormalShiftForID.Items.Count; i++)
			{
				CShift cShift = clbNormalShiftForID.Items[i] as CShift;
				cShift.CountAsNormalShift = clbNormalShiftForID.GetItemChecked(i);
				((CEntityBase)(object)cShift).Save();
			}
			g_GlobalData.ShowMessageBox("Shift saved", "Normal shifts saved successfully.");
		}

		private void cbShowDeleted_CheckedChanged(object sender, EventArgs e)
		{
			CSetting.Shifts_DisplayDeleted = cbShowDeleted.Checked;
			Refresh();
		}

		private void LoadShiftData()
		{
			CAccess cAccess = new CAccess();
			cAccess.ExecuteSelect("select * from tblShift");
			dgvShiftData.DataSource = cAccess.GetDataTable();
		}
	}
}
