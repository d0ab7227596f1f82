/*
 * Wraps System.Diagnostics.Process to find a process's main window or to end a process by id,
 * treating a process that no longer exists as no result. Also declares the shell32 ShellExecute
 * entry point.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace FentaZa.Common
{
    public class MyProcess
    {
        /// <summary>
        /// 进程的主窗口句柄，没有时为IntPtr.Zero
        /// </summary>
        public IntPtr GetMainWindowHandle(int processId)
        {
            try
            {
                return Process.GetProcessById(processId).MainWindowHandle;
            }
            catch (ArgumentException)
            {
                // GetProcessById throws ArgumentException for an unknown id. That case returns
                // IntPtr.Zero, the same value a process without a main window gives.
                return IntPtr.Zero;
            }
        }
    }

    public static class ProcessManager
    {
        /// <summary>
        /// 强制结束进程（如 taskkill /F /PID）
        /// </summary>
        public static void TASKKILL(int processId)
        {
            try
            {
                // Kill ends the process at once. ArgumentException for an unknown id and
                // InvalidOperationException for a process that exited in between are swallowed, so
                // a missing process is not an error. Any other exception still reaches the caller.
                Process.GetProcessById(processId).Kill();
            }
            catch (ArgumentException)
            {
                // already exited
            }
            catch (InvalidOperationException)
            {
                // already exited
            }
        }
    }

    public static class WinAPI
    {
        public enum ShowCommands
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile,
            string lpParameters, string lpDirectory, ShowCommands nShowCmd);
    }
}
