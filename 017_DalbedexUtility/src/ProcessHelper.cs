using System;
using System.Diagnostics;
using System.Threading;

namespace DalbedexUtility
{
    /// <summary>
    /// Finds, waits for and stops other programs by their process name (the exe name without ".exe").
    /// </summary>
    public class ProcessHelper
    {
        public static ProcessHelper Instance { get; } = new ProcessHelper();

        /// <summary>
        /// Another running copy of this program, or null.
        /// </summary>
        public Process GetCurAppliction()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// Whether a program of that name runs.
        /// </summary>
        public bool FindAppliction(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }

        /// <summary>
        /// Kills every running program of that name.
        /// </summary>
        public void StopAppliction(string name)
        {
            foreach (Process process in Process.GetProcessesByName(name))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (Exception)
                {
                    // It ended on its own meanwhile.
                }
            }
        }

        /// <summary>
        /// Waits until no program of that name runs any more.
        /// </summary>
        public void WaitStopAppliction(string name)
        {
            while (FindAppliction(name))
            {
                Thread.Sleep(100);
            }
        }
    }
}
