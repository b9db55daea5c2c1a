using System;

namespace BELLERIA.Common
{
    /// <summary>
    /// FDCrypto 加密基類
    /// </summary>
    public class CryptoBase
    {
        /// <summary>
        /// 加密演算法名稱
        /// </summary>
        public virtual string Name { get { return "FDCryptoBase"; } }

        /// <summary>
        /// 空白建構函式
        /// </summary>
        public CryptoBase() { }

        #region 二進位加解密
        /// <summary>
        /// 以空白密碼加密
        /// </summary>
        /// <param name="Source">欲加密之目標</param>
        public virtual byte[] Encrypt(byte[] Source)
        {
            // Forwards with an empty password, so a subclass that overrides only the two-argument
            // overload also changes this call.
            return Encrypt(Source, String.Empty);
        }

        /// <summary>
        /// 以空白密碼解密
        /// </summary>
        /// <param name="Source">欲解密之目標</param>
        public virtual byte[] Decrypt(byte[] Source)
        {
            // Same forwarding as Encrypt, so a single two-argument override covers both decrypt
            // forms.
            return Decrypt(Source, String.Empty);
        }
        #endregion

        #region 字串加解密
        /// <summary>
        /// 以空白密碼加密
        /// </summary>
        /// <param name="Source">欲加密之目標</param>
        public virtual String Encrypt(String Source)
        {
            // String calls route through the string overloads and never touch the byte[] ones.
            return Encrypt(Source, String.Empty);
        }

        /// <summary>
        /// 以空白密碼解密
        /// </summary>
        /// <param name="Source">欲解密之目標</param>
        public virtual String Decrypt(String Source)
        {
            return Decrypt(Source, String.Empty);
        }
        #endregion

        #region 二進位加解密多載
        /// <summary>
        /// 二進位加密多載
        /// </summary>
        /// <param name="Source">欲加密之目標</param>
        /// <param name="Password">密碼</param>
        public virtual byte[] Encrypt(byte[] Source, string Password)
        {
            // The base returns the same array instance it was given, not a copy, so changes to the
            // result also change the caller's array. A null Source comes back as null.
            return Source;
        }

        /// <summary>
        /// 二進位解密多載
        /// </summary>
        /// <param name="Source">欲解密之目標</param>
        /// <param name="Password">密碼</param>
        public virtual byte[] Decrypt(byte[] Source, string Password)
        {
            return Source;
        }
        #endregion

        #region 字串加解密多載
        /// <summary>
        /// 字串加密多載
        /// </summary>
        /// <param name="Source">欲加密之目標</param>
        /// <param name="Password">密碼</param>
        public virtual string Encrypt(string Source, string Password)
        {
            // Returns the input unchanged, so Decrypt(Encrypt(s)) == s holds in the base.
            return Source;
        }

        /// <summary>
        /// 字串解密多載
        /// </summary>
        /// <param name="Source">欲解密之目標</param>
        /// <param name="Password">密碼</param>
        public virtual string Decrypt(string Source, string Password)
        {
            return Source;
        }

        /// <summary>
        /// 傳回雜湊值
        /// </summary>
        /// <param name="Source">要雜湊的字串</param>
        public virtual string ComputeHash(string Source)
        {
            // The base returns an empty string, never null, so callers can compare the result
            // without a null check.
            return String.Empty;
        }
        #endregion
    }
}
