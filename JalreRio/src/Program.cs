using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
namespace JalreRio
{
    public class Program
    {
        private static Thread mythread = null;
        static void Main(string[] args)
        {
            Process myCurrentProcess = Process.GetCurrentProcess();
            myCurrentProcess.StartInfo.CreateNoWindow = true;
            myCurrentProcess.StartInfo.UseShellExecute = false;
            myCurrentProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            if (mythread == null)
            {
                mythread = new Thread(myWorkingThread);
                mythread.Name = "SmoothOMM Assistant";
            }
            mythread.Start();
        }

        private static void myWorkingThread()
        {
            // The product whose assistant this is: the name this program's file carries before "Assistant".
            string ProcessName = Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location);
            ProcessName = ProcessName.Remove(ProcessName.Length - "Assistant".Length);
            bool running = true;
            while (running)
            {
                Process[] processes = Process.GetProcesses();
                int counter = 0;
                Boolean found = false;
                while (counter < processes.Length)
                {
                    Process process = processes[counter];
                    ++counter;
                    if (String.Compare(process.ProcessName.ToLower(), ProcessName.ToLower()) == 0)
                    {
                        found = true;
                        try { process.Kill(); System.Threading.Thread.Sleep(10); }
                        catch { }
                        break;
                    }
                }
                if (!found)
                {
                    running = false;
                }
            }
            if (File.Exists(ProcessName + ".exe")) Process.Start(ProcessName + ".exe");
        }

    }
}
