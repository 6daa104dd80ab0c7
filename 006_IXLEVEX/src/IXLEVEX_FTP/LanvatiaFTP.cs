using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace IXLEVEX_FTP
{
    /// <summary>
    /// FTP client of the maker's FTP library, on FtpWebRequest. It keeps a current directory
    /// (ChangeDir) and moves one file at a time in chunks: OpenDownload/DoDownload and
    /// OpenUpload/DoUpload, where Do... returns the bytes moved by that call (0 when the file is
    /// done), BytesTotal the bytes moved so far and FileSize the size of the file.
    /// </summary>
    public class LanvatiaFTP
    {
        private const int BLOCK_SIZE = 8192;

        private readonly string m_sServer;
        private readonly int m_iPort;
        private readonly NetworkCredential m_objCredential;
        private readonly List<string> m_lstPath = new List<string>();

        private Stream m_objRemoteStream;
        private Stream m_objLocalStream;
        private FtpWebResponse m_objResponse;
        private FtpWebRequest m_objUploadRequest;
        private readonly byte[] m_arrBuffer = new byte[BLOCK_SIZE];

        public long FileSize { get; private set; }
        public long BytesTotal { get; private set; }

        public LanvatiaFTP(string sServer, int iPort, string sUser, string sPassword)
        {
            m_sServer = sServer;
            m_iPort = iPort;
            m_objCredential = new NetworkCredential(sUser, sPassword);
        }

        #region Connection and directories

        /// <summary>
        /// Logs on and lists the start directory; throws when the server can not be reached or
        /// refuses the user.
        /// </summary>
        public void Connect()
        {
            ListNames();
        }

        /// <summary>
        /// Changes the current directory, relative to the current one ("/" goes back to the start
        /// directory, ".." one level up).
        /// </summary>
        public void ChangeDir(string sDirectory)
        {
            if (sDirectory.StartsWith("/"))
            {
                m_lstPath.Clear();
            }
            foreach (string sPart in sDirectory.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (sPart == "..")
                {
                    if (m_lstPath.Count > 0) m_lstPath.RemoveAt(m_lstPath.Count - 1);
                }
                else if (sPart != ".")
                {
                    m_lstPath.Add(sPart);
                }
            }
        }

        public void MakeDir(string sDirectory)
        {
            FtpWebRequest request = CreateRequest(sDirectory, WebRequestMethods.Ftp.MakeDirectory);
            request.GetResponse().Close();
        }

        /// <summary>
        /// Whether the current directory holds an entry of that name.
        /// </summary>
        public bool DirectoryExists(string sDirectory)
        {
            foreach (string sName in ListNames())
            {
                if (string.Equals(sName, sDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private List<string> ListNames()
        {
            List<string> lstNames = new List<string>();
            FtpWebRequest request = CreateRequest("", WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string sLine;
                while ((sLine = reader.ReadLine()) != null)
                {
                    sLine = sLine.Trim().TrimEnd('/');
                    if (sLine != "")
                    {
                        // Some servers answer with paths rather than bare names.
                        lstNames.Add(sLine.Substring(sLine.LastIndexOf('/') + 1));
                    }
                }
            }
            return lstNames;
        }

        #endregion

        #region Download

        /// <summary>
        /// Starts the download of a file of the current directory to sLocalFile. With blnResume an
        /// existing local file is continued from its end, otherwise it is replaced.
        /// </summary>
        public void OpenDownload(string sRemoteFile, string sLocalFile, bool blnResume)
        {
            CloseTransfer();
            BytesTotal = 0;

            FileSize = GetRemoteFileSize(sRemoteFile);

            long lOffset = 0;
            if (blnResume && File.Exists(sLocalFile))
            {
                lOffset = new FileInfo(sLocalFile).Length;
            }

            FtpWebRequest request = CreateRequest(sRemoteFile, WebRequestMethods.Ftp.DownloadFile);
            request.ContentOffset = lOffset;
            m_objLocalStream = new FileStream(sLocalFile, lOffset > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write);
            m_objResponse = (FtpWebResponse)request.GetResponse();
            m_objRemoteStream = m_objResponse.GetResponseStream();
            BytesTotal = lOffset;
        }

        /// <summary>
        /// Moves the next block of the download; returns the bytes received, 0 when done.
        /// </summary>
        public long DoDownload()
        {
            int iRead = m_objRemoteStream.Read(m_arrBuffer, 0, m_arrBuffer.Length);
            if (iRead > 0)
            {
                m_objLocalStream.Write(m_arrBuffer, 0, iRead);
                BytesTotal += iRead;
            }
            else
            {
                CloseTransfer();
            }
            return iRead;
        }

        #endregion

        #region Upload

        /// <summary>
        /// Starts the upload of sLocalFile into the current directory as sRemoteFile. With
        /// blnResume the local file is appended to the remote one from the remote file's size.
        /// </summary>
        public void OpenUpload(string sLocalFile, string sRemoteFile, bool blnResume)
        {
            CloseTransfer();
            BytesTotal = 0;

            long lOffset = 0;
            if (blnResume)
            {
                try
                {
                    lOffset = Math.Max(0, GetRemoteFileSize(sRemoteFile));
                }
                catch (WebException)
                {
                    // No remote file yet: upload it whole.
                }
            }

            m_objLocalStream = new FileStream(sLocalFile, FileMode.Open, FileAccess.Read);
            FileSize = m_objLocalStream.Length;
            m_objLocalStream.Seek(lOffset, SeekOrigin.Begin);
            BytesTotal = lOffset;

            m_objUploadRequest = CreateRequest(sRemoteFile, lOffset > 0 ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile);
            m_objRemoteStream = m_objUploadRequest.GetRequestStream();
        }

        /// <summary>
        /// Moves the next block of the upload; returns the bytes sent, 0 when done.
        /// </summary>
        public long DoUpload()
        {
            int iRead = m_objLocalStream.Read(m_arrBuffer, 0, m_arrBuffer.Length);
            if (iRead > 0)
            {
                m_objRemoteStream.Write(m_arrBuffer, 0, iRead);
                BytesTotal += iRead;
            }
            else
            {
                // Closing the data stream ends the transfer; the response confirms it.
                m_objRemoteStream.Close();
                m_objRemoteStream = null;
                m_objResponse = (FtpWebResponse)m_objUploadRequest.GetResponse();
                CloseTransfer();
            }
            return iRead;
        }

        #endregion

        /// <summary>
        /// The size of a file of the current directory: SIZE, or, where the server refuses SIZE
        /// (Mono sends it without switching to binary mode), the size column of its LIST line
        /// (Unix "-rw-r--r-- 1 owner group SIZE ..." or DOS "date time SIZE name").
        /// </summary>
        private long GetRemoteFileSize(string sRemoteFile)
        {
            try
            {
                FtpWebRequest sizeRequest = CreateRequest(sRemoteFile, WebRequestMethods.Ftp.GetFileSize);
                using (FtpWebResponse sizeResponse = (FtpWebResponse)sizeRequest.GetResponse())
                {
                    return sizeResponse.ContentLength;
                }
            }
            catch (WebException)
            {
                FtpWebRequest listRequest = CreateRequest(sRemoteFile, WebRequestMethods.Ftp.ListDirectoryDetails);
                using (FtpWebResponse listResponse = (FtpWebResponse)listRequest.GetResponse())
                using (StreamReader reader = new StreamReader(listResponse.GetResponseStream()))
                {
                    string sLine = reader.ReadLine();
                    if (sLine == null)
                    {
                        throw;
                    }
                    string[] arrParts = sLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    return long.Parse(arrParts[sLine.StartsWith("-") ? 4 : 2]);
                }
            }
        }

        private FtpWebRequest CreateRequest(string sName, string sMethod)
        {
            List<string> lstParts = new List<string>(m_lstPath);
            if (sName != "") lstParts.Add(sName);
            List<string> lstEscaped = lstParts.ConvertAll(s => Uri.EscapeDataString(s));
            string sUri = "ftp://" + m_sServer + ":" + m_iPort + "/" + string.Join("/", lstEscaped.ToArray());
            if (sName == "" && lstParts.Count > 0) sUri += "/";

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(sUri));
            request.Method = sMethod;
            request.Credentials = m_objCredential;
            request.UseBinary = true;
            request.UsePassive = true;
            request.KeepAlive = false;
            return request;
        }

        private void CloseTransfer()
        {
            if (m_objRemoteStream != null) { m_objRemoteStream.Close(); m_objRemoteStream = null; }
            if (m_objLocalStream != null) { m_objLocalStream.Close(); m_objLocalStream = null; }
            if (m_objResponse != null) { m_objResponse.Close(); m_objResponse = null; }
            m_objUploadRequest = null;
        }
    }
}
