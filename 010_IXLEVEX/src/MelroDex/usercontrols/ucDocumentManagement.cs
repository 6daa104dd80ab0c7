/*
 * Lists one employee's documents and lets the user add, open and delete them. The list is rebuilt
 * from the link records after every change. Add becomes usable only once SetDocumentSettings has
 * supplied an employee. Each row keeps its file object in Tag, and that object is given the
 * current employee before PathToDirectory or StandardFilePath is read. Add saves the file record
 * before its link and then copies the file. Delete removes the dependent rows, then the record,
 * then the local copy.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IXLEVEX;

namespace MelroDex.usercontrols
{
    /// <summary>
    /// The documents of one employee. Add copies the chosen file into the employee's document
    /// folder (CLanvatiaFile.PathToDirectory), records it in tblLanvatiaFile as not uploaded,
    /// links it to the employee and writes a log row for the current user, so the document sync
    /// (CFileSync) uploads it. Open shows the local copy; Delete removes the record and its links.
    /// </summary>
    public class ucDocumentManagement : UserControl
    {
        /// <summary>
        /// This is null until SetDocumentSettings is called, and Add stays disabled while it is
        /// null.
        /// </summary>
        private CLanvatiaEmployee m_objEmployee;

        private IContainer components;
        private ListView lvDocuments;
        private ColumnHeader chName;
        private ColumnHeader chFileName;
        private ColumnHeader chDateAdded;
        private ColumnHeader chVersion;
        private ColumnHeader chUploaded;
        private Panel panButtons;
        private Button btnAdd;
        private Button btnOpen;
        private Button btnDelete;

        public ucDocumentManagement()
        {
            InitializeComponent();
            // Called here so that Add, Open and Delete all start disabled.
            SetButtons();
        }

        /// <summary>
        /// Shows the documents of the given employee.
        /// </summary>
        public void SetDocumentSettings(CLanvatiaEmployee objEmployee)
        {
            m_objEmployee = objEmployee;
            LoadDocuments();
        }

        private void LoadDocuments()
        {
            // Clearing drops the selection, and SetButtons at the end then disables Open and
            // Delete again.
            lvDocuments.Items.Clear();
            if (m_objEmployee != null)
            {
                // Rows come from the employee's link records. A link whose LanvatiaFile is null is
                // skipped rather than shown.
                CLanvatiaEmployeeLanvatiaFileList lstLinks = new CLanvatiaEmployeeLanvatiaFileList(CLanvatiaEmployeeLanvatiaFileList.FilterBy.LanvatiaEmployee, m_objEmployee.LanvatiaEmployeeID);
                foreach (CLanvatiaEmployeeLanvatiaFile objLink in lstLinks)
                {
                    CLanvatiaFile objFile = objLink.LanvatiaFile;
                    if (objFile == null)
                        continue;
                    // The employee is set on the file object before it is stored in Tag, so Open
                    // and Delete read its paths for this employee.
                    objFile.LanvatiaEmployee = m_objEmployee;

                    ListViewItem item = new ListViewItem(objFile.Name);
                    item.SubItems.Add(objFile.FileName);
                    item.SubItems.Add(objFile.DateAdded.ToString("yyyy/MM/dd HH:mm"));
                    item.SubItems.Add(objFile.FileVersion.ToString());
                    item.SubItems.Add(objFile.IsUploaded ? "Yes" : "No");
                    item.Tag = objFile;
                    lvDocuments.Items.Add(item);
                }
            }
            SetButtons();
        }

        private void SetButtons()
        {
            btnAdd.Enabled = m_objEmployee != null;
            btnOpen.Enabled = lvDocuments.SelectedItems.Count > 0;
            btnDelete.Enabled = lvDocuments.SelectedItems.Count > 0;
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected, and index 0 is that item.
        /// </summary>
        private CLanvatiaFile SelectedFile
        {
            get
            {
                if (lvDocuments.SelectedItems.Count > 0)
                    return lvDocuments.SelectedItems[0].Tag as CLanvatiaFile;
                return null;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All files (*.*)|*.*";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            string sFileName = Path.GetFileName(ofd.FileName);
            CLanvatiaFile objFile = new CLanvatiaFile();
            objFile.Name = Path.GetFileNameWithoutExtension(sFileName);
            objFile.Description = "";
            objFile.FileName = sFileName;
            // Both names are the original file name with a suffix, so report.pdf becomes
            // report.pdf.zip and report.pdf.enc. They are only recorded here, and no such files
            // are created.
            objFile.ZipFileName = sFileName + ".zip";
            objFile.EncryptedFileName = sFileName + ".enc";
            objFile.IsLocked = false;
            // A new document therefore shows in the list as version 1 with Uploaded set to No.
            objFile.IsUploaded = false;
            objFile.DateAdded = DateTime.Now;
            objFile.DateLastModified = DateTime.Now;
            objFile.FileVersion = 1;
            // The link on the next line uses LanvatiaFileID, so the file record is saved first.
            objFile.Save();

            // m_objEmployee is not null here, because Add is enabled only once an employee is set.
            new CLanvatiaEmployeeLanvatiaFile(m_objEmployee.LanvatiaEmployeeID, objFile.LanvatiaFileID).Save();
            objFile.LanvatiaEmployee = m_objEmployee;

            // CreateDirectory does nothing if the folder already exists. The copy overwrites any
            // file of the same name in that folder.
            Directory.CreateDirectory(objFile.PathToDirectory);
            File.Copy(ofd.FileName, objFile.StandardFilePath, true);
            // The log row is written last, after the copy has succeeded.
            objFile.CreateHistory();

            // Reloading shows the new row and resets the buttons.
            LoadDocuments();
        }

        /// <summary>
        /// This also handles a double-click on the list. With nothing selected it returns without
        /// doing anything.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            CLanvatiaFile objFile = SelectedFile;
            if (objFile == null)
                return;

            // Only the local copy is opened. A failure to start it is shown as a message instead
            // of being thrown.
            if (File.Exists(objFile.StandardFilePath))
            {
                try
                {
                    Process.Start(objFile.StandardFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The document could not be opened: " + ex.Message, "Open Document");
                }
            }
            else
            {
                MessageBox.Show("The document " + objFile.FileName + " is not on this computer.", "Open Document");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CLanvatiaFile objFile = SelectedFile;
            if (objFile == null)
                return;

            if (MessageBox.Show("Are you sure you want to delete the document " + objFile.Name + "?", "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The rows that refer to the file go first.
                foreach (CLanvatiaEmployeeLanvatiaFile objLink in objFile.LanvatiaEmployeeLanvatiaFiles)
                    objLink.Delete();
                foreach (CLanvatiaFileLog objLog in objFile.LanvatiaFileLogs)
                    objLog.Delete();
                foreach (CLanvatiaFileLanvatiaUserVersion objVersion in objFile.LanvatiaFileLanvatiaUserVersions)
                    objVersion.Delete();
                // The path is taken before the record is deleted, and the copy is removed only
                // afterwards. A failed record delete therefore leaves the file on disk.
                string sLocalFile = objFile.StandardFilePath;
                objFile.Delete();
                if (File.Exists(sLocalFile))
                    File.Delete(sLocalFile);
                LoadDocuments();
            }
        }

        /// <summary>
        /// Keeps Open and Delete in step with the current selection.
        /// </summary>
        private void lvDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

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
            this.lvDocuments = new ListView();
            this.chName = new ColumnHeader();
            this.chFileName = new ColumnHeader();
            this.chDateAdded = new ColumnHeader();
            this.chVersion = new ColumnHeader();
            this.chUploaded = new ColumnHeader();
            this.panButtons = new Panel();
            this.btnAdd = new Button();
            this.btnOpen = new Button();
            this.btnDelete = new Button();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDocuments
            // 
            this.lvDocuments.Columns.AddRange(new ColumnHeader[] { this.chName, this.chFileName, this.chDateAdded, this.chVersion, this.chUploaded });
            this.lvDocuments.Dock = DockStyle.Fill;
            this.lvDocuments.FullRowSelect = true;
            this.lvDocuments.HideSelection = false;
            this.lvDocuments.MultiSelect = false;
            this.lvDocuments.Name = "lvDocuments";
            this.lvDocuments.View = View.Details;
            this.lvDocuments.SelectedIndexChanged += new EventHandler(this.lvDocuments_SelectedIndexChanged);
            this.lvDocuments.DoubleClick += new EventHandler(this.btnOpen_Click);
            this.chName.Text = "Name";
            this.chName.Width = 200;
            this.chFileName.Text = "File Name";
            this.chFileName.Width = 200;
            this.chDateAdded.Text = "Date Added";
            this.chDateAdded.Width = 120;
            this.chVersion.Text = "Version";
            this.chVersion.Width = 60;
            this.chUploaded.Text = "Uploaded";
            this.chUploaded.Width = 70;
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnAdd);
            this.panButtons.Controls.Add(this.btnOpen);
            this.panButtons.Controls.Add(this.btnDelete);
            this.panButtons.Dock = DockStyle.Top;
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new Size(600, 36);
            this.btnAdd.Location = new Point(6, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 25);
            this.btnAdd.Text = "Add Document";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnOpen.Location = new Point(112, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(100, 25);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnDelete.Location = new Point(218, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // ucDocumentManagement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lvDocuments);
            this.Controls.Add(this.panButtons);
            this.Name = "ucDocumentManagement";
            this.Size = new Size(600, 400);
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
