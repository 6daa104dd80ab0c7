/*
 * Hosts the report preview and print surface that a report screen embeds: the screen loads its
 * selection control into the first tab and subscribes to DoPreview, DoExport and DoPrint. Each
 * button first sets the IsExport/IsPreview flags and saves the landscape choice for the current
 * user, then raises its event, and the screen calls back into PreviewReport, PrintReport or
 * PrintCurrentDocument. Those build a ReportClass-backed PrintDocument through BuildDocument, or
 * take a caller's document, and send it to ppcPreview or a PrintDialog. The page count comes back
 * through PrintingCompleted or pd_EndPrint and drives the "x of y" label. LoadSelectionControl
 * must run before GetEmployeeList, SelectedDepartmentList or BuildDocument, which dereference the
 * selection control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using NAKOzLibrary;
using ReportLibrary;
using IXLEVEX.Class.Printing;
using IXLEVEX;

namespace IXLEVEX.forms_reports.sharedcontrols {
    public class ucPrintArea : UserControl {
        /// <summary>
        /// The screen's selection control, set only by LoadSelectionControl; it supplies the date
        /// range and the selected department.
        /// </summary>
        private ucBaseSelection ucBaseSelection;

        /// <summary>
        /// Restores the user's saved page orientation; when nothing is stored, the designer default
        /// (landscape) stays.
        /// </summary>
        public ucPrintArea() {
            InitializeComponent();
            // Keeps the page label and jump box in step with every page move, whether from the
            // buttons, the jump box or pd_EndPrint.
            ppcPreview.StartPageChanged += new EventHandler(ppcPreview_StartPageChanged);

            //Set variables
            string sResult = CSetting.GetValue("PrintingSettings_PageTypeIsLandscape", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            if (!string.IsNullOrEmpty(sResult)) {
                // Both radios are set, so the saved value wins over the designer defaults;
                // bool.Parse throws on any stored text other than "True" or "False".
                rbLandscape.Checked = bool.Parse(sResult);
                rbPortrait.Checked = !bool.Parse(sResult);
            }
        }

        /// <summary>
        /// StartPage is zero-based and shown one-based: StartPage 2 with Pages 5 gives "3 of 5" and
        /// a jump box of "3".
        /// </summary>
        void ppcPreview_StartPageChanged(object sender, EventArgs e) {
            lblCurrentPage.Text = (ppcPreview.StartPage + 1) + " of " + Pages;
            txtJumpPage.Text = (ppcPreview.StartPage + 1).ToString();
        }

        /// <summary>
        /// The control goes on the "Report Settings" tab and fills it.
        /// </summary>
        public void LoadSelectionControl(ucBaseSelection ctrl) {
            this.ucBaseSelection = ctrl;
            tcSelection.TabPages[0].Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
        }

        #region ---- Control Properties ----
        /// <summary>
        /// Set from ReportClass.TotalPages or from the print controller once rendering ends; used
        /// only for the page label.
        /// </summary>
        public int Pages { get; set; }
        /// <summary>
        /// Read by the subscribed screen to pick its path: Export sets both flags true, Preview
        /// sets IsExport false and IsPreview true, Print sets both false.
        /// </summary>
        public bool IsExport { get; set; }
        public bool IsPreview { get; set; }

        /// <summary>
        /// Read live from the radio, so BuildDocument uses whatever is checked at build time.
        /// </summary>
        public bool IsLandscape {
            get {
                return rbLandscape.Checked;
            }
        }
        #endregion

        #region ---- Button Clicks ----

        /// <summary>
        /// Raised after the flags and settings are stored; with no subscriber, a click only saves
        /// the orientation.
        /// </summary>
        public event Action DoPreview;
        public event Action DoExport;
        public event Action DoPrint;
            
        private void btnExport_Click(object sender, EventArgs e) {
            IsExport = true;
            IsPreview = true;

            SaveSettings();

            if (DoExport != null) {
                DoExport();
            }
        }

        private void btnPreview_Click(object sender, EventArgs e) {
            IsExport = false;
            IsPreview = true;

            SaveSettings();

            if (DoPreview != null) {
                DoPreview();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e) {
            IsExport = false;
            IsPreview = false;

            SaveSettings();

            if (DoPrint != null) {
                DoPrint();
            }
        }

        /// <summary>
        /// Stored as bool.ToString ("True"/"False"), the same form the constructor reads back with
        /// bool.Parse.
        /// </summary>
        private  void SaveSettings() {
            CSetting.SetValue("PrintingSettings_PageTypeIsLandscape", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, rbLandscape.Checked.ToString());   
        }

        /// <summary>
        /// Converts the one-based entry to StartPage: "4" gives StartPage 3. Non-numeric text is
        /// swallowed by the empty catch and the preview stays where it was.
        /// </summary>
        private void btnJump_Click(object sender, EventArgs e) {
            try {
                ppcPreview.StartPage = int.Parse(txtJumpPage.Text) - 1;
            }
            catch { }
        }

        /// <summary>
        /// No upper bound is checked here.
        /// </summary>
        private void btnPageNext_Click(object sender, EventArgs e) {
            ppcPreview.StartPage = ppcPreview.StartPage + 1;
        }

        private void btnPagePrevious_Click(object sender, EventArgs e) {
            // Stops at the first page so StartPage never goes below zero.
            if (ppcPreview.StartPage > 0) {
                ppcPreview.StartPage = ppcPreview.StartPage - 1;
            }
        }  

        private void btnZoomIn_Click(object sender, EventArgs e) {
            // Steps by 0.10, so 1.10 becomes 1.20, which shows as 120 percent.
            ppcPreview.Zoom = ppcPreview.Zoom + .10;
            lblZoom.Text = (ppcPreview.Zoom * 100) + "%";
        }

        private void btnZoomOut_Click(object sender, EventArgs e) {
            // Steps down only while above 0.15: from 0.20 it goes to 0.10 and then stops. The
            // label is refreshed either way.
            if (ppcPreview.Zoom > .15) {
                ppcPreview.Zoom = ppcPreview.Zoom - .10;
            }
            lblZoom.Text = (ppcPreview.Zoom * 100) + "%";
        }
        #endregion

        /// <summary>
        /// Uses the selection control's actual start and end dates for both branches.
        /// </summary>
        public CLanvatiaEmployeeList GetEmployeeList() {
             DateTime dtStartDate = this.ucBaseSelection.ActualStartDate;
             DateTime dtEndDate = this.ucBaseSelection.ActualEndDate;

             CLanvatiaEmployeeList arrEmployees = null;

             // The single selected department, else every department the current user has access
             // to.
             if (ucBaseSelection.SelectedLanvatiaDepartment != null) {
                 arrEmployees = ucBaseSelection.SelectedLanvatiaDepartment.GetLanvatiaEmployeeList(dtStartDate, dtEndDate);
             } else {
                 CLanvatiaDepartmentList llLanvatiaDepartments = Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
                 arrEmployees = CLanvatiaDepartment.GetLanvatiaEmployeeList(llLanvatiaDepartments, dtStartDate, dtEndDate);
             }
            return arrEmployees;
        }

        /// <summary>
        /// With a selected department this is a one-item list; otherwise a fresh list ordered by
        /// Name is loaded through Reload, not the user's access list that GetEmployeeList uses.
        /// </summary>
        public CLanvatiaDepartmentList SelectedDepartmentList {
            get {
                if (ucBaseSelection.SelectedLanvatiaDepartment != null) {
                    CLanvatiaDepartmentList list = new CLanvatiaDepartmentList(false);
                    list.Add(ucBaseSelection.SelectedLanvatiaDepartment);
                    return list;
                } else {
                    CLanvatiaDepartmentList list2 = new CLanvatiaDepartmentList(false);
                    list2.OrderBy = CLanvatiaDepartment.Fields.Name;
                    list2.Reload();
                    return list2;
                }
            }
        }

        #region ---- Report Methods ----
        /// <summary>
        /// Replaced by each BuildDocument call with the document owned by the new ReportClass.
        /// </summary>
        public PrintDocument PrintDocument { get; set; }

        /// <summary>
        /// Builds a fresh ReportClass on every call, so earlier settings and PrintingCompleted
        /// handlers do not carry over. Logos are set in layers: NakoLogo starts as the library
        /// resource and is replaced by the department's stored logo when LogoName is non-empty.
        /// SetReportLogo then sets ReportLogo and the header lines.
        /// </summary>
        public void BuildDocument(string sTitle, 
                                    Dictionary<int, DataTable> dictUserDataTables,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null) {

            objRepLib = new ReportClass();
            PrintDocument = new PrintDocument();

            // Taking the report's own document lets the preview and the print dialog drive the
            // report's rendering.
            PrintDocument = objRepLib.ReportPrintDocument;
            objRepLib.ReportSourceSet = dictUserDataTables;
            objRepLib.ReportTitleSet  = dictUserDataKeyValues;

            objRepLib.ReportTitleSet2 = dictUserDataKeyValues2;
            objRepLib.ReportTitleSet3 = dictUserDataKeyValues3;

            objRepLib.ReportTitleFirstPageOnly = false;
            objRepLib.ReportHasLogo = true;
            objRepLib.NakoLogo = NAKOzLibrary.Properties.Resources.nako_logo;
            objRepLib.ReportHasNakoLogo = true;

            CLanvatiaDepartment objLanvatiaDepartment = ucBaseSelection.SelectedLanvatiaDepartment;
            if (objLanvatiaDepartment != null && objLanvatiaDepartment.LogoName != "") {
                // Loads the stored logo bytes by logo name and department id and turns them into
                // an image.
                objRepLib.NakoLogo = Class.Global.g_GlobalData.ConvertByteToImage(Class.Global.g_GlobalData.GetLogoByteArray(objLanvatiaDepartment.LogoName, objLanvatiaDepartment.LanvatiaDepartmentID));

            }

            objRepLib.HasTitle = true;
            objRepLib.User = Class.CustomEntities.g_Login.CurrentUser.Firstname
                                + " " + Class.CustomEntities.g_Login.CurrentUser.Lastname;

            SetReportLogo(objRepLib);
            objRepLib.ReportShowTotals = false;
            // Copies the orientation radio at build time; changing it later needs another build.
            objRepLib.IsLandscape = this.IsLandscape;
            objRepLib.HideGrid = false;
            objRepLib.ReportTitle= sTitle;

            // Runs once the report has rendered, so the page count and label match the document
            // just built.
            objRepLib.PrintingCompleted += () => {
                Pages = objRepLib.TotalPages;
                lblZoom.Text = (ppcPreview.Zoom * 100) + "%";
                lblCurrentPage.Text = (ppcPreview.StartPage + 1) + " of " + Pages;
            };
        }
        
        /// <summary>
        /// Shows the built report in the preview; printing happens only through the other methods.
        /// </summary>
        public void PreviewReport(string sTitle, 
                                    Dictionary<int, DataTable> dictUserDataTables,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,
                                    DataTable dtWarnings,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null,
                                    Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null) {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3);

            // Assigning the document and invalidating the preview makes it render the new
            // document, which raises PrintingCompleted.
            ppcPreview.Document = PrintDocument; 
            ppcPreview.InvalidatePreview();
            // Sets the zoom after the document is assigned, so each new preview opens at 110
            // percent.
            ppcPreview.Zoom = 1.10;
        }

        /// <summary>
        /// Builds the report and prints it only when the dialog returns OK; on cancel the document
        /// stays built but unprinted.
        /// </summary>
        public void PrintReport(string sTitle,
                                Dictionary<int, DataTable> dictUserDataTables,
                                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,
                                DataTable dtWarnings,
                                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null,
                                Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null) {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3);

            ppcPreview.Zoom = 1.10;

            PrintDialog objDialog = new PrintDialog();
            objDialog.Document = PrintDocument;

            if (objDialog.ShowDialog() == DialogResult.OK) {
                PrintDocument.Print();
            }
        }
        #endregion

        #region Printer Methods 2
        /// <summary>
        /// Receives each page's PrintPage call from pdMyDocument so the subscriber can draw the
        /// page itself; it must have a subscriber before PreviewReport() renders.
        /// </summary>
        public event Action<object, PrintPageEventArgs> PrintStarted;

        /// <summary>
        /// Uses a blank document whose pages come from PrintStarted. It is always landscape,
        /// whatever the radios say, with margins of 15, 15, 10 and 15 hundredths of an inch (left,
        /// right, top, bottom).
        /// </summary>
        public void PreviewReport() {
            pdMyDocument = new PrintDocument();
            pdMyDocument.PrintPage += new PrintPageEventHandler(pdMyDocument_PrintPage);
            pdMyDocument.DefaultPageSettings.Landscape = true;

            pdMyDocument.DefaultPageSettings.Margins = new Margins(15, 15, 10, 15);
            ppcPreview.Document = pdMyDocument;
            ppcPreview.InvalidatePreview();
            ppcPreview.Zoom = 1.10;
        }

        /// <summary>
        /// Shows a document the caller built. The controller is kept so pd_EndPrint can read the
        /// page count after rendering. Each call adds another EndPrint subscription to pd.
        /// </summary>
        public void PreviewReport(PrintDocument pd, CPrintController objPrintController) {
            m_objPrintController = objPrintController;
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);
            ppcPreview.Document = pd;
            ppcPreview.InvalidatePreview();
            lblZoom.Text = (ppcPreview.Zoom * 100) +"%";
            ppcPreview.Zoom = 1.0;
        }

        /// <summary>
        /// Same setup as the preview overload, but sends pd to a PrintDialog and prints only on OK.
        /// </summary>
        public void PrintReport(PrintDocument pd, CPrintController objPrintController) {
            m_objPrintController = objPrintController;
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);

            lblZoom.Text = (ppcPreview.Zoom * 100) + "%";
            ppcPreview.Zoom = 1.0;

            PrintDialog objDialog = new PrintDialog();
            objDialog.Document = pd;

            if (objDialog.ShowDialog() == DialogResult.OK) {
                pd.Print();
            }
        }

        /// <summary>
        /// Runs when a document finishes rendering. It takes the page total from the stored
        /// controller and rewinds to the first page; moving StartPage raises StartPageChanged,
        /// which redraws the label. Nothing happens without a controller.
        /// </summary>
        private void pd_EndPrint(object sender, PrintEventArgs e) {
            if(m_objPrintController != null) {
                Pages = m_objPrintController.Pages;
                lblCurrentPage.Text = (ppcPreview.StartPage + 1) + " of " + Pages;
                ppcPreview.StartPage = 0;
            }
        }

       

        /// <summary>
        /// The report built by the latest BuildDocument call.
        /// </summary>
        private ReportClass objRepLib;
        private PrintDocument pdMyDocument;
        private void pdMyDocument_PrintPage(object sender, PrintPageEventArgs e) {
            PrintStarted(sender, e);
        }
        /// <summary>
        /// Set by the overloads that take an external document; read only by pd_EndPrint.
        /// </summary>
        private CPrintController m_objPrintController;
        #endregion

        /// <summary>
        /// Like PrintReport but leaves the zoom alone and takes no warnings table.
        /// </summary>
        public void PrintCurrentDocument(string sTitle,
                                          Dictionary<int, DataTable> dictUserDataTables,
                                          Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,
                                          Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null,
                                          Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null) {

            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3);

            PrintDialog dialog11 = new PrintDialog();
            dialog11.Document = PrintDocument;
            if (dialog11.ShowDialog() == DialogResult.OK) {
                dialog11.Document.Print();
            }
        }

        /// <summary>
        /// Picks the header in priority order: the selected department's logo and four lines when
        /// it has a LogoName, else the company logo and lines when the CompanyLogo setting is
        /// non-empty, else the built-in small logo with no lines. Any exception is swallowed, so
        /// the report still builds without a header.
        /// </summary>
        public void SetReportLogo(ReportClass objReportLibrary) {
            try {
                CLanvatiaDepartment objLanvatiaDepartment = this.ucBaseSelection.SelectedLanvatiaDepartment;
                if (objLanvatiaDepartment != null && objLanvatiaDepartment.LogoName != "") {
                    objReportLibrary.ReportLogo = objLanvatiaDepartment.GetLogo();
                    objReportLibrary.Line1 = objLanvatiaDepartment.Field1;
                    objReportLibrary.Line2 = objLanvatiaDepartment.Field2;
                    objReportLibrary.Line3 = objLanvatiaDepartment.Field3;
                    objReportLibrary.Line4 = objLanvatiaDepartment.Field4;

                } else if (CSetting.GetValue("CompanyLogo") != "") {
                    objReportLibrary.ReportLogo = Class.Global.g_GlobalData.GetCompanyLogo();
                    objReportLibrary.Line1 = CSetting.GetValue("CompanyLine1");
                    objReportLibrary.Line2 = CSetting.GetValue("CompanyLine2");
                    objReportLibrary.Line3 = CSetting.GetValue("CompanyLine3");
                    objReportLibrary.Line4 = CSetting.GetValue("CompanyLine4");
                } else {
                    objReportLibrary.ReportLogo = NAKOzLibrary.Properties.Resources.dalnonix_logo_small;
                }
            } catch (Exception) { }
        }

        #region ---- ShowHide Filter Area
        /// <summary>
        /// Mirrors tcSelection.Visible; it starts true because the tab control starts shown.
        /// </summary>
        private bool isFilterVisible = true;

        /// <summary>
        /// The caller passes its own button so its text and icon can show the next action; the flag
        /// flips after the visibility change.
        /// </summary>
        public void ShowHideFilterButtonClicked(Button btnShowHideFilter) {
            if (isFilterVisible) {
                tcSelection.Visible = !isFilterVisible;
                btnShowHideFilter.Text = "Show Filter Area";
                btnShowHideFilter.Image = NAKOzLibrary.Properties.Resources.ico_restore;

            } else {
                tcSelection.Visible = !isFilterVisible;
                btnShowHideFilter.Text = "Hide Filter Area";
                btnShowHideFilter.Image = NAKOzLibrary.Properties.Resources.ico_hide;
            }
            isFilterVisible = !isFilterVisible;
        }
        #endregion

        #region ---- Designer ----
        private IContainer components = null;
        private Panel panel5;
        private Button btnPreview;
        private Button btnPrint;
        private Button btnExport;
        private GroupBox groupBox8;
        private Button btnJump;
        private TextBox txtJumpPage;
        private GroupBox groupBox3;
        private Label lblZoom;
        private Button btnZoomIn;
        private Button btnZoomOut;
        private GroupBox groupBox4;
        private Button btnPageNext;
        private Button btnPagePrevious;
        private Label lblCurrentPage;
        /// <summary>
        /// Tab 0 holds the loaded selection control; tab 1 holds the page orientation and ordering
        /// radios.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tcSelection;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        /// <summary>
        /// The preview all the navigation and zoom buttons act on; it fills whatever space the two
        /// top-docked areas leave.
        /// </summary>
        private PrintPreviewControl ppcPreview;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private GroupBox groupBox1;
        private RadioButton rbPortrait;
        private RadioButton rbLandscape;
        private GroupBox groupBox7;
        private RadioButton rbOrderSecondName;
        private RadioButton rbOrderSecondCode;
        private RadioButton rbOrderSecondDepartment;
        private GroupBox groupBox6;
        private RadioButton rbOrderFirstName;
        private RadioButton rbOrderFirstCode;
        private RadioButton rbOrderFirstDepartment;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tcSelection (151 high) and the button strip (50 high) dock to the top
        /// and ppcPreview fills the rest. ppcPreview is added first because WinForms docks the
        /// controls added last first, which leaves the fill control the remaining space.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucPrintArea));
            this.panel5 = new Panel();
            this.btnPreview = new Button();
            this.btnPrint = new Button();
            this.btnExport = new Button();
            this.groupBox8 = new GroupBox();
            this.btnJump = new Button();
            this.txtJumpPage = new TextBox();
            this.groupBox3 = new GroupBox();
            this.lblZoom = new Label();
            this.btnZoomIn = new Button();
            this.btnZoomOut = new Button();
            this.groupBox4 = new GroupBox();
            this.btnPageNext = new Button();
            this.btnPagePrevious = new Button();
            this.lblCurrentPage = new Label();
            this.tcSelection = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox7 = new GroupBox();
            this.rbOrderSecondName = new RadioButton();
            this.rbOrderSecondCode = new RadioButton();
            this.rbOrderSecondDepartment = new RadioButton();
            this.groupBox6 = new GroupBox();
            this.rbOrderFirstName = new RadioButton();
            this.rbOrderFirstCode = new RadioButton();
            this.rbOrderFirstDepartment = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.rbPortrait = new RadioButton();
            this.rbLandscape = new RadioButton();
            this.ppcPreview = new PrintPreviewControl();
            this.panel5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.tcSelection)).BeginInit();
            this.tcSelection.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.btnPreview);
            this.panel5.Controls.Add(this.btnPrint);
            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Controls.Add(this.groupBox8);
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Controls.Add(this.groupBox4);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 151);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(947, 50);
            this.panel5.TabIndex = 16;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = AnchorStyles.Right;
            this.btnPreview.BackColor = Color.White;
            this.btnPreview.Image = ((Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new Point(637, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(150, 45);
            this.btnPreview.TabIndex = 22;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Right;
            this.btnPrint.BackColor = Color.White;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new Point(793, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(150, 45);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Right;
            this.btnExport.BackColor = Color.White;
            this.btnExport.Image = ((Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExport.Location = new Point(481, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(150, 45);
            this.btnExport.TabIndex = 21;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = Color.Lavender;
            this.groupBox8.Controls.Add(this.btnJump);
            this.groupBox8.Controls.Add(this.txtJumpPage);
            this.groupBox8.Location = new Point(247, 1);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(91, 47);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Jump to Page:";
            // 
            // btnJump
            // 
            this.btnJump.BackColor = Color.White;
            this.btnJump.BackgroundImage = ((Image)(resources.GetObject("btnJump.BackgroundImage")));
            this.btnJump.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnJump.FlatAppearance.BorderSize = 0;
            this.btnJump.Location = new Point(55, 14);
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new Size(30, 30);
            this.btnJump.TabIndex = 1;
            this.btnJump.Text = "Go";
            this.btnJump.UseVisualStyleBackColor = false;
            this.btnJump.Click += new EventHandler(this.btnJump_Click);
            // 
            // txtJumpPage
            // 
            this.txtJumpPage.Location = new Point(7, 19);
            this.txtJumpPage.Name = "txtJumpPage";
            this.txtJumpPage.Size = new Size(43, 20);
            this.txtJumpPage.TabIndex = 0;
            this.txtJumpPage.Text = "1";
            this.txtJumpPage.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = Color.Lavender;
            this.groupBox3.Controls.Add(this.lblZoom);
            this.groupBox3.Controls.Add(this.btnZoomIn);
            this.groupBox3.Controls.Add(this.btnZoomOut);
            this.groupBox3.Location = new Point(4, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(98, 47);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zoom";
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new Point(31, 23);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(36, 18);
            this.lblZoom.TabIndex = 6;
            this.lblZoom.Text = "100%";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = Color.White;
            this.btnZoomIn.BackgroundImage = ((Image)(resources.GetObject("btnZoomIn.BackgroundImage")));
            this.btnZoomIn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZoomIn.FlatAppearance.BorderSize = 0;
            this.btnZoomIn.Location = new Point(66, 13);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new Size(30, 30);
            this.btnZoomIn.TabIndex = 2;
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = Color.White;
            this.btnZoomOut.BackgroundImage = ((Image)(resources.GetObject("btnZoomOut.BackgroundImage")));
            this.btnZoomOut.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZoomOut.FlatAppearance.BorderSize = 0;
            this.btnZoomOut.Location = new Point(2, 14);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new Size(30, 30);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new EventHandler(this.btnZoomOut_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = Color.Lavender;
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new Point(104, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(141, 47);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pages";
            // 
            // btnPageNext
            // 
            this.btnPageNext.BackColor = Color.White;
            this.btnPageNext.BackgroundImage = ((Image)(resources.GetObject("btnPageNext.BackgroundImage")));
            this.btnPageNext.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPageNext.FlatAppearance.BorderSize = 0;
            this.btnPageNext.Location = new Point(107, 13);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new Size(30, 30);
            this.btnPageNext.TabIndex = 4;
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.BackColor = Color.White;
            this.btnPagePrevious.BackgroundImage = ((Image)(resources.GetObject("btnPagePrevious.BackgroundImage")));
            this.btnPagePrevious.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPagePrevious.FlatAppearance.BorderSize = 0;
            this.btnPagePrevious.Location = new Point(4, 13);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new Size(30, 30);
            this.btnPagePrevious.TabIndex = 3;
            this.btnPagePrevious.UseVisualStyleBackColor = false;
            this.btnPagePrevious.Click += new EventHandler(this.btnPagePrevious_Click);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new Point(34, 19);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new Size(72, 18);
            this.lblCurrentPage.TabIndex = 1;
            this.lblCurrentPage.Text = "- of -";
            this.lblCurrentPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tcSelection
            // 
            this.tcSelection.Appearance.BackColor = Color.White;
            this.tcSelection.Appearance.Options.UseBackColor = true;
            this.tcSelection.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcSelection.AppearancePage.HeaderActive.BorderColor = Color.FromArgb(65, 110, 120);
            this.tcSelection.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcSelection.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.tcSelection.Dock = DockStyle.Top;
            this.tcSelection.Location = new Point(0, 0);
            this.tcSelection.Name = "tcSelection";
            this.tcSelection.PaintStyleName = "PropertyView";
            this.tcSelection.SelectedTabPage = this.tabPage1;
            this.tcSelection.Size = new Size(947, 151);
            this.tcSelection.TabIndex = 15;
            this.tcSelection.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.tabPage1,
                this.tabPage2});
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(945, 130);
            this.tabPage1.Text = "Report Settings";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(945, 130);
            this.tabPage2.Text = "Page Settings";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbOrderSecondName);
            this.groupBox7.Controls.Add(this.rbOrderSecondCode);
            this.groupBox7.Controls.Add(this.rbOrderSecondDepartment);
            this.groupBox7.Dock = DockStyle.Left;
            this.groupBox7.Location = new Point(238, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(125, 130);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Then Order By:";
            // 
            // rbOrderSecondName
            // 
            this.rbOrderSecondName.AutoSize = true;
            this.rbOrderSecondName.Location = new Point(6, 65);
            this.rbOrderSecondName.Name = "rbOrderSecondName";
            this.rbOrderSecondName.Size = new Size(102, 17);
            this.rbOrderSecondName.TabIndex = 5;
            this.rbOrderSecondName.Text = "Employee Name";
            this.rbOrderSecondName.UseVisualStyleBackColor = true;
            // 
            // rbOrderSecondCode
            // 
            this.rbOrderSecondCode.AutoSize = true;
            this.rbOrderSecondCode.Checked = true;
            this.rbOrderSecondCode.Location = new Point(6, 42);
            this.rbOrderSecondCode.Name = "rbOrderSecondCode";
            this.rbOrderSecondCode.Size = new Size(99, 17);
            this.rbOrderSecondCode.TabIndex = 4;
            this.rbOrderSecondCode.TabStop = true;
            this.rbOrderSecondCode.Text = "Employee Code";
            this.rbOrderSecondCode.UseVisualStyleBackColor = true;
            // 
            // rbOrderSecondDepartment
            // 
            this.rbOrderSecondDepartment.AutoSize = true;
            this.rbOrderSecondDepartment.Location = new Point(6, 19);
            this.rbOrderSecondDepartment.Name = "rbOrderSecondDepartment";
            this.rbOrderSecondDepartment.Size = new Size(80, 17);
            this.rbOrderSecondDepartment.TabIndex = 3;
            this.rbOrderSecondDepartment.Text = "Department";
            this.rbOrderSecondDepartment.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbOrderFirstName);
            this.groupBox6.Controls.Add(this.rbOrderFirstCode);
            this.groupBox6.Controls.Add(this.rbOrderFirstDepartment);
            this.groupBox6.Dock = DockStyle.Left;
            this.groupBox6.Location = new Point(107, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(131, 130);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Primarily Order By:";
            // 
            // rbOrderFirstName
            // 
            this.rbOrderFirstName.AutoSize = true;
            this.rbOrderFirstName.Location = new Point(10, 65);
            this.rbOrderFirstName.Name = "rbOrderFirstName";
            this.rbOrderFirstName.Size = new Size(102, 17);
            this.rbOrderFirstName.TabIndex = 2;
            this.rbOrderFirstName.Text = "Employee Name";
            this.rbOrderFirstName.UseVisualStyleBackColor = true;
            // 
            // rbOrderFirstCode
            // 
            this.rbOrderFirstCode.AutoSize = true;
            this.rbOrderFirstCode.Location = new Point(10, 42);
            this.rbOrderFirstCode.Name = "rbOrderFirstCode";
            this.rbOrderFirstCode.Size = new Size(99, 17);
            this.rbOrderFirstCode.TabIndex = 1;
            this.rbOrderFirstCode.Text = "Employee Code";
            this.rbOrderFirstCode.UseVisualStyleBackColor = true;
            // 
            // rbOrderFirstDepartment
            // 
            this.rbOrderFirstDepartment.AutoSize = true;
            this.rbOrderFirstDepartment.Checked = true;
            this.rbOrderFirstDepartment.Location = new Point(10, 19);
            this.rbOrderFirstDepartment.Name = "rbOrderFirstDepartment";
            this.rbOrderFirstDepartment.Size = new Size(80, 17);
            this.rbOrderFirstDepartment.TabIndex = 0;
            this.rbOrderFirstDepartment.TabStop = true;
            this.rbOrderFirstDepartment.Text = "Department";
            this.rbOrderFirstDepartment.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbPortrait);
            this.groupBox1.Controls.Add(this.rbLandscape);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(107, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Page Type";
            // 
            // rbPortrait
            // 
            this.rbPortrait.AutoSize = true;
            this.rbPortrait.Location = new Point(11, 42);
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.Size = new Size(58, 17);
            this.rbPortrait.TabIndex = 1;
            this.rbPortrait.Text = "Portrait";
            this.rbPortrait.UseVisualStyleBackColor = true;
            // 
            // rbLandscape
            // 
            this.rbLandscape.AutoSize = true;
            this.rbLandscape.Checked = true;
            this.rbLandscape.Location = new Point(11, 19);
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.Size = new Size(78, 17);
            this.rbLandscape.TabIndex = 0;
            this.rbLandscape.TabStop = true;
            this.rbLandscape.Text = "Landscape";
            this.rbLandscape.UseVisualStyleBackColor = true;
            // 
            // ppcPreview
            // 
            this.ppcPreview.Dock = DockStyle.Fill;
            this.ppcPreview.Location = new Point(0, 201);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new Size(947, 388);
            this.ppcPreview.TabIndex = 17;
            // 
            // ucPrintArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ppcPreview);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.tcSelection);
            this.Name = "ucPrintArea";
            this.Size = new Size(947, 589);
            this.panel5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.tcSelection)).EndInit();
            this.tcSelection.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
