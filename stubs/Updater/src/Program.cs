// Stand-in for the maker's updater, repo\bl.exe, which can't be had: "Check for Update"
// (FormMain.OrdersAndSmartOrders.cs) closes the client and starts it. This one fetches nothing: it waits for the
// client that started it to end, then starts the client in the folder above it again.
using System;
using System.Diagnostics;
using System.IO;

namespace Updater
{
    public static class Program
    {
        public static void Main()
        {
            // The parent's id is the fourth field of /proc/self/stat, after the name in brackets.
            string stat = File.ReadAllText("/proc/self/stat");
            int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            try
            {
                Process.GetProcessById(parent).WaitForExit();
            }
            catch (ArgumentException)
            {
                // The client has ended already.
            }
            string folder = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
            Process.Start(new ProcessStartInfo(Path.Combine(folder, "TALRANIA.Net.exe")) { WorkingDirectory = folder, UseShellExecute = false });
        }
    }
}
