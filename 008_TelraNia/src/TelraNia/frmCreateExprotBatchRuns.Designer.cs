namespace TelraNia
{
    partial class frmCreateExprotBatchRuns
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateExprotBatchRuns));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbCustomPeriodRequiredHours = new System.Windows.Forms.GroupBox();
            this.txtPayrollHours = new System.Windows.Forms.TextBox();
            this.txtClockingHours = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbClockPayrollRuleRequiredHours = new System.Windows.Forms.RadioButton();
            this.txtAutocalculated = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCustomRequiredHours = new System.Windows.Forms.TextBox();
            this.rbCustomRequiredHours = new System.Windows.Forms.RadioButton();
            this.rbCalculateAccordingToDepartmentRules = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.deStart = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbLastShiftRule = new System.Windows.Forms.GroupBox();
            this.panLastShift4 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo4 = new System.Windows.Forms.ComboBox();
            this.cbMinuteFrom4 = new System.Windows.Forms.ComboBox();
            this.cbHourTo4 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbHourFrom4 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.cbMinuteTo4 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.cbLastShift4 = new System.Windows.Forms.CheckBox();
            this.panLastShift3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo3 = new System.Windows.Forms.ComboBox();
            this.cbMinuteFrom3 = new System.Windows.Forms.ComboBox();
            this.cbHourTo3 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cbHourFrom3 = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.cbMinuteTo3 = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.cbLastShift3 = new System.Windows.Forms.CheckBox();
            this.panLastShift2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo2 = new System.Windows.Forms.ComboBox();
            this.cbMinuteFrom2 = new System.Windows.Forms.ComboBox();
            this.cbHourTo2 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbHourFrom2 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.cbMinuteTo2 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.cbLastShift2 = new System.Windows.Forms.CheckBox();
            this.panLastShift1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo1 = new System.Windows.Forms.ComboBox();
            this.cbMinuteFrom1 = new System.Windows.Forms.ComboBox();
            this.cbHourTo1 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cbHourFrom1 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.cbMinuteTo1 = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.cbLastShift1 = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtLastShiftRuleTotalHours = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbActivateLastShiftRule = new System.Windows.Forms.CheckBox();
            this.gbExportBatches = new System.Windows.Forms.GroupBox();
            this.tvExportBatches = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbCustomPeriodRequiredHours.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.gbLastShiftRule.SuspendLayout();
            this.panLastShift4.SuspendLayout();
            this.panLastShift3.SuspendLayout();
            this.panLastShift2.SuspendLayout();
            this.panLastShift1.SuspendLayout();
            this.gbExportBatches.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(911, 45);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(458, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.btnCancel.Size = new System.Drawing.Size(115, 35);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(335, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.btnSave.Size = new System.Drawing.Size(117, 35);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(911, 436);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Controls.Add(this.gbExportBatches);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(903, 410);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export Batch Run";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(278, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(622, 404);
            this.tabControl2.TabIndex = 6;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbCustomPeriodRequiredHours);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(614, 378);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Details";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbCustomPeriodRequiredHours
            // 
            this.gbCustomPeriodRequiredHours.Controls.Add(this.txtPayrollHours);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.txtClockingHours);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.label10);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.label5);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.rbClockPayrollRuleRequiredHours);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.txtAutocalculated);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.label4);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.label8);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.label7);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.txtCustomRequiredHours);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.rbCustomRequiredHours);
            this.gbCustomPeriodRequiredHours.Controls.Add(this.rbCalculateAccordingToDepartmentRules);
            this.gbCustomPeriodRequiredHours.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCustomPeriodRequiredHours.Location = new System.Drawing.Point(3, 94);
            this.gbCustomPeriodRequiredHours.Name = "gbCustomPeriodRequiredHours";
            this.gbCustomPeriodRequiredHours.Size = new System.Drawing.Size(608, 226);
            this.gbCustomPeriodRequiredHours.TabIndex = 5;
            this.gbCustomPeriodRequiredHours.TabStop = false;
            this.gbCustomPeriodRequiredHours.Text = "Automatic Period Required Hours";
            // 
            // txtPayrollHours
            // 
            this.txtPayrollHours.Enabled = false;
            this.txtPayrollHours.Location = new System.Drawing.Point(191, 158);
            this.txtPayrollHours.Name = "txtPayrollHours";
            this.txtPayrollHours.Size = new System.Drawing.Size(59, 20);
            this.txtPayrollHours.TabIndex = 13;
            this.txtPayrollHours.Text = "0";
            // 
            // txtClockingHours
            // 
            this.txtClockingHours.Enabled = false;
            this.txtClockingHours.Location = new System.Drawing.Point(191, 134);
            this.txtClockingHours.Name = "txtClockingHours";
            this.txtClockingHours.Size = new System.Drawing.Size(59, 20);
            this.txtClockingHours.TabIndex = 12;
            this.txtClockingHours.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "but convert payroll hours to";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(157, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "actual clocking hours should be";
            // 
            // rbClockPayrollRuleRequiredHours
            // 
            this.rbClockPayrollRuleRequiredHours.AutoSize = true;
            this.rbClockPayrollRuleRequiredHours.Location = new System.Drawing.Point(9, 113);
            this.rbClockPayrollRuleRequiredHours.Name = "rbClockPayrollRuleRequiredHours";
            this.rbClockPayrollRuleRequiredHours.Size = new System.Drawing.Size(169, 17);
            this.rbClockPayrollRuleRequiredHours.TabIndex = 9;
            this.rbClockPayrollRuleRequiredHours.Text = "Clock && Payroll Rule Aplication";
            this.rbClockPayrollRuleRequiredHours.UseVisualStyleBackColor = true;
            this.rbClockPayrollRuleRequiredHours.CheckedChanged += new System.EventHandler(this.rbClockPayrollRuleRequiredHours_CheckedChanged);
            // 
            // txtAutocalculated
            // 
            this.txtAutocalculated.Location = new System.Drawing.Point(102, 40);
            this.txtAutocalculated.Name = "txtAutocalculated";
            this.txtAutocalculated.Size = new System.Drawing.Size(73, 20);
            this.txtAutocalculated.TabIndex = 8;
            this.txtAutocalculated.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "calculated at";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "hours for the selected period.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "should be";
            // 
            // txtCustomRequiredHours
            // 
            this.txtCustomRequiredHours.Enabled = false;
            this.txtCustomRequiredHours.Location = new System.Drawing.Point(83, 87);
            this.txtCustomRequiredHours.Name = "txtCustomRequiredHours";
            this.txtCustomRequiredHours.Size = new System.Drawing.Size(73, 20);
            this.txtCustomRequiredHours.TabIndex = 2;
            this.txtCustomRequiredHours.Text = "0";
            // 
            // rbCustomRequiredHours
            // 
            this.rbCustomRequiredHours.AutoSize = true;
            this.rbCustomRequiredHours.Location = new System.Drawing.Point(9, 66);
            this.rbCustomRequiredHours.Name = "rbCustomRequiredHours";
            this.rbCustomRequiredHours.Size = new System.Drawing.Size(130, 17);
            this.rbCustomRequiredHours.TabIndex = 1;
            this.rbCustomRequiredHours.Text = "Custom required hours";
            this.rbCustomRequiredHours.UseVisualStyleBackColor = true;
            this.rbCustomRequiredHours.CheckedChanged += new System.EventHandler(this.rbCustomRequiredHours_CheckedChanged);
            // 
            // rbCalculateAccordingToDepartmentRules
            // 
            this.rbCalculateAccordingToDepartmentRules.AutoSize = true;
            this.rbCalculateAccordingToDepartmentRules.Checked = true;
            this.rbCalculateAccordingToDepartmentRules.Location = new System.Drawing.Point(9, 19);
            this.rbCalculateAccordingToDepartmentRules.Name = "rbCalculateAccordingToDepartmentRules";
            this.rbCalculateAccordingToDepartmentRules.Size = new System.Drawing.Size(212, 17);
            this.rbCalculateAccordingToDepartmentRules.TabIndex = 0;
            this.rbCalculateAccordingToDepartmentRules.TabStop = true;
            this.rbCalculateAccordingToDepartmentRules.Text = "Calculate according to department rules";
            this.rbCalculateAccordingToDepartmentRules.UseVisualStyleBackColor = true;
            this.rbCalculateAccordingToDepartmentRules.CheckedChanged += new System.EventHandler(this.rbCalculateAccordingToDepartmentRules_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.deEnd);
            this.groupBox3.Controls.Add(this.deStart);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(608, 91);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Export Batch Run Period";
            // 
            // deEnd
            // 
            this.deEnd.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deEnd.Location = new System.Drawing.Point(50, 53);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deEnd.Properties.Appearance.Options.UseFont = true;
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Properties.Mask.EditMask = "D";
            this.deEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.deEnd.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEnd.Size = new System.Drawing.Size(234, 22);
            this.deEnd.TabIndex = 26;
            this.deEnd.EditValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // deStart
            // 
            this.deStart.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deStart.Location = new System.Drawing.Point(50, 27);
            this.deStart.Name = "deStart";
            this.deStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deStart.Properties.Appearance.Options.UseFont = true;
            this.deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStart.Properties.Mask.EditMask = "D";
            this.deStart.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.deStart.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStart.Size = new System.Drawing.Size(234, 22);
            this.deStart.TabIndex = 25;
            this.deStart.EditValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "From:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbLastShiftRule);
            this.tabPage3.Controls.Add(this.cbActivateLastShiftRule);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(614, 378);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Rules";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbLastShiftRule
            // 
            this.gbLastShiftRule.Controls.Add(this.panLastShift4);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift4);
            this.gbLastShiftRule.Controls.Add(this.panLastShift3);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift3);
            this.gbLastShiftRule.Controls.Add(this.panLastShift2);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift2);
            this.gbLastShiftRule.Controls.Add(this.panLastShift1);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift1);
            this.gbLastShiftRule.Controls.Add(this.label58);
            this.gbLastShiftRule.Controls.Add(this.label37);
            this.gbLastShiftRule.Controls.Add(this.label32);
            this.gbLastShiftRule.Controls.Add(this.txtLastShiftRuleTotalHours);
            this.gbLastShiftRule.Controls.Add(this.label29);
            this.gbLastShiftRule.Enabled = false;
            this.gbLastShiftRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLastShiftRule.Location = new System.Drawing.Point(6, 25);
            this.gbLastShiftRule.Name = "gbLastShiftRule";
            this.gbLastShiftRule.Size = new System.Drawing.Size(602, 375);
            this.gbLastShiftRule.TabIndex = 2;
            this.gbLastShiftRule.TabStop = false;
            this.gbLastShiftRule.Text = "Last Shift Overtime Rule";
            // 
            // panLastShift4
            // 
            this.panLastShift4.Controls.Add(this.label13);
            this.panLastShift4.Controls.Add(this.cbLastShiftMoveTo4);
            this.panLastShift4.Controls.Add(this.cbMinuteFrom4);
            this.panLastShift4.Controls.Add(this.cbHourTo4);
            this.panLastShift4.Controls.Add(this.label53);
            this.panLastShift4.Controls.Add(this.cbHourFrom4);
            this.panLastShift4.Controls.Add(this.label54);
            this.panLastShift4.Controls.Add(this.label55);
            this.panLastShift4.Controls.Add(this.cbMinuteTo4);
            this.panLastShift4.Controls.Add(this.label56);
            this.panLastShift4.Controls.Add(this.label57);
            this.panLastShift4.Enabled = false;
            this.panLastShift4.Location = new System.Drawing.Point(36, 249);
            this.panLastShift4.Name = "panLastShift4";
            this.panLastShift4.Size = new System.Drawing.Size(524, 59);
            this.panLastShift4.TabIndex = 63;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(47, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "to the shift multiplier";
            // 
            // cbLastShiftMoveTo4
            // 
            this.cbLastShiftMoveTo4.FormattingEnabled = true;
            this.cbLastShiftMoveTo4.Location = new System.Drawing.Point(168, 31);
            this.cbLastShiftMoveTo4.Name = "cbLastShiftMoveTo4";
            this.cbLastShiftMoveTo4.Size = new System.Drawing.Size(328, 21);
            this.cbLastShiftMoveTo4.TabIndex = 28;
            // 
            // cbMinuteFrom4
            // 
            this.cbMinuteFrom4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom4.FormattingEnabled = true;
            this.cbMinuteFrom4.Location = new System.Drawing.Point(240, 6);
            this.cbMinuteFrom4.Name = "cbMinuteFrom4";
            this.cbMinuteFrom4.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteFrom4.TabIndex = 19;
            // 
            // cbHourTo4
            // 
            this.cbHourTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo4.FormattingEnabled = true;
            this.cbHourTo4.Location = new System.Drawing.Point(339, 6);
            this.cbHourTo4.Name = "cbHourTo4";
            this.cbHourTo4.Size = new System.Drawing.Size(52, 21);
            this.cbHourTo4.TabIndex = 22;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 9);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(143, 13);
            this.label53.TabIndex = 6;
            this.label53.Text = "Move times that clashes with";
            // 
            // cbHourFrom4
            // 
            this.cbHourFrom4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom4.FormattingEnabled = true;
            this.cbHourFrom4.Location = new System.Drawing.Point(168, 6);
            this.cbHourFrom4.Name = "cbHourFrom4";
            this.cbHourFrom4.Size = new System.Drawing.Size(52, 21);
            this.cbHourFrom4.TabIndex = 18;
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.White;
            this.label54.Location = new System.Drawing.Point(293, 7);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(55, 20);
            this.label54.TabIndex = 17;
            this.label54.Text = "mm and";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label54.Visible = false;
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.White;
            this.label55.Location = new System.Drawing.Point(221, 8);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(26, 20);
            this.label55.TabIndex = 16;
            this.label55.Text = "hh";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label55.Visible = false;
            // 
            // cbMinuteTo4
            // 
            this.cbMinuteTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo4.FormattingEnabled = true;
            this.cbMinuteTo4.Location = new System.Drawing.Point(411, 6);
            this.cbMinuteTo4.Name = "cbMinuteTo4";
            this.cbMinuteTo4.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteTo4.TabIndex = 23;
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(392, 8);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(26, 20);
            this.label56.TabIndex = 20;
            this.label56.Text = "hh";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label56.Visible = false;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.White;
            this.label57.Location = new System.Drawing.Point(464, 7);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(47, 20);
            this.label57.TabIndex = 21;
            this.label57.Text = "mm to";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label57.Visible = false;
            // 
            // cbLastShift4
            // 
            this.cbLastShift4.AutoSize = true;
            this.cbLastShift4.Location = new System.Drawing.Point(15, 257);
            this.cbLastShift4.Name = "cbLastShift4";
            this.cbLastShift4.Size = new System.Drawing.Size(15, 14);
            this.cbLastShift4.TabIndex = 62;
            this.cbLastShift4.UseVisualStyleBackColor = true;
            this.cbLastShift4.CheckedChanged += new System.EventHandler(this.cbLastShift4_CheckedChanged);
            // 
            // panLastShift3
            // 
            this.panLastShift3.Controls.Add(this.label9);
            this.panLastShift3.Controls.Add(this.cbLastShiftMoveTo3);
            this.panLastShift3.Controls.Add(this.cbMinuteFrom3);
            this.panLastShift3.Controls.Add(this.cbHourTo3);
            this.panLastShift3.Controls.Add(this.label48);
            this.panLastShift3.Controls.Add(this.cbHourFrom3);
            this.panLastShift3.Controls.Add(this.label49);
            this.panLastShift3.Controls.Add(this.label50);
            this.panLastShift3.Controls.Add(this.cbMinuteTo3);
            this.panLastShift3.Controls.Add(this.label51);
            this.panLastShift3.Controls.Add(this.label52);
            this.panLastShift3.Enabled = false;
            this.panLastShift3.Location = new System.Drawing.Point(36, 184);
            this.panLastShift3.Name = "panLastShift3";
            this.panLastShift3.Size = new System.Drawing.Size(524, 59);
            this.panLastShift3.TabIndex = 61;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(47, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "to the shift multiplier";
            // 
            // cbLastShiftMoveTo3
            // 
            this.cbLastShiftMoveTo3.FormattingEnabled = true;
            this.cbLastShiftMoveTo3.Location = new System.Drawing.Point(168, 31);
            this.cbLastShiftMoveTo3.Name = "cbLastShiftMoveTo3";
            this.cbLastShiftMoveTo3.Size = new System.Drawing.Size(328, 21);
            this.cbLastShiftMoveTo3.TabIndex = 27;
            // 
            // cbMinuteFrom3
            // 
            this.cbMinuteFrom3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom3.FormattingEnabled = true;
            this.cbMinuteFrom3.Location = new System.Drawing.Point(240, 6);
            this.cbMinuteFrom3.Name = "cbMinuteFrom3";
            this.cbMinuteFrom3.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteFrom3.TabIndex = 19;
            // 
            // cbHourTo3
            // 
            this.cbHourTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo3.FormattingEnabled = true;
            this.cbHourTo3.Location = new System.Drawing.Point(339, 6);
            this.cbHourTo3.Name = "cbHourTo3";
            this.cbHourTo3.Size = new System.Drawing.Size(52, 21);
            this.cbHourTo3.TabIndex = 22;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(3, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(143, 13);
            this.label48.TabIndex = 6;
            this.label48.Text = "Move times that clashes with";
            // 
            // cbHourFrom3
            // 
            this.cbHourFrom3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom3.FormattingEnabled = true;
            this.cbHourFrom3.Location = new System.Drawing.Point(168, 6);
            this.cbHourFrom3.Name = "cbHourFrom3";
            this.cbHourFrom3.Size = new System.Drawing.Size(52, 21);
            this.cbHourFrom3.TabIndex = 18;
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.White;
            this.label49.Location = new System.Drawing.Point(293, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(55, 20);
            this.label49.TabIndex = 17;
            this.label49.Text = "mm and";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label49.Visible = false;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.White;
            this.label50.Location = new System.Drawing.Point(221, 8);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(26, 20);
            this.label50.TabIndex = 16;
            this.label50.Text = "hh";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label50.Visible = false;
            // 
            // cbMinuteTo3
            // 
            this.cbMinuteTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo3.FormattingEnabled = true;
            this.cbMinuteTo3.Location = new System.Drawing.Point(411, 6);
            this.cbMinuteTo3.Name = "cbMinuteTo3";
            this.cbMinuteTo3.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteTo3.TabIndex = 23;
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.White;
            this.label51.Location = new System.Drawing.Point(392, 8);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(26, 20);
            this.label51.TabIndex = 20;
            this.label51.Text = "hh";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label51.Visible = false;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.White;
            this.label52.Location = new System.Drawing.Point(464, 7);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(47, 20);
            this.label52.TabIndex = 21;
            this.label52.Text = "mm to";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Visible = false;
            // 
            // cbLastShift3
            // 
            this.cbLastShift3.AutoSize = true;
            this.cbLastShift3.Location = new System.Drawing.Point(15, 192);
            this.cbLastShift3.Name = "cbLastShift3";
            this.cbLastShift3.Size = new System.Drawing.Size(15, 14);
            this.cbLastShift3.TabIndex = 60;
            this.cbLastShift3.UseVisualStyleBackColor = true;
            this.cbLastShift3.CheckedChanged += new System.EventHandler(this.cbLastShift3_CheckedChanged);
            // 
            // panLastShift2
            // 
            this.panLastShift2.Controls.Add(this.label2);
            this.panLastShift2.Controls.Add(this.cbLastShiftMoveTo2);
            this.panLastShift2.Controls.Add(this.cbMinuteFrom2);
            this.panLastShift2.Controls.Add(this.cbHourTo2);
            this.panLastShift2.Controls.Add(this.label43);
            this.panLastShift2.Controls.Add(this.cbHourFrom2);
            this.panLastShift2.Controls.Add(this.label44);
            this.panLastShift2.Controls.Add(this.label45);
            this.panLastShift2.Controls.Add(this.cbMinuteTo2);
            this.panLastShift2.Controls.Add(this.label46);
            this.panLastShift2.Controls.Add(this.label47);
            this.panLastShift2.Enabled = false;
            this.panLastShift2.Location = new System.Drawing.Point(36, 122);
            this.panLastShift2.Name = "panLastShift2";
            this.panLastShift2.Size = new System.Drawing.Size(524, 59);
            this.panLastShift2.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "to the shift multiplier";
            // 
            // cbLastShiftMoveTo2
            // 
            this.cbLastShiftMoveTo2.FormattingEnabled = true;
            this.cbLastShiftMoveTo2.Location = new System.Drawing.Point(168, 31);
            this.cbLastShiftMoveTo2.Name = "cbLastShiftMoveTo2";
            this.cbLastShiftMoveTo2.Size = new System.Drawing.Size(328, 21);
            this.cbLastShiftMoveTo2.TabIndex = 26;
            // 
            // cbMinuteFrom2
            // 
            this.cbMinuteFrom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom2.FormattingEnabled = true;
            this.cbMinuteFrom2.Location = new System.Drawing.Point(240, 6);
            this.cbMinuteFrom2.Name = "cbMinuteFrom2";
            this.cbMinuteFrom2.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteFrom2.TabIndex = 19;
            // 
            // cbHourTo2
            // 
            this.cbHourTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo2.FormattingEnabled = true;
            this.cbHourTo2.Location = new System.Drawing.Point(339, 6);
            this.cbHourTo2.Name = "cbHourTo2";
            this.cbHourTo2.Size = new System.Drawing.Size(52, 21);
            this.cbHourTo2.TabIndex = 22;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(3, 9);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(143, 13);
            this.label43.TabIndex = 6;
            this.label43.Text = "Move times that clashes with";
            // 
            // cbHourFrom2
            // 
            this.cbHourFrom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom2.FormattingEnabled = true;
            this.cbHourFrom2.Location = new System.Drawing.Point(168, 6);
            this.cbHourFrom2.Name = "cbHourFrom2";
            this.cbHourFrom2.Size = new System.Drawing.Size(52, 21);
            this.cbHourFrom2.TabIndex = 18;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(293, 7);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(55, 20);
            this.label44.TabIndex = 17;
            this.label44.Text = "mm and";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.Visible = false;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(221, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(26, 20);
            this.label45.TabIndex = 16;
            this.label45.Text = "hh";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Visible = false;
            // 
            // cbMinuteTo2
            // 
            this.cbMinuteTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo2.FormattingEnabled = true;
            this.cbMinuteTo2.Location = new System.Drawing.Point(411, 6);
            this.cbMinuteTo2.Name = "cbMinuteTo2";
            this.cbMinuteTo2.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteTo2.TabIndex = 23;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(392, 8);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(26, 20);
            this.label46.TabIndex = 20;
            this.label46.Text = "hh";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Visible = false;
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(464, 7);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(47, 20);
            this.label47.TabIndex = 21;
            this.label47.Text = "mm to";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Visible = false;
            // 
            // cbLastShift2
            // 
            this.cbLastShift2.AutoSize = true;
            this.cbLastShift2.Location = new System.Drawing.Point(15, 130);
            this.cbLastShift2.Name = "cbLastShift2";
            this.cbLastShift2.Size = new System.Drawing.Size(15, 14);
            this.cbLastShift2.TabIndex = 58;
            this.cbLastShift2.UseVisualStyleBackColor = true;
            this.cbLastShift2.CheckedChanged += new System.EventHandler(this.cbLastShift2_CheckedChanged);
            // 
            // panLastShift1
            // 
            this.panLastShift1.Controls.Add(this.label1);
            this.panLastShift1.Controls.Add(this.cbLastShiftMoveTo1);
            this.panLastShift1.Controls.Add(this.cbMinuteFrom1);
            this.panLastShift1.Controls.Add(this.cbHourTo1);
            this.panLastShift1.Controls.Add(this.label38);
            this.panLastShift1.Controls.Add(this.cbHourFrom1);
            this.panLastShift1.Controls.Add(this.label40);
            this.panLastShift1.Controls.Add(this.label39);
            this.panLastShift1.Controls.Add(this.cbMinuteTo1);
            this.panLastShift1.Controls.Add(this.label41);
            this.panLastShift1.Controls.Add(this.label42);
            this.panLastShift1.Enabled = false;
            this.panLastShift1.Location = new System.Drawing.Point(36, 57);
            this.panLastShift1.Name = "panLastShift1";
            this.panLastShift1.Size = new System.Drawing.Size(524, 59);
            this.panLastShift1.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "to the shift multiplier";
            // 
            // cbLastShiftMoveTo1
            // 
            this.cbLastShiftMoveTo1.FormattingEnabled = true;
            this.cbLastShiftMoveTo1.Location = new System.Drawing.Point(168, 32);
            this.cbLastShiftMoveTo1.Name = "cbLastShiftMoveTo1";
            this.cbLastShiftMoveTo1.Size = new System.Drawing.Size(328, 21);
            this.cbLastShiftMoveTo1.TabIndex = 25;
            // 
            // cbMinuteFrom1
            // 
            this.cbMinuteFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom1.FormattingEnabled = true;
            this.cbMinuteFrom1.Location = new System.Drawing.Point(240, 6);
            this.cbMinuteFrom1.Name = "cbMinuteFrom1";
            this.cbMinuteFrom1.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteFrom1.TabIndex = 19;
            // 
            // cbHourTo1
            // 
            this.cbHourTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo1.FormattingEnabled = true;
            this.cbHourTo1.Location = new System.Drawing.Point(339, 6);
            this.cbHourTo1.Name = "cbHourTo1";
            this.cbHourTo1.Size = new System.Drawing.Size(52, 21);
            this.cbHourTo1.TabIndex = 22;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 9);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(143, 13);
            this.label38.TabIndex = 6;
            this.label38.Text = "Move times that clashes with";
            // 
            // cbHourFrom1
            // 
            this.cbHourFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom1.FormattingEnabled = true;
            this.cbHourFrom1.Location = new System.Drawing.Point(168, 6);
            this.cbHourFrom1.Name = "cbHourFrom1";
            this.cbHourFrom1.Size = new System.Drawing.Size(52, 21);
            this.cbHourFrom1.TabIndex = 18;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(293, 7);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(55, 20);
            this.label40.TabIndex = 17;
            this.label40.Text = "mm and";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Visible = false;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(221, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(26, 20);
            this.label39.TabIndex = 16;
            this.label39.Text = "hh";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.Visible = false;
            // 
            // cbMinuteTo1
            // 
            this.cbMinuteTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo1.FormattingEnabled = true;
            this.cbMinuteTo1.Location = new System.Drawing.Point(411, 6);
            this.cbMinuteTo1.Name = "cbMinuteTo1";
            this.cbMinuteTo1.Size = new System.Drawing.Size(52, 21);
            this.cbMinuteTo1.TabIndex = 23;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(392, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(26, 20);
            this.label41.TabIndex = 20;
            this.label41.Text = "hh";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Visible = false;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(464, 7);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(44, 20);
            this.label42.TabIndex = 21;
            this.label42.Text = "mm to";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label42.Visible = false;
            // 
            // cbLastShift1
            // 
            this.cbLastShift1.AutoSize = true;
            this.cbLastShift1.Location = new System.Drawing.Point(15, 65);
            this.cbLastShift1.Name = "cbLastShift1";
            this.cbLastShift1.Size = new System.Drawing.Size(15, 14);
            this.cbLastShift1.TabIndex = 56;
            this.cbLastShift1.UseVisualStyleBackColor = true;
            this.cbLastShift1.CheckedChanged += new System.EventHandler(this.cbLastShift1_CheckedChanged);
            // 
            // label58
            // 
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label58.Location = new System.Drawing.Point(12, 324);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(568, 35);
            this.label58.TabIndex = 55;
            this.label58.Text = "The above are only defaults and you will get another chance to modify them on when creating an export batch run! (Defaults will be used for automatic batch runs)";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(337, 13);
            this.label37.TabIndex = 5;
            this.label37.Text = "Apply the following multipliers for the last shift, for the following periods:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(249, 18);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 13);
            this.label32.TabIndex = 4;
            this.label32.Text = "minutes.";
            // 
            // txtLastShiftRuleTotalHours
            // 
            this.txtLastShiftRuleTotalHours.Location = new System.Drawing.Point(183, 15);
            this.txtLastShiftRuleTotalHours.Name = "txtLastShiftRuleTotalHours";
            this.txtLastShiftRuleTotalHours.Size = new System.Drawing.Size(60, 20);
            this.txtLastShiftRuleTotalHours.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(170, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "If the employee worked more than ";
            // 
            // cbActivateLastShiftRule
            // 
            this.cbActivateLastShiftRule.AutoSize = true;
            this.cbActivateLastShiftRule.Location = new System.Drawing.Point(6, 5);
            this.cbActivateLastShiftRule.Name = "cbActivateLastShiftRule";
            this.cbActivateLastShiftRule.Size = new System.Drawing.Size(137, 17);
            this.cbActivateLastShiftRule.TabIndex = 3;
            this.cbActivateLastShiftRule.Text = "Activate Last Shift Rule";
            this.cbActivateLastShiftRule.UseVisualStyleBackColor = true;
            this.cbActivateLastShiftRule.CheckedChanged += new System.EventHandler(this.cbActivateLastShiftRule_CheckedChanged);
            // 
            // gbExportBatches
            // 
            this.gbExportBatches.Controls.Add(this.tvExportBatches);
            this.gbExportBatches.Controls.Add(this.panel2);
            this.gbExportBatches.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbExportBatches.Location = new System.Drawing.Point(3, 3);
            this.gbExportBatches.Name = "gbExportBatches";
            this.gbExportBatches.Size = new System.Drawing.Size(275, 404);
            this.gbExportBatches.TabIndex = 0;
            this.gbExportBatches.TabStop = false;
            this.gbExportBatches.Text = "Create for export batches";
            // 
            // tvExportBatches
            // 
            this.tvExportBatches.CheckBoxes = true;
            this.tvExportBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExportBatches.Location = new System.Drawing.Point(3, 47);
            this.tvExportBatches.Name = "tvExportBatches";
            this.tvExportBatches.Size = new System.Drawing.Size(269, 354);
            this.tvExportBatches.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelectNone);
            this.panel2.Controls.Add(this.btnSelectAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(269, 31);
            this.panel2.TabIndex = 1;
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Location = new System.Drawing.Point(136, 3);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(130, 23);
            this.btnSelectNone.TabIndex = 2;
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(3, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(127, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Black;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(0, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(911, 2);
            this.label11.TabIndex = 52;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(911, 26);
            this.label12.TabIndex = 51;
            this.label12.Text = "Create An Export Batch Run";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmCreateExprotBatchRuns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(89)))));
            this.ClientSize = new System.Drawing.Size(911, 509);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Name = "frmCreateExprotBatchRuns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create An Export Batch Run";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbCustomPeriodRequiredHours.ResumeLayout(false);
            this.gbCustomPeriodRequiredHours.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.gbLastShiftRule.ResumeLayout(false);
            this.gbLastShiftRule.PerformLayout();
            this.panLastShift4.ResumeLayout(false);
            this.panLastShift4.PerformLayout();
            this.panLastShift3.ResumeLayout(false);
            this.panLastShift3.PerformLayout();
            this.panLastShift2.ResumeLayout(false);
            this.panLastShift2.PerformLayout();
            this.panLastShift1.ResumeLayout(false);
            this.panLastShift1.PerformLayout();
            this.gbExportBatches.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbExportBatches;
        private System.Windows.Forms.TreeView tvExportBatches;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbCustomPeriodRequiredHours;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCustomRequiredHours;
        private System.Windows.Forms.RadioButton rbCustomRequiredHours;
        private System.Windows.Forms.RadioButton rbCalculateAccordingToDepartmentRules;
        private System.Windows.Forms.TextBox txtAutocalculated;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtPayrollHours;
        private System.Windows.Forms.TextBox txtClockingHours;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbClockPayrollRuleRequiredHours;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox gbLastShiftRule;
        private System.Windows.Forms.Panel panLastShift4;
        private System.Windows.Forms.ComboBox cbMinuteFrom4;
        private System.Windows.Forms.ComboBox cbHourTo4;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cbHourFrom4;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cbMinuteTo4;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox cbLastShift4;
        private System.Windows.Forms.Panel panLastShift3;
        private System.Windows.Forms.ComboBox cbMinuteFrom3;
        private System.Windows.Forms.ComboBox cbHourTo3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cbHourFrom3;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cbMinuteTo3;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox cbLastShift3;
        private System.Windows.Forms.Panel panLastShift2;
        private System.Windows.Forms.ComboBox cbMinuteFrom2;
        private System.Windows.Forms.ComboBox cbHourTo2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cbHourFrom2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cbMinuteTo2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox cbLastShift2;
        private System.Windows.Forms.Panel panLastShift1;
        private System.Windows.Forms.ComboBox cbMinuteFrom1;
        private System.Windows.Forms.ComboBox cbHourTo1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cbHourFrom1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cbMinuteTo1;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox cbLastShift1;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtLastShiftRuleTotalHours;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox cbActivateLastShiftRule;
        private System.Windows.Forms.ComboBox cbLastShiftMoveTo4;
        private System.Windows.Forms.ComboBox cbLastShiftMoveTo3;
        private System.Windows.Forms.ComboBox cbLastShiftMoveTo2;
        private System.Windows.Forms.ComboBox cbLastShiftMoveTo1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.DateEdit deStart;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
