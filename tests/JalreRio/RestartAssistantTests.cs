using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class RestartAssistantTests
    {
        // The assistant as its users run it: the built program, started in the product's folder, against a
        // running process of the product's name. Both run in a process namespace of their own (a machine with
        // only the product running), since Mono reads a process's name only when asked and fails for one that
        // ended between the listing and the reading: other processes of this machine come and go.
        [Fact]
        public void EndsTheRunningProductAndStartsItAgainFromItsFolder()
        {
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            string dir = Path.Combine(Path.GetTempPath(), "assistant-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy("/bin/sleep", Path.Combine(dir, "NCGage"));
            File.WriteAllText(Path.Combine(dir, "NCGage.exe"), "#!/bin/sh\necho started > restarted.txt\n");
            File.WriteAllText(Path.Combine(dir, "run.sh"),
                "chmod +x NCGage NCGage.exe\n" +
                "sh -c './NCGage 300; echo ended > ended.txt' &\n" +
                "sleep 0.5\n" +
                "mono '" + Path.Combine(bin, "NCGageAssistant.exe") + "'\n");

            using (Process run = Process.Start(new ProcessStartInfo("unshare", "-fp --mount-proc sh run.sh") { WorkingDirectory = dir, UseShellExecute = false }))
            {
                Assert.True(run.WaitForExit(30000), "the assistant did not finish");
                Assert.Equal(0, run.ExitCode);
            }
            Assert.True(File.Exists(Path.Combine(dir, "ended.txt")), "the running product was not ended");
            string marker = Path.Combine(dir, "restarted.txt");
            for (int i = 0; i < 100 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker), "the product was not started again from its folder");
        }
    }
}
