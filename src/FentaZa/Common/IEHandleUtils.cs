/*
 * Empties the current user's Internet cache and cookie folders by running a hidden cmd.exe del
 * over each folder's contents. Each method resolves its folder from the Environment special
 * folders, does nothing when the path comes back empty, and returns only after the command's
 * output stream closes. Both methods follow the same steps and differ only in the folder.
 */
using System;
using System.Diagnostics;

namespace FentaZa.Common {
	public class IEHandleUtils {
		public static void ClearIECache() {
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
			if (string.IsNullOrEmpty(folderPath)) {
				return;
			}
			// Without the trailing backslash the pattern would become folder*.* and match siblings
			// of the folder instead of its contents.
			if (!folderPath.EndsWith("\\")) {
				folderPath += "\\";
			}
			string pattern = folderPath + "*.*";
			using (Process process = new Process()) {
				process.StartInfo.FileName = "cmd.exe";
				// /f forces deletion of read-only files, /s recurses into subfolders and /q
				// suppresses the confirmation prompt; the quotes keep a path containing spaces as
				// one argument.
				process.StartInfo.Arguments = "/c del /f /s /q \"" + pattern + "\"";
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;
				process.Start();
				// Standard error is drained too, so many del error lines cannot fill its pipe.
				process.BeginErrorReadLine();
				// Reading standard output to its end blocks until del closes it, so deletion has
				// finished before the process is disposed.
				process.StandardOutput.ReadToEnd();
			}
		}

		public static void ClearIECookie() {
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
			if (string.IsNullOrEmpty(folderPath)) {
				return;
			}
			if (!folderPath.EndsWith("\\")) {
				folderPath += "\\";
			}
			string pattern = folderPath + "*.*";
			using (Process process = new Process()) {
				process.StartInfo.FileName = "cmd.exe";
				process.StartInfo.Arguments = "/c del /f /s /q \"" + pattern + "\"";
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;
				process.Start();
				process.BeginErrorReadLine();
				process.StandardOutput.ReadToEnd();
			}
		}
	}
}
