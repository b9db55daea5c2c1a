using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BELLERIA.Common
{
    /// <summary>
    /// AES encryption of strings with a key derived from a password string.
    /// Output is Base64 text of salt + IV + cipher text; Decrypt(Encrypt(s, key), key) == s.
    /// The one-argument forms of CryptoBase forward here with an empty password.
    /// </summary>
    public class CryptoProvider : CryptoBase
    {
        private const int SaltSize = 16;
        private const int IVSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 1000;

        public CryptoProvider() { }

        /// <summary>
        /// Encrypts the bytes: a random salt derives the key from Password (PBKDF2), a random IV
        /// starts the CBC chain; both are written in front of the cipher text.
        /// </summary>
        public override byte[] Encrypt(byte[] Source, string Password)
        {
            if (Source == null) return null;

            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (Aes aes = CreateAes(Password, salt))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(Source, 0, Source.Length);
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reverses Encrypt. A wrong password or damaged data throws CryptographicException.
        /// </summary>
        public override byte[] Decrypt(byte[] Source, string Password)
        {
            if (Source == null) return null;
            if (Source.Length < SaltSize + IVSize)
                throw new CryptographicException("Encrypted data is too short.");

            byte[] salt = new byte[SaltSize];
            byte[] iv = new byte[IVSize];
            Buffer.BlockCopy(Source, 0, salt, 0, SaltSize);
            Buffer.BlockCopy(Source, SaltSize, iv, 0, IVSize);

            using (Aes aes = CreateAes(Password, salt))
            {
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(Source, SaltSize + IVSize, Source.Length - SaltSize - IVSize);
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 text and returns Base64. Null and empty text come back unchanged.
        /// </summary>
        public override string Encrypt(string Source, string Password)
        {
            if (string.IsNullOrEmpty(Source)) return Source;
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(Source), Password));
        }

        /// <summary>
        /// Decrypts Base64 text made by Encrypt. Null and empty text come back unchanged.
        /// </summary>
        public override string Decrypt(string Source, string Password)
        {
            if (string.IsNullOrEmpty(Source)) return Source;
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(Source), Password));
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Iterations))
            {
                aes.Key = kdf.GetBytes(KeySize);
            }
            return aes;
        }
    }
}
