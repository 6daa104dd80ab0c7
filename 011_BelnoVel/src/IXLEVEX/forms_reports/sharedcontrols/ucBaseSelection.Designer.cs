namespace IXLEVEX.forms_reports.sharedcontrols
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucBaseSelection : UserControl
    {
        private System.ComponentModel.IContainer components;

        public DateTime ActualStartDate
        {
            get
            {
                return new DateTime(DateStart.Year, DateStart.Month, DateStart.Day, int.Parse(this.FromHour), int.Parse(this.FromMinute), 0);
            }
        }

        public DateTime ActualEndDate
        {
            get
            {
                return new DateTime(DateEnd.Year, DateEnd.Month, DateEnd.Day, int.Parse(this.ToHour), int.Parse(this.ToMinute), 0);
            }
        }


        //Properties
        public virtual DateTime DateStart { get; set; }
        public virtual DateTime DateEnd { get; set; }

        public virtual string FromHour { get; set; }
        public virtual string FromMinute { get; set; }

        public virtual string ToHour { get; set; }
        public virtual string ToMinute { get; set; }

        public virtual CLanvatiaDepartment SelectedLanvatiaDepartment { get; set; }

        //Constructor
        public ucBaseSelection()
        {
            InitializeComponent();
            FromHour = "00";
            FromMinute = "00";
            ToHour = "00";
            ToMinute = "00";
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
