using System;
using System.Security.Cryptography;
using System.Text;

namespace CYTELOR.Helper
{
    /// <summary>
    /// 加密解密帮助类（AES密钥由签名计算得出）
    /// </summary>
    public class EncryptHelper
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly EncryptHelper Instance = new EncryptHelper();

        private EncryptHelper() { }

        /// <summary>
        /// 按签名进行AES加密
        /// </summary>
        /// <param name="sign">签名</param>
        /// <param name="plainText">明文</param>
        /// <returns>Base64密文</returns>
        public string EncryptAESBySign(string sign, string plainText)
        {
            using (Aes aes = CreateAesBySign(sign))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
        }

        /// <summary>
        /// 按签名进行AES解密
        /// </summary>
        /// <param name="sign">签名</param>
        /// <param name="cipherText">Base64密文</param>
        /// <returns>明文</returns>
        public string DecryptAESBySign(string sign, string cipherText)
        {
            using (Aes aes = CreateAesBySign(sign))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }

        /// <summary>
        /// 由签名计算AES密钥和向量
        /// </summary>
        /// <param name="sign">签名</param>
        private static Aes CreateAesBySign(string sign)
        {
            byte[] signBytes = Encoding.UTF8.GetBytes(sign ?? string.Empty);
            Aes aes = Aes.Create();
            // The 256-bit key is the SHA-256 of the sign and the IV is the MD5 of the sign, so
            // only the same sign decrypts what it encrypted.
            using (SHA256 sha256 = SHA256.Create())
            {
                aes.Key = sha256.ComputeHash(signBytes);
            }
            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(signBytes);
            }
            return aes;
        }
    }
}
