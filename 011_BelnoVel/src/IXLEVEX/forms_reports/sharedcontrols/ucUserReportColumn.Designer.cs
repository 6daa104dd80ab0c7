namespace IXLEVEX.forms_reports.sharedcontrols
{
    partial class ucUserReportColumn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblIndex = new System.Windows.Forms.Label();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.cbVisible = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFontType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAlignment = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDivider = new System.Windows.Forms.TextBox();
            this.btnColour = new System.Windows.Forms.Button();
            this.btnBackColour = new System.Windows.Forms.Button();
            this.lbLinks = new System.Windows.Forms.ListBox();
            this.btnEditLinks = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIndex
            // 
            this.lblIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblIndex.Location = new System.Drawing.Point(3, 6);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(80, 17);
            this.lblIndex.TabIndex = 0;
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Location = new System.Drawing.Point(86, 3);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(28, 22);
            this.btnMoveLeft.TabIndex = 1;
            this.btnMoveLeft.Text = "<";
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Location = new System.Drawing.Point(116, 3);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(28, 22);
            this.btnMoveRight.TabIndex = 2;
            this.btnMoveRight.Text = ">";
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(150, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 22);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.Text = "Heading";
            // 
            // txtHeading
            // 
            this.txtHeading.Location = new System.Drawing.Point(66, 29);
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Size = new System.Drawing.Size(144, 20);
            this.txtHeading.TabIndex = 4;
            this.txtHeading.Leave += new System.EventHandler(this.SaveValues);
            // 
            // cbVisible
            // 
            this.cbVisible.Location = new System.Drawing.Point(6, 54);
            this.cbVisible.Name = "cbVisible";
            this.cbVisible.Size = new System.Drawing.Size(60, 17);
            this.cbVisible.TabIndex = 5;
            this.cbVisible.Text = "Visible";
            this.cbVisible.CheckedChanged += new System.EventHandler(this.SaveValues);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(80, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.Text = "Width";
            // 
            // nudWidth
            // 
            this.nudWidth.Location = new System.Drawing.Point(122, 53);
            this.nudWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(88, 20);
            this.nudWidth.TabIndex = 6;
            this.nudWidth.ValueChanged += new System.EventHandler(this.SaveValues);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 17);
            this.label3.Text = "Font";
            // 
            // cbFontType
            // 
            this.cbFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontType.Items.AddRange(new object[] { "Regular", "Bold", "Italic", "Underline" });
            this.cbFontType.Location = new System.Drawing.Point(66, 77);
            this.cbFontType.Name = "cbFontType";
            this.cbFontType.Size = new System.Drawing.Size(144, 21);
            this.cbFontType.TabIndex = 7;
            this.cbFontType.SelectedIndexChanged += new System.EventHandler(this.SaveValues);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 17);
            this.label4.Text = "Align";
            // 
            // cbAlignment
            // 
            this.cbAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlignment.Items.AddRange(new object[] { "Left", "Center", "Right" });
            this.cbAlignment.Location = new System.Drawing.Point(66, 102);
            this.cbAlignment.Name = "cbAlignment";
            this.cbAlignment.Size = new System.Drawing.Size(144, 21);
            this.cbAlignment.TabIndex = 8;
            this.cbAlignment.SelectedIndexChanged += new System.EventHandler(this.SaveValues);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.Text = "Divider";
            // 
            // txtDivider
            // 
            this.txtDivider.Location = new System.Drawing.Point(66, 127);
            this.txtDivider.Name = "txtDivider";
            this.txtDivider.Size = new System.Drawing.Size(30, 20);
            this.txtDivider.TabIndex = 9;
            this.txtDivider.Leave += new System.EventHandler(this.SaveValues);
            // 
            // btnColour
            // 
            this.btnColour.Location = new System.Drawing.Point(100, 126);
            this.btnColour.Name = "btnColour";
            this.btnColour.Size = new System.Drawing.Size(54, 22);
            this.btnColour.TabIndex = 10;
            this.btnColour.Text = "Colour";
            this.btnColour.Click += new System.EventHandler(this.btnColour_Click);
            // 
            // btnBackColour
            // 
            this.btnBackColour.Location = new System.Drawing.Point(156, 126);
            this.btnBackColour.Name = "btnBackColour";
            this.btnBackColour.Size = new System.Drawing.Size(54, 22);
            this.btnBackColour.TabIndex = 11;
            this.btnBackColour.Text = "Back";
            this.btnBackColour.Click += new System.EventHandler(this.btnBackColour_Click);
            // 
            // lbLinks
            // 
            this.lbLinks.Location = new System.Drawing.Point(216, 3);
            this.lbLinks.Name = "lbLinks";
            this.lbLinks.Size = new System.Drawing.Size(200, 121);
            this.lbLinks.TabIndex = 12;
            // 
            // btnEditLinks
            // 
            this.btnEditLinks.Location = new System.Drawing.Point(216, 126);
            this.btnEditLinks.Name = "btnEditLinks";
            this.btnEditLinks.Size = new System.Drawing.Size(200, 22);
            this.btnEditLinks.TabIndex = 13;
            this.btnEditLinks.Text = "Edit Links";
            this.btnEditLinks.Click += new System.EventHandler(this.btnEditLinks_Click);
            // 
            // ucUserReportColumn
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.btnMoveLeft);
            this.Controls.Add(this.btnMoveRight);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHeading);
            this.Controls.Add(this.cbVisible);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbFontType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbAlignment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDivider);
            this.Controls.Add(this.btnColour);
            this.Controls.Add(this.btnBackColour);
            this.Controls.Add(this.lbLinks);
            this.Controls.Add(this.btnEditLinks);
            this.Name = "ucUserReportColumn";
            this.Size = new System.Drawing.Size(420, 155);
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Button btnMoveLeft;
        private System.Windows.Forms.Button btnMoveRight;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHeading;
        private System.Windows.Forms.CheckBox cbVisible;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFontType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAlignment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDivider;
        private System.Windows.Forms.Button btnColour;
        private System.Windows.Forms.Button btnBackColour;
        private System.Windows.Forms.ListBox lbLinks;
        private System.Windows.Forms.Button btnEditLinks;
    }
}
