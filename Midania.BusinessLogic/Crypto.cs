using System;
using System.Text;
using System.Security.Cryptography;

namespace Midania.BusinessLogic
{
    /// <summary>
    /// Class that implemenst cryptograph functionality
    /// </summary>
    public class Crypto
    {
        /// <summary>
        /// Crypto provider object
        /// </summary>
        /// <param name="password">Password string</param>
        /// <returns>A new Cryptography Service Provider</returns>
        private TripleDESCryptoServiceProvider GetCryptoProvider(string password)
        {
            TripleDESCryptoServiceProvider tdes = null;

            MD5CryptoServiceProvider md5 = null;
            byte[] hashKey = null;

            md5 = new MD5CryptoServiceProvider();

            // MD5 gives 16 bytes, which TripleDES takes as a two-part key. ASCII turns every
            // non-ASCII character into '?', so such passwords can collide.
            hashKey = md5.ComputeHash(UTF8Encoding.ASCII.GetBytes(password));
            md5 = null;

            tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = hashKey;
            // ECB with no IV means equal text and password always give equal output. Default PKCS7
            // padding makes 5 bytes become 8 (12 Base64 characters), and an empty string still
            // becomes one 8-byte block.
            tdes.Mode = CipherMode.ECB;

            return tdes;
        }
        /// <summary>
        /// Encrypts the given string using the password provided
        /// </summary>
        /// <param name="rawString">Raw string</param>
        /// <param name="password">Password</param>
        /// <returns>Encrypted string</returns>
        public string EncryptString(string rawString, string password)
        {
            TripleDESCryptoServiceProvider tdes = GetCryptoProvider(password);

            // Non-ASCII characters become '?' and will not come back on decryption.
            byte[] sourceBytes = ASCIIEncoding.ASCII.GetBytes(rawString);
            ICryptoTransform ct = tdes.CreateEncryptor();
            byte[] destinationBytes = ct.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);

            string returnString = Convert.ToBase64String(destinationBytes);
            tdes = null;

            return returnString;
        }

        /// <summary>
        /// Decrypts the eincrypted string using the paassowrd provided
        /// </summary>
        /// <param name="encryptedString">Raw string</param>
        /// <param name="password">Password</param>
        /// <returns>Decrypted string</returns>
        public string DecryptString(string encryptedString, string password)
        {
            TripleDESCryptoServiceProvider tdes = GetCryptoProvider(password);

            byte[] sourceBytes = Convert.FromBase64String(encryptedString);

            ICryptoTransform ct = tdes.CreateDecryptor();
            // A wrong password usually fails the padding check and throws CryptographicException.
            byte[] resultArray = ct.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);
            string returnString = ASCIIEncoding.ASCII.GetString(resultArray);

            tdes = null;

            return returnString;
        }
    }
}
