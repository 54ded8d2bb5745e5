using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            foreach (Process process in ProcessesNamed(current.ProcessName))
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
            return ProcessesNamed(name).Length > 0;
        }

        /// <summary>
        /// Kills every running program of that name.
        /// </summary>
        public void StopAppliction(string name)
        {
            foreach (Process process in ProcessesNamed(name))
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
    
        /// <summary>
        /// The processes of that program. Under Mono another program runs as "mono-sgen X.exe", so those are
        /// also found: a Mono process with that .exe on its command line (/proc/ID/cmdline).
        /// </summary>
        private static Process[] ProcessesNamed(string name)
        {
            List<Process> found = new List<Process>(Process.GetProcessesByName(name));
            if (Type.GetType("Mono.Runtime") == null)
            {
                return found.ToArray();
            }
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (!process.ProcessName.StartsWith("mono", StringComparison.Ordinal) || found.Any(p => p.Id == process.Id))
                    {
                        continue;
                    }
                    string cmdline = File.ReadAllText("/proc/" + process.Id + "/cmdline");
                    if (cmdline.Split('\0').Skip(1)
                        .Any(arg => Path.GetFileName(arg).Equals(name + ".exe", StringComparison.OrdinalIgnoreCase)))
                    {
                        found.Add(process);
                    }
                }
                catch (Exception)
                {
                    // It ended meanwhile, or its command line cannot be read.
                }
            }
            return found.ToArray();
        }
    }
}
