using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace FentaZa.Common
{
	public class DESEncryptor
	{
		private byte[] _key;
		private byte[] _iv;
		public DESEncryptor(string key, string iv)
		{
			this._key = Encoding.UTF8.GetBytes(key);
			this._iv = Encoding.UTF8.GetBytes(iv);
		}
		public DESEncryptor(byte[] key, byte[] iv)
		{
			this._key = key;
			this._iv = iv;
		}
		public string Encrypt(string input)
		{
            DESCryptoServiceProvider desc = new DESCryptoServiceProvider();
            desc.Key = this._key;
            desc.IV = this._iv;
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, desc.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] plainBytes = Encoding.UTF8.GetBytes(input);
            csEncrypt.Write(plainBytes, 0, plainBytes.Length);
            csEncrypt.FlushFinalBlock();
            StringBuilder sb = new StringBuilder();
            byte[] encryptBytes = msEncrypt.ToArray();
            for (int i = 0; i < encryptBytes.Length; i++)
            {
                byte b = encryptBytes[i];
                sb.AppendFormat("{0:X2}", b);
            }
            sb.ToString();
			return sb.ToString();
		}

        public string Decrypt(string input)
		{
			byte[] bytes = new byte[input.Length / 2];
			for (int index = 0; index < input.Length / 2; ++index)
			{
				int num = Convert.ToInt32(input.Substring(index * 2, 2), 16);
                bytes[index] = (byte)num;
			}
            DESCryptoServiceProvider desc = new DESCryptoServiceProvider();
            desc.Key = this._key;
            desc.IV = this._iv;
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, desc.CreateDecryptor(), CryptoStreamMode.Write);
            csEncrypt.Write(bytes, 0, bytes.Length);
            csEncrypt.FlushFinalBlock();
            StringBuilder sb = new StringBuilder();
            return Encoding.UTF8.GetString(msEncrypt.ToArray());
		}
	}
}
