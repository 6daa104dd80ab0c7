using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using IXLEVEX;

namespace MelroDex
{
    /// <summary>
    /// Prepares a document in its local folder (CLanvatiaFile.PathToDirectory) for upload:
    /// CompressFile zips the document into ZipFileName, EncryptFile encrypts the zip (or the
    /// document itself when compression is off) into EncryptedFileName. Which steps run follows
    /// the DocumentManagement_Disable... settings, as CLanvatiaFile.UploadAsFileName does. Both
    /// throw when the document can not be read (for example while it is open elsewhere).
    /// </summary>
    public static class CDocumentControl
    {
        private const string DOCUMENT_KEY = "DOCUMENT_KEY_PLACEHOLDER";

        public static void CompressFile(CLanvatiaFile objLanvatiaFile)
        {
            if (CSetting.DocumentManagement_DisableCompression)
                return;

            if (File.Exists(objLanvatiaFile.ZipFilePath))
                File.Delete(objLanvatiaFile.ZipFilePath);

            using (ZipArchive zip = ZipFile.Open(objLanvatiaFile.ZipFilePath, ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(objLanvatiaFile.StandardFilePath, objLanvatiaFile.FileName);
            }
        }

        public static void EncryptFile(CLanvatiaFile objLanvatiaFile)
        {
            if (CSetting.DocumentManagement_DisableEncryption)
                return;

            string sSource = CSetting.DocumentManagement_DisableCompression ? objLanvatiaFile.StandardFilePath : objLanvatiaFile.ZipFilePath;

            // The key and IV are derived from the password the way CEncrypt does for text.
            Rfc2898DeriveBytes objSecretKey = new Rfc2898DeriveBytes(DOCUMENT_KEY, System.Text.Encoding.ASCII.GetBytes(DOCUMENT_KEY));
            using (RijndaelManaged objCipher = new RijndaelManaged())
            using (ICryptoTransform objEncryptor = objCipher.CreateEncryptor(objSecretKey.GetBytes(32), objSecretKey.GetBytes(16)))
            using (FileStream fsInput = new FileStream(sSource, FileMode.Open, FileAccess.Read))
            using (FileStream fsOutput = new FileStream(objLanvatiaFile.EncryptedFilePath, FileMode.Create, FileAccess.Write))
            using (CryptoStream csEncrypt = new CryptoStream(fsOutput, objEncryptor, CryptoStreamMode.Write))
            {
                fsInput.CopyTo(csEncrypt);
            }
        }
    }
}
