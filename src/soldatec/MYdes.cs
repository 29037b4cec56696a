/*
 * Decrypts Base64 text with DES in CBC mode and returns the plaintext read as UTF-8. Key and IV
 * are the UTF-8 bytes of the two strings, so each must encode to exactly eight bytes or setting it
 * throws.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace soldatec
{
    /// <summary>DES (CBC) decryption of Base64 text under the bytes of Key and IV; bad input throws.</summary>
    public class MYdes
    {
        public string Key { get; set; }
        public string IV { get; set; }

        public string Decrypt(string text)
        {
            byte[] input = Convert.FromBase64String(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                des.Key = Encoding.UTF8.GetBytes(Key);
                des.IV = Encoding.UTF8.GetBytes(IV);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                        // The final block strips the default PKCS7 padding and throws when that
                        // padding is malformed.
                        cs.FlushFinalBlock();
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
