using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace sellaVio
{
    /// <summary>
    /// Stands in for sellaVio's DES text helper that Utility.BuildSignature (HFSFDao.cs) calls as
    /// DES.Encrypt(text, key) (written from that caller; BuildSignature itself has no caller). Being in
    /// the enclosing namespace it takes precedence over System.Security.Cryptography.DES there.
    /// The 8-byte DES key and IV are the first 8 characters of the key's upper-case MD5 hex; the
    /// cipher text is returned as upper-case hex.
    /// </summary>
    public static class DES
    {
        public static string Encrypt(string text, string key)
        {
            string keyHash;
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hashHex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(key)))
                {
                    hashHex.AppendFormat("{0:X2}", b);
                }
                keyHash = hashHex.ToString().Substring(0, 8);
            }

            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = Encoding.ASCII.GetBytes(keyHash);
                des.IV = Encoding.ASCII.GetBytes(keyHash);
                byte[] input = Encoding.UTF8.GetBytes(text);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                        cs.FlushFinalBlock();
                    }
                    StringBuilder ret = new StringBuilder();
                    foreach (byte b in ms.ToArray())
                    {
                        ret.AppendFormat("{0:X2}", b);
                    }
                    return ret.ToString();
                }
            }
        }
    }
}
