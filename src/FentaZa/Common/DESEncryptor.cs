/*
 * Encrypts UTF-8 text with DES under one fixed key and IV and returns it as uppercase hex, and
 * Decrypt reverses that. Both methods build a fresh DESCryptoServiceProvider with its default CBC
 * mode and PKCS7 padding. As a result, Encrypt's output decrypts only with the same key and IV.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace FentaZa.Common
{
    public class DESEncryptor
    {
        byte[] _key;
        byte[] _iv;

        /// <summary>
        /// 必须是8位
        /// </summary>
        public DESEncryptor(string key, string iv)
        {
            // Each string must encode to exactly 8 UTF-8 bytes, for example 8 ASCII characters;
            // otherwise setting Key or IV in Encrypt or Decrypt throws.
            _key = Encoding.UTF8.GetBytes(key);
            _iv = Encoding.UTF8.GetBytes(iv);
        }

        public DESEncryptor(byte[] key, byte[] iv)
        {
            // The arrays are kept as given, not copied, so later changes by the caller affect this
            // instance.
            _key = key;
            _iv = iv;
        }

        public string Encrypt(string input)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = _key;
            des.IV = _iv;
            MemoryStream memStream = new MemoryStream();
            CryptoStream crStream = new CryptoStream(memStream, des.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] bytIn = Encoding.UTF8.GetBytes(input);
            crStream.Write(bytIn, 0, bytIn.Length);
            // Padding rounds up to the next 8-byte block: 5 input bytes give 8 bytes (16 hex
            // chars), and 8 give 16 bytes (32 chars).
            crStream.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();

            foreach (byte b in memStream.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 解密
        /// </summary>
        public string Decrypt(string input)
        {
            // Two hex digits make one byte, and an odd final digit is dropped; a pair that is not
            // hex makes Convert.ToInt32 throw FormatException.
            byte[] bytes = new byte[input.Length / 2];

            for (int x = 0; x < input.Length / 2; x++)
            {
                int i = (Convert.ToInt32(input.Substring(x * 2, 2), 16));
                bytes[x] = (byte)i;
            }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = _key;
            des.IV = _iv;
            MemoryStream memStream = new MemoryStream();
            CryptoStream crStream = new CryptoStream(memStream, des.CreateDecryptor(), CryptoStreamMode.Write);
            crStream.Write(bytes, 0, bytes.Length);
            // Checks and strips the PKCS7 padding; padding that does not check out throws
            // CryptographicException.
            crStream.FlushFinalBlock();
            string str = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
            return str;
        }
    }
}
