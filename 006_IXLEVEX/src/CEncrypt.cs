using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace IXLEVEX
{
    /// <summary>
    /// Encrypts and decrypts text with a key and IV derived from the password given to the
    /// constructor, and passes the result as Base64.
    /// </summary>
    public class CEncrypt
    {
        // the string used to create the salt for the bytes
        private string strPassword;
        private RijndaelManaged RijndaelCipher;

        public CEncrypt(string Password)
        {
            RijndaelCipher = new RijndaelManaged();
            strPassword = Password; 
        }

        /// <summary>
        /// take in a string and encrypt it and then return the encrypted string
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public string EncrypText(string InputText)
        {
            string sEncryptedText;
            //convert the given text toa new all of bytes
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            //Set the slat for the encryption
            byte[] Salt = System.Text.Encoding.ASCII.GetBytes(strPassword);

            //convert the bytes to encrypted string and then build the cipher code
            Rfc2898DeriveBytes SecretKey = new Rfc2898DeriveBytes(strPassword, Salt);
            // The key (32 bytes) must be taken before the IV (16 bytes) from the same derive-bytes
            // instance. DecreyptText must keep this same order or it gets different values.
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), 
                SecretKey.GetBytes(16));

            //set the memory as the temporary place to hold the cipher code
            //write the ecnryption process to the stream and return the written stream in an array
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream TransformCipher = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
            TransformCipher.Write(PlainText, 0, PlainText.Length);
            // Writes the final padded block. Without it, ToArray would miss the last block.
            TransformCipher.FlushFinalBlock();
            byte[] cipherCode = memoryStream.ToArray();

            //record the encrypted code and then return it
            memoryStream.Close();
            TransformCipher.Close();

            // Base64 lets the cipher bytes travel as text. DecreyptText reverses this first.
            sEncryptedText = Convert.ToBase64String(cipherCode);
            return sEncryptedText;
        }

        /// <summary>
        /// take in a string and decreypt it and then return the dercreypted string
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public string DecreyptText(string InputText)
        {
            //call the Cryptography
            RijndaelCipher = new RijndaelManaged();
            string sText;

            try
            {
                //convert the given text into encrypted bytes
                byte[] EncryptedData = Convert.FromBase64String(InputText);
                //create the salt with the given text
                byte[] Salt = Encoding.ASCII.GetBytes(strPassword);

                //create a decrypted string a nd build the cipher code
                Rfc2898DeriveBytes SecretKey = new Rfc2898DeriveBytes(strPassword, Salt);
                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32),
                    SecretKey.GetBytes(16));

                //set the memory as the temporary place to hold the cipher code
                //create a for loop that decrypts the given string
                MemoryStream memoryStream = new MemoryStream(EncryptedData);
                CryptoStream TransformCipher = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
                // The ciphertext length is a big enough buffer, because the padded ciphertext is
                // never shorter than the plaintext.
                byte[] PlainText = new byte[EncryptedData.Length];
                int DecryptedCount = TransformCipher.Read(PlainText, 0, PlainText.Length);

                memoryStream.Close();
                TransformCipher.Close();

                //return the decrypted string
                sText = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);

            }
            catch(Exception)
            {
                // Any failure returns the literal text "false", including bad Base64, a wrong
                // password or a short salt. Callers cannot tell this from a real decrypted value
                // of "false".
                sText = "false";
            }
            
            return sText;

        }
    }
}
