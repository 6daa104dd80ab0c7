/*
 * Gathers the current user's document records that are not yet uploaded and sends each one to an
 * FTP server. ReloadLists rebuilds the pending list and raises ListsReloaded, and HasFilesToSync
 * calls it on every read. UploadFile picks a server folder from the record's links. DoFileUpload
 * then compresses and encrypts the local file, connects and moves into a folder for the employee,
 * streams the file while reporting progress through a BackgroundWorker, and marks the record
 * uploaded.
 */
using System;
using System.Collections.Generic;
using IXLEVEX;
using IXLEVEX.Class;
using System.ComponentModel;
using System.Linq;
using System.IO;
using IXLEVEX_FTP;
using System.Windows.Forms;

namespace MelroDex
{
    public class CFileSync
    {
        /// <summary>
        /// Stays null until ReloadLists runs with a logged-in user; TotalFilesToUpload and
        /// IsFilesToUpload both treat null as an empty list.
        /// </summary>
        private List<CLanvatiaFile> lstFilesForUpload;

        /// <summary>
        /// Raised after each successful rebuild of the pending list, which happens only when a user
        /// is logged in.
        /// </summary>
        public event Action ListsReloaded;

        public CFileSync()
        {
        }

        /// <summary>
        /// Get the list of all the files that need to be uploaded to the Server.
        /// </summary>
        public List<CLanvatiaFile> FilesForUpload
        {
            get { return lstFilesForUpload; }
        }

        /// <summary>
        /// Get the total number of files that need to be synchronised.
        /// </summary>
        public int TotalFilesToSync
        {
            // Equals the upload count, since uploading is the only kind of synchronisation this
            // class performs.
            get { return TotalFilesToUpload; }
        }

        /// <summary>
        /// Get the Total Number of files that needs to be uploaded to the Server.
        /// </summary>
        public int TotalFilesToUpload
        {
            get
            {
                if (lstFilesForUpload != null)
                {
                    return lstFilesForUpload.Count;
                }
                return 0;
            }
        }

        public bool HasFilesToSync
        {
            get
            {
                // Reading this property queries the database again and raises ListsReloaded, so
                // each check also refreshes FilesForUpload.
                ReloadLists();
                if (IsFilesToUpload())
                {
                    return true;
                }

                return false;
            }
        }

        #region Supporting Functions - Do Not Use

