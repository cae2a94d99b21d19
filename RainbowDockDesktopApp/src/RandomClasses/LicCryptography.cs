/*
 * Symmetric text encryption shared by the vACD message time stamps (csJsonObject.CreationTime)
 * and the saved dock and agent passwords. One implementation: this file is also compiled into the
 * JsonMessages library (as an internal class of that namespace), so both ends agree.
 * EncryptNewOrder gives Base64 text; Decrypt and DecryptOrder give the original text back.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

#if JSONMESSAGES
namespace JsonMessages
#else
namespace RainbowDockDesktopApp.RandomClasses
#endif
{
#if JSONMESSAGES
    internal
#else
    public
#endif
    class LicCryptography
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("RainbowDock.LicCryptography");
        private const string Passphrase = "vACD-RainbowDock-Order";

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public string EncryptNewOrder(string plainText)
        {
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (ICryptoTransform encryptor = algorithm.CreateEncryptor())
            {
                byte[] input = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>Decrypts EncryptNewOrder's text; throws when the text is not such a value.</summary>
        public string Decrypt(string cipherText)
        {
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (ICryptoTransform decryptor = algorithm.CreateDecryptor())
            {
                byte[] input = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>Like Decrypt, but answers "Invalid Key,False" when the text cannot be decrypted.</summary>
        public string DecryptOrder(string cipherText)
        {
            try
            {
                return Decrypt(cipherText);
            }
            catch (Exception)
            {
                return "Invalid Key,False";
            }
        }
    }
}
