using System;
using System.Security.Cryptography;
using System.Text;

namespace FentaZa.Common {
	/// <summary>
	/// Hashes text with MD5 or SHA-1 and returns lowercase hex.
	/// </summary>
	public class Hash {
		public static string Md516(string str) {
			MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
			// Encoding.Default is the machine's ANSI code page, so non-ASCII input can hash
			// differently across machines. Only digest bytes 4 to 11 are kept, giving 16 hex
			// characters.
			string text = BitConverter.ToString(md5CryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(str)), 4, 8);
			text = text.Replace("-", "");
			string result = text.ToLower();
			return result;
		}

		public static string Md5(string str) {
			string text = str;
			string text2 = "";
			MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
			byte[] array = mD5CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes(text));
			for (int i = 0; i < array.Length; i++) {
				text2 += array[i].ToString("x2");
			}
			string result = text2;
			return result;
		}

		public static string SHA1(string str) {
			SHA1 sHA = new SHA1CryptoServiceProvider();
			byte[] bytes = Encoding.UTF8.GetBytes(str);
			byte[] value = sHA.ComputeHash(bytes);
			string text = BitConverter.ToString(value);
			// 20 digest bytes give 40 lowercase hex characters.
			string result = text.Replace("-", "").ToLower();
			return result;
		}
	}
}