        private bool IsFilesToUpload()
        {
            if (lstFilesForUpload != null && lstFilesForUpload.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Public Functions

        public void ReloadLists()
        {
            // With no current user nothing is rebuilt, and the previous list, or null, is kept.
            if (IXLEVEX.Class.CustomEntities.g_Login.CurrentUser != null)
            {

                lstFilesForUpload = new List<CLanvatiaFile>();

                // Selects records with IsUploaded = 0 that have at least one log row for the
                // current user. For example, user 7 gets every pending file logged with
                // LanvatiaUserID = 7.
                CLanvatiaFileList objFilesForUpload = new CLanvatiaFileList("select * from tblLanvatiaFile" +
                "\r\nwhere exists " +
                "\r\n(" +
                "\r\nselect LanvatiaFileID from tblLanvatiaFileLog where tblLanvatiaFileLog.LanvatiaFileID = tblLanvatiaFile.LanvatiaFileID and LanvatiaUserID = " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + "\r\n" +
                ") and IsUploaded = 0\r\n");

                foreach (CLanvatiaFile objLanvatiaFile in objFilesForUpload)
                {
                    lstFilesForUpload.Add(objLanvatiaFile);
                }

                if (ListsReloaded != null)
                {
                    ListsReloaded.Invoke();
                }
            }
        }

        #endregion

        #region FTP Upload Functions

        public bool UploadFile(CLanvatiaFile objLanvatiaFile, BackgroundWorker bwUploadWorker)
        {
            // Leave links take precedence, so a file linked to both a leave and an employee goes
            // under LeaveDocuments. A file with neither link is skipped.
            if (objLanvatiaFile.LeaveLanvatiaFiles.Count > 0)
            {
                DoFileUpload(objLanvatiaFile, "LeaveDocuments", bwUploadWorker);
            }
            else if(objLanvatiaFile.LanvatiaEmployeeLanvatiaFiles.Count > 0) 
            {
                DoFileUpload(objLanvatiaFile, "EmployeeDocuments", bwUploadWorker);
            }

            return true;

        }

        public bool DoFileUpload(CLanvatiaFile objLanvatiaFile, string sSubDirectory, BackgroundWorker bwUploadWorker)
        {
            CLanvatiaEmployee objEmployee = null;

            if (objLanvatiaFile.LeaveLanvatiaFiles.Count > 0)
            {
                // For leave documents the employee is reached through the leave on the link whose
                // file ID matches this record.
                objEmployee = objLanvatiaFile.LeaveLanvatiaFiles.First(x => x.LanvatiaFileID == objLanvatiaFile.LanvatiaFileID).Leave.LanvatiaEmployee;
            }
            else if (objLanvatiaFile.LanvatiaEmployeeLanvatiaFiles.Count > 0)
            {
                objEmployee = objLanvatiaFile.LanvatiaEmployeeLanvatiaFiles.First().LanvatiaEmployee;
            }

            // Each employee gets a folder of their own, for example LanvatiaEmployee_42 for
            // employee ID 42, both locally and on the server.
            string sFinalDirectory = "LanvatiaEmployee_" + objEmployee.LanvatiaEmployeeID;

            // The local source sits under the application folder, for example
            // StartupPath\Documents\LeaveDocuments\LanvatiaEmployee_42\. The same two folder names
            // are created on the server.
            string sActualFilePath = Application.StartupPath + "\\Documents\\" + sSubDirectory + "\\" + sFinalDirectory + "\\";

            // Compression and encryption run before any connection is made. If either throws, a
            // message is shown and false is returned without contacting the server.
            if (VerifyFileStatus(objLanvatiaFile, sActualFilePath))
            {
                LanvatiaFTP objLanvatiaFTP = GetLeaveFTP(bwUploadWorker, sSubDirectory, sFinalDirectory, objLanvatiaFile);
                if (objLanvatiaFTP != null)
                {
                    try
                    {
                        objLanvatiaFTP.OpenUpload(sActualFilePath + objLanvatiaFile.UploadAsFileName, objLanvatiaFile.UploadAsFileName, false);
                        // The first report carries the file size tagged "KiloBytesTotal" so a
                        // listener can scale its progress. Each following chunk reports the
                        // running total tagged "KiloBytesCurrent", and the loop stops once
                        // DoUpload returns zero or less.
                        bwUploadWorker.ReportProgress(Convert.ToInt32(objLanvatiaFTP.FileSize), "KiloBytesTotal");
                        while (objLanvatiaFTP.DoUpload() > 0)
                        {
                            bwUploadWorker.ReportProgress(Convert.ToInt32(objLanvatiaFTP.BytesTotal), "KiloBytesCurrent");
                        }

                        // The record is flagged only after the transfer loop finishes. Saving it
                        // keeps the next ReloadLists from picking it up again, and afterwards a
                        // download version is created.
                        objLanvatiaFile.IsUploaded = true;
                        objLanvatiaFile.Save();
                        objLanvatiaFile.CreateUserDownloadVersion();

                    }
                    catch (Exception)
                    {
                    }
                }
              
            }
            else
            {
                IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("File Access Denied", "LANVATIA was unable to compress and encrypt the file " + objLanvatiaFile.FileName + ". Please make sure the document is closed and try again.");
                return false;
            }

            return false;
        }

        private bool VerifyFileStatus(CLanvatiaFile objLanvatiaFile, string sPath)
        {
            try
            {
                // Both steps act on the record itself. An exception from either one makes the
                // method return false instead of throwing.
                CDocumentControl.CompressFile(objLanvatiaFile);
            }
            catch
            {
                return false;
            }

            try
            {
                CDocumentControl.EncryptFile(objLanvatiaFile);
            }
            catch
            {
                return false;
            }


            return true;
        }


        private LanvatiaFTP GetLeaveFTP(BackgroundWorker bwFinal, string sSubDir, string sFinalDirectory, CLanvatiaFile objLanvatiaFile)
        {
            // Server details come from the Leave_ FTP settings, and these are used for employee
            // documents too.
            string sFTPAddress = CSetting.Leave_FTPAddress;
            string sFTPUsername = CSetting.Leave_FTPUsername;
            string sFTPPassword = CSetting.Leave_FTPPassword;
            string sFTPPort = CSetting.Leave_FTPPort;

            try
            {
                // An empty port setting falls back to 21, the standard FTP port. A non-numeric
                // port throws and ends in the connection-failure message.
                LanvatiaFTP objLanvatiaFTP = new LanvatiaFTP(sFTPAddress, sFTPPort != "" ? int.Parse(sFTPPort) : 21,  sFTPUsername, sFTPPassword);
                objLanvatiaFTP.Connect();
                GoToFinalDirectory(objLanvatiaFTP, sSubDir, sFinalDirectory);
                return objLanvatiaFTP;
            }
            catch (Exception)
            {
                IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Unable to connect to FTP", "LANVATIA was unable to connect with the FTP details you've provided. Please correct the settings and try again.");
                return null;
            }
        }

        /// <summary>
        /// Each level is created if needed and then entered, relative to the login's starting
        /// directory. After this the session sits in SubDir/EmployeeFolder, where OpenUpload writes
        /// the file.
        /// </summary>
        private void GoToFinalDirectory(LanvatiaFTP objLanvatiaFTP, string sSubDir, string sFinalDirectory)
        {
            if (!objLanvatiaFTP.DirectoryExists(sSubDir))
            {
                objLanvatiaFTP.MakeDir(sSubDir);
            }
            objLanvatiaFTP.ChangeDir(sSubDir);

            if (!objLanvatiaFTP.DirectoryExists(sFinalDirectory))
            {
                objLanvatiaFTP.MakeDir(sFinalDirectory);
            }
            objLanvatiaFTP.ChangeDir(sFinalDirectory);
        }

        #endregion

    }
}
