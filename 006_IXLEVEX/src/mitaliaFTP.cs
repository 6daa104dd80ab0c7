using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace LanvatiaNetworkAdapter
{
    /// <summary>
    /// FTP client of the maker's network library, on FtpWebRequest, used for the employee
    /// portraits: one folder check, folder creation, and whole-file upload and download. Remote
    /// paths are relative to the log-on directory; '\' in them counts as '/'. Progress (percent
    /// of the file moved) goes to the given BackgroundWorker when it reports progress.
    /// </summary>
    public class mitaliaFTP
    {
        private const int BLOCK_SIZE = 8192;

        private readonly string m_sAddress;
        private readonly int m_iPort;
        private readonly NetworkCredential m_objCredential;
        private readonly BackgroundWorker m_objWorker;

        public mitaliaFTP(string sAddress, string sUsername, string sPassword, BackgroundWorker objWorker)
            : this(sAddress, sUsername, sPassword, objWorker, "")
        {
        }

        /// <summary>
        /// An empty or unreadable port means the FTP default, 21.
        /// </summary>
        public mitaliaFTP(string sAddress, string sUsername, string sPassword, BackgroundWorker objWorker, string sPort)
        {
            m_sAddress = sAddress;
            int iPort;
            m_iPort = int.TryParse(sPort, out iPort) && iPort > 0 ? iPort : 21;
            m_objCredential = new NetworkCredential(sUsername, sPassword);
            m_objWorker = objWorker;
        }

        /// <summary>
        /// True when the directory can be listed on the server given by address and credentials.
        /// </summary>
        public bool FtpDirectoryExists(string sDirectory, string sAddress, string sUsername, string sPassword)
        {
            try
            {
                FtpWebRequest objRequest = CreateRequest(GetUri(sAddress, m_iPort, sDirectory + "/"), new NetworkCredential(sUsername, sPassword));
                objRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
                {
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void MakeDir(string sDirectory)
        {
            FtpWebRequest objRequest = CreateRequest(GetUri(m_sAddress, m_iPort, sDirectory), m_objCredential);
            objRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// Stores the local file as sRemoteName in sDirectory (empty: the log-on directory).
        /// </summary>
        public void UploadFile(string sLocalPath, string sRemoteName, string sDirectory)
        {
            string sRemotePath = string.IsNullOrEmpty(sDirectory) ? sRemoteName : sDirectory + "/" + sRemoteName;
            FtpWebRequest objRequest = CreateRequest(GetUri(m_sAddress, m_iPort, sRemotePath), m_objCredential);
            objRequest.Method = WebRequestMethods.Ftp.UploadFile;
            using (FileStream objLocal = File.OpenRead(sLocalPath))
            {
                using (Stream objRemote = objRequest.GetRequestStream())
                {
                    Copy(objLocal, objRemote, objLocal.Length);
                }
            }
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// Writes the remote file to sLocalPath, replacing a file already there.
        /// </summary>
        public void DownloadFile(string sLocalPath, string sRemotePath)
        {
            FtpWebRequest objRequest = CreateRequest(GetUri(m_sAddress, m_iPort, sRemotePath), m_objCredential);
            objRequest.Method = WebRequestMethods.Ftp.DownloadFile;
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
                using (Stream objRemote = objResponse.GetResponseStream())
                {
                    using (FileStream objLocal = File.Create(sLocalPath))
                    {
                        Copy(objRemote, objLocal, objResponse.ContentLength);
                    }
                }
            }
        }

        private void Copy(Stream objFrom, Stream objTo, long lngLength)
        {
            byte[] arrBuffer = new byte[BLOCK_SIZE];
            long lngDone = 0;
            int iRead;
            while ((iRead = objFrom.Read(arrBuffer, 0, arrBuffer.Length)) > 0)
            {
                objTo.Write(arrBuffer, 0, iRead);
                lngDone += iRead;
                if (m_objWorker != null && m_objWorker.WorkerReportsProgress && lngLength > 0)
                {
                    m_objWorker.ReportProgress((int)Math.Min(100, lngDone * 100 / lngLength));
                }
            }
        }

        private static FtpWebRequest CreateRequest(Uri objUri, NetworkCredential objCredential)
        {
            FtpWebRequest objRequest = (FtpWebRequest)WebRequest.Create(objUri);
            objRequest.Credentials = objCredential;
            objRequest.UseBinary = true;
            objRequest.KeepAlive = false;
            return objRequest;
        }

        /// <summary>
        /// The address may be a host name or an ftp:// URL; a port in the URL wins over iPort.
        /// </summary>
        private static Uri GetUri(string sAddress, int iPort, string sPath)
        {
            string sServer = sAddress.Trim();
            if (!sServer.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
            {
                sServer = "ftp://" + sServer;
            }
            UriBuilder objBuilder = new UriBuilder(sServer.TrimEnd('/'));
            if (objBuilder.Uri.IsDefaultPort)
            {
                objBuilder.Port = iPort;
            }
            objBuilder.Path = objBuilder.Path.TrimEnd('/') + "/" + sPath.Replace('\\', '/').TrimStart('/');
            return objBuilder.Uri;
        }
    }
}
