/*
 * Runs a garbage collection and waits for finalizers in this process. It then asks Windows,
 * through psapi's EmptyWorkingSet, to trim the working set of every other process it can open,
 * skipping System and Idle.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace YxFudao_PC.UtilityHelper
{
    public class SystemHelper
    {
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        public static void ClearMemory()//清理占用过多物理内存问题
        {         
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Process[] sysProcess = System.Diagnostics.Process.GetProcesses();
            foreach (Process p in sysProcess)
            {
                if ((p.ProcessName == "System") || (p.ProcessName == "Idle"))
                    continue;
                try
                {
                    // p.Handle throws for processes the current account cannot open; the empty
                    // catch skips them, and EmptyWorkingSet's result is ignored.
                    EmptyWorkingSet(p.Handle);
                }
                catch { }
            }
        }
    }
}
