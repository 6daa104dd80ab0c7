/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV that PBKDF2 (Rfc2898DeriveBytes)
 * derives from the password given to the constructor, with that password's ASCII bytes as the
 * salt. Because the key and IV depend only on the password, encrypting the same text with the same
 * password gives the same Base64 result each time. Text becomes UTF-16 bytes (Encoding.Unicode)
 * before encryption and is read back the same way after decryption. Two static helpers sit
 * alongside: a random capital-letter string generator and a Base64 SHA-1 hash of UTF-8 text.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.IO;

namespace Lanvatia.Licence
{
    public class CEncrypt
    {
        #region Private Instance Declarations

        /// <summary>
        /// Kept as text because each encrypt or decrypt derives the key and IV from it again.
        /// </summary>
        string strPassword;
        /// <summary>
        /// Used with its default mode and padding (CBC and PKCS7 in .NET), so the decrypt side must
        /// use the same defaults.
        /// </summary>
        RijndaelManaged RijndaelCipher;

        #endregion

        #region Public Instance Constructor

        public CEncrypt(string Password)
        {
            RijndaelCipher = new RijndaelManaged();
            strPassword = Password;
        }
        #endregion

        #region Encryption & Decryption Methods

        /// <summary>
        /// Encrypte an unencrypted text.
        /// </summary>
        /// <param name="InputText">Text to be encrypted</param>
        /// <returns>string</returns>
        public string EncrypText(string InputText)
        {
            string strEncrypted;
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            byte[] Salt = System.Text.Encoding.ASCII.GetBytes(strPassword);
            // The derivation uses the library's default iteration count and hash, and DecreyptText
            // repeats the same construction so both sides get identical bytes.
            Rfc2898DeriveBytes SecretKey = new Rfc2898DeriveBytes(strPassword, Salt);

            // The first 32 derived bytes become the 256-bit key and the next 16 the 128-bit IV.
            // The two GetBytes calls continue one derived stream, so swapping them would change
            // both values, and DecreyptText must keep the same order.
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(PlainText, 0, PlainText.Length);
            // Writes the padded final block; without it the memory stream would lack the last
            // block when ToArray reads it.
            cryptoStream.FlushFinalBlock();
            
            // The ciphertext is copied out before the streams are closed.
            byte[] CypherBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            strEncrypted = Convert.ToBase64String(CypherBytes);

            return strEncrypted;
        }
        /// <summary>
        /// Decrypt an encrypted text.
        /// </summary>
        /// <param name="InputText">Text to be decreypted.</param>
        /// <returns>string</returns>
        public string DecreyptText(string InputText)
        {
            // Each decrypt gets a new cipher object, which replaces the one the constructor made.
            RijndaelCipher = new RijndaelManaged();
            string strDecrypted;
            try
            {
                byte[] CypherBytes = Convert.FromBase64String(InputText);
                byte[] Salt = System.Text.Encoding.ASCII.GetBytes(strPassword);
                Rfc2898DeriveBytes SecretKey = new Rfc2898DeriveBytes(strPassword, Salt);

                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                MemoryStream memoryStream = new MemoryStream(CypherBytes);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

                // With padding, the plaintext is never longer than the ciphertext, so a buffer the
                // ciphertext's length is big enough; DecryptedCount marks how many of its bytes
                // are real.
                byte[] PlainByteString = new byte[CypherBytes.Length];
                int DecryptedCount = cryptoStream.Read(PlainByteString, 0, PlainByteString.Length);
                memoryStream.Close();
                cryptoStream.Close();

                strDecrypted = System.Text.Encoding.Unicode.GetString(PlainByteString, 0, DecryptedCount);
            }
            catch (Exception)
            {
                // Any failure, such as bad Base64 or a padding error from a wrong password,
                // returns the literal "false", which CKey and CKeyValue check for instead of
                // catching exceptions.
                strDecrypted = "false";
            }
            return strDecrypted;
        }
        #endregion

        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            byte[] data = new byte[4];
            char ch;
            for (int i = 0; i < size; i++)
            {
                random.GetBytes(data);
                // Each 4-byte random number taken modulo 26 and added to 65 gives an ASCII capital
                // from A to Z; for example, 1000 % 26 = 12, and 65 + 12 = 77, which is 'M'.
                ch = Convert.ToChar(Convert.ToInt32(65 + BitConverter.ToUInt32(data, 0) % 26));
                builder.Append(ch);
            }
            if (lowerCase)
                return builder.ToString().ToLower();
            return builder.ToString();
        }

        /// <summary>
        /// Returns the 20-byte SHA-1 digest of the UTF-8 text as a 28-character Base64 string.
        /// </summary>
        public static string ComputeHash(string plainText)
        {
            HashAlgorithm algo = new SHA1Managed();
            byte[] plainArray = Encoding.UTF8.GetBytes(plainText);
            byte[] hashArray;
            
            hashArray = algo.ComputeHash(plainArray);
            return Convert.ToBase64String(hashArray);
        }
    }
}
