/*
 * Turns a string into lowercase hexadecimal digests: full MD5 and SHA-1 over its UTF-8 bytes, plus
 * a 16-character MD5 form.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FentaZa.Common {
	public class Hash {
		public static string Md516(string str) {
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			// Takes the 8 digest bytes at offsets 4 to 11 of the 16-byte MD5, giving 16 hex
			// digits, and encodes the input with the system default code page rather than UTF-8.
			string hex = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(str)), 4, 8);
			hex = hex.Replace("-", "");
			return hex.ToLower();
		}

		public static string Md5(string str) {
			string hex = "";
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] digest = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
			for (int i = 0; i < digest.Length; i++) {
				// The x2 format pads each byte to two lowercase digits, so 0x0A becomes "0a" and
				// the result is always 32 characters.
				hex += digest[i].ToString("x2");
			}
			return hex;
		}

		public static string SHA1(string str) {
			SHA1 sha1 = new SHA1CryptoServiceProvider();
			byte[] bytes = Encoding.UTF8.GetBytes(str);
			byte[] digest = sha1.ComputeHash(bytes);
			string text = BitConverter.ToString(digest);
			return text.Replace("-", "").ToLower();
		}
	}
}
