/*
 * Tests that CFileSync uploads waiting employee documents to a local FTP server. For each test,
 * the constructor saves a user and makes it current. It then picks a free loopback port and starts
 * pyftpdlib with a login and write access, rooted in a new temporary folder. After waiting until
 * that port accepts connections, it writes the FTP settings. AddDocument creates a file record
 * linked to an employee and writes its content, and Dispose stops the server and deletes its root.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IXLEVEX.Class.CustomEntities;
using MelroDex;
using Xunit;

namespace IXLEVEX.Tests
{
    // Part 007: CFileSync uploads the documents waiting for the signed-in user to an FTP
    // server (pyftpdlib on a free loopback port, named in the Leave_FTP settings).
    public class DocumentsTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// Each test instance gets its own FTP root.
        /// </summary>
        private readonly string m_sFtpRoot = Path.Combine(Path.GetTempPath(), "ixlevex-ftp-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_objFtp;

        public DocumentsTests(TestDatabase database)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Firstname = "Document";
            objUser.Lastname = "Clerk";
            objUser.Username = "documents";
            objUser.Save();
            // Assigned directly rather than through g_Login.Login.
            g_Login.CurrentUser = objUser;

            // Port 0 makes the OS choose a free port; the listener is stopped so pyftpdlib can
            // bind that port.
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int iPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            Directory.CreateDirectory(m_sFtpRoot);
            // Flags: -i bind address, -p port, -u/-P login, -w write permission, -d served
            // directory.
            m_objFtp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + iPort + " -u docs -P secret -w -d " + m_sFtpRoot) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained asynchronously with an empty handler, so
            // the server's log output cannot fill the pipe and stall it.
            m_objFtp.ErrorDataReceived += (s, e) => { };
            m_objFtp.BeginErrorReadLine();
            // The sleep in the iterator runs after each failed attempt: at most 50 tries, about
            // five seconds; if none succeeds the loop just ends.
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                // The break inside using leaves the loop once a connection succeeds; a
                // SocketException means the server is not listening yet.
                try { using (new TcpClient("127.0.0.1", iPort)) break; } catch (SocketException) { }
            }

            CSetting.Leave_FTPAddress = "127.0.0.1";
            CSetting.Leave_FTPUsername = "docs";
            CSetting.Leave_FTPPassword = "secret";
            CSetting.Leave_FTPPort = iPort.ToString();
        }

        public void Dispose()
        {
            // WaitForExit makes sure the server has ended before its root folder is deleted.
            m_objFtp.Kill();
            m_objFtp.WaitForExit();
            Directory.Delete(m_sFtpRoot, true);
        }

        private static CLanvatiaFile AddDocument(CLanvatiaEmployee objEmployee, string sFileName, string sText)
        {
            CLanvatiaFile objFile = new CLanvatiaFile();
            // For "contract.txt": Name "contract", ZipFileName "contract.txt.zip",
            // EncryptedFileName "contract.txt.enc".
            objFile.Name = Path.GetFileNameWithoutExtension(sFileName);
            objFile.Description = "";
            objFile.FileName = sFileName;
            objFile.ZipFileName = sFileName + ".zip";
            objFile.EncryptedFileName = sFileName + ".enc";
            // IsUploaded false is what places the file among those waiting to sync.
            objFile.IsUploaded = false;
            objFile.DateAdded = objFile.DateLastModified = DateTime.Now;
            objFile.FileVersion = 1;
            objFile.Save();
            // The link row is saved after both the employee and the file have IDs.
            new CLanvatiaEmployeeLanvatiaFile(objEmployee.LanvatiaEmployeeID, objFile.LanvatiaFileID).Save();
            objFile.LanvatiaEmployee = objEmployee;
            Directory.CreateDirectory(objFile.PathToDirectory);
            File.WriteAllText(objFile.StandardFilePath, sText);
            objFile.CreateHistory();
            return objFile;
        }

        // Two documents added for an employee are zipped, encrypted and uploaded into
        // EmployeeDocuments/LanvatiaEmployee_<id>/, marked uploaded, and nothing is left to sync.
        [Fact]
        public void FileSync_UploadsTwoWaitingFilesAndMarksBoth()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.FirstnameAndSurname = "Doc Owner";
            objEmployee.Save();
            AddDocument(objEmployee, "contract.txt", "contract of employment");
            AddDocument(objEmployee, "id.txt", "identity document");

            CFileSync objSync = new CFileSync();
            Assert.True(objSync.HasFilesToSync);
            Assert.Equal(2, objSync.TotalFilesToUpload);

            // The worker is never started; WorkerReportsProgress is true so that any
            // ReportProgress call from UploadFile does not throw.
            BackgroundWorker bwUpload = new BackgroundWorker();
            bwUpload.WorkerReportsProgress = true;
            // Uploads run one after another on the test thread.
            foreach (CLanvatiaFile objFile in objSync.FilesForUpload)
                objSync.UploadFile(objFile, bwUpload);

            Assert.False(objSync.HasFilesToSync);
            // For an employee ID of 3, this is EmployeeDocuments/LanvatiaEmployee_3 under the FTP
            // root.
            string sFolder = Path.Combine(m_sFtpRoot, "EmployeeDocuments", "LanvatiaEmployee_" + objEmployee.LanvatiaEmployeeID);
            foreach (string sName in new[] { "contract.txt.enc", "id.txt.enc" })
            {
                FileInfo objUploaded = new FileInfo(Path.Combine(sFolder, sName));
                Assert.True(objUploaded.Exists, sName);
                // The content is encrypted, so only a non-empty length is checked.
                Assert.True(objUploaded.Length > 0);
            }
            // The query reads every file row in the shared database, so rows left by other tests
            // must also be uploaded.
            foreach (CLanvatiaFile objFile in new CLanvatiaFileList("select * from tblLanvatiaFile"))
                Assert.True(objFile.IsUploaded);
        }
    }
}
