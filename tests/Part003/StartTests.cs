using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The program as a user starts it (README): the licence check refuses, and the program ends.</summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class StartTests
    {
        [Fact]
        public void LicenceCheckRefusesAtLoadAndTheProgramEnds()
        {
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "App.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var boxes = new MessageBoxAnswerer())
            using (var process = Process.Start(start))
            {
                process.OutputDataReceived += (s, e) => { };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                Assert.True(process.WaitForExit(180000));
                // The key stand-in's message, then the check's refusal; KillTmrAndThreadWorker ends with Exit(0).
                Assert.Equal(2, boxes.Answered.Count);
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
