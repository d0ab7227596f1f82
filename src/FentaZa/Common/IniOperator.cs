/*
 * Reads and writes string values in one INI file through the Win32 private-profile functions in
 * kernel32, while CreateIniFile ensures that the folder and an empty file exist first.
 */
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace FentaZa.Common {
	public class IniOperator {
		private string _path;

		[DllImport("kernel32")]
		public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("kernel32")]
		public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		public IniOperator(string filePath) {
			this._path = filePath;
		}

		public void CreateIniFile() {
			FileInfo fileInfo = new FileInfo(this._path);
			if (!fileInfo.Directory.Exists) {
				fileInfo.Directory.Create();
			}
			// An existing file is left untouched; only a missing one is created, with empty
			// content.
			if (!fileInfo.Exists) {
				StreamWriter streamWriter = fileInfo.CreateText();
				streamWriter.Write("");
				streamWriter.Close();
			}
		}

		public void WriteIniValue(string Section, string Key, string Value) {
			IniOperator.WritePrivateProfileString(Section, Key, Value, this._path);
		}

		public string ReadIniValue(string Section, string Key) {
			// The 255-character buffer includes the terminating NUL, so at most 254 characters
			// come back and longer values are cut; a missing section or key yields the empty
			// default.
			StringBuilder stringBuilder = new StringBuilder(255);
			IniOperator.GetPrivateProfileString(Section, Key, "", stringBuilder, 255, this._path);
			return stringBuilder.ToString();
		}
	}
}
