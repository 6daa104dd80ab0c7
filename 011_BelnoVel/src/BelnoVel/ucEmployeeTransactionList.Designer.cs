namespace BelnoVel
{
    partial class ucEmployeeTransactionList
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEmployeeTransactionList));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpPrinting = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShowHideFilter = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpPrinting);
            this.tcMain.Controls.Add(this.tabPage3);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.HotTrack = true;
            this.tcMain.Location = new System.Drawing.Point(0, 28);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(998, 652);
            this.tcMain.TabIndex = 6;
            // 
            // tpPrinting
            // 
            this.tpPrinting.BackColor = System.Drawing.Color.White;
            this.tpPrinting.Location = new System.Drawing.Point(4, 22);
            this.tpPrinting.Name = "tpPrinting";
            this.tpPrinting.Size = new System.Drawing.Size(990, 626);
            this.tpPrinting.TabIndex = 2;
            this.tpPrinting.Text = "Print Report";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(990, 626);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Customize Employee Report";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(998, 2);
            this.label2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(998, 26);
            this.label1.TabIndex = 9;
            this.label1.Text = "Employee Report";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnShowHideFilter
            // 
            this.btnShowHideFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHideFilter.BackColor = System.Drawing.Color.White;
            this.btnShowHideFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnShowHideFilter.Image")));
            this.btnShowHideFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowHideFilter.Location = new System.Drawing.Point(864, 0);
            this.btnShowHideFilter.Name = "btnShowHideFilter";
            this.btnShowHideFilter.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnShowHideFilter.Size = new System.Drawing.Size(132, 38);
            this.btnShowHideFilter.TabIndex = 27;
            this.btnShowHideFilter.Text = "Hide Filter Area";
            this.btnShowHideFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowHideFilter.UseVisualStyleBackColor = false;
            this.btnShowHideFilter.Click += new System.EventHandler(this.btnShowHideFilter_Click);
            // 
            // ucEmployeeTransactionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnShowHideFilter);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ucEmployeeTransactionList";
            this.Size = new System.Drawing.Size(998, 680);
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpPrinting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShowHideFilter;
        private System.Windows.Forms.TabPage tabPage3;
    }
}
