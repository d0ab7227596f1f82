/*
 * Opens URLs through the shell, falling back to the Internet Explorer executable under Program
 * Files, and swallows any error. It also finds the installed Internet Explorer version, from the
 * registry first and then from the executable's file version. That result decides whether a
 * per-user browser emulation value is written for the running program.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace FentaZa.Common
{
    public class BrowserHelper
    {
        public static void OpenPage(string url)
        {
            try
            {
                // Only an exception thrown here triggers the Internet Explorer fallback below.
                WinAPI.ShellExecute(IntPtr.Zero, "open", url, "", "", WinAPI.ShowCommands.SW_SHOWNORMAL);
            }
            catch
            {
                try
                {
                    string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    string path = Path.Combine(programFiles, @"Internet Explorer\iexplore.exe");
                    Process.Start(path, url);
                }
                catch 
                { 
                }
            }
        }

        public static void OpenIe(string url)
        {
            try
            {
                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                string path = Path.Combine(programFiles, @"Internet Explorer\iexplore.exe");
                Process.Start(path, url);
            }
            catch
            {
                
            }
        }

        public static Version GetIeVersion()
        {
            Version ieVersion = null;
            try
            {
                string verString = "";
                using (RegistryKey ieKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer"))
                {
                    // "Version Vector" is read only when "Version" is absent; if neither exists,
                    // or the key is missing, the catch leaves ieVersion null.
                    object val = ieKey.GetValue("Version");
                    if (val == null)
                        val = ieKey.GetValue("Version Vector");

                    verString = val.ToString();
                }

                // A string that Version cannot parse also leaves ieVersion null, which sends
                // control to the file-version fallback.
                ieVersion = new Version(verString);
            }
            catch
            {
            }
            if (ieVersion == null)
            {
                try
                {
                    string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    string path = Path.Combine(programFiles, @"Internet Explorer\iexplore.exe");
                    if(File.Exists(path))
                    {
                        FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                        // A ProductVersion that fails to parse is caught, so the result stays
                        // null.
                        ieVersion = new Version(fileVersionInfo.ProductVersion);
                    }
                }
                catch
                {
                }
            }
            return ieVersion;
        }

        public static void FixWebBrowserRenderMode()
        {
            Version ieVersion = GetIeVersion();
            // An unknown version is treated like major version 8 or later, so the value is still
            // written.
            if (ieVersion == null || ieVersion.Major >= 8)
            {
                FileInfo fileInfo = new FileInfo(Process.GetCurrentProcess().MainModule.FileName);
                // Only the file name, such as "App.exe", is used as the value name, not the full
                // path.
                string processName = fileInfo.Name;

                string subPath = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(subPath, true);
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(subPath);

                // Overwrites any existing value for this executable under the current user.
                key.SetValue(processName, 8000, RegistryValueKind.DWord);
                key.Close();
            }
        }
    }
}
