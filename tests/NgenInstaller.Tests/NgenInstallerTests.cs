/*
 * xUnit tests that run the NgenInstaller install and uninstall steps against a fresh temporary
 * folder and check what they print and what they leave behind. The Install helper points
 * SystemDrive at that folder and blocks keyboard input. Around each call it swaps process
 * descriptor 1 for a log file using libc, then returns the captured text for the assertions.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public class NgenInstallerTests
{
    /// <summary>
    /// A copy of descriptor 1 lets the real standard output be restored later. Child processes
    /// inherit descriptors, so redirecting at this level catches their output, which Console.SetOut
    /// alone would not.
    /// </summary>
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);

    static string TempFolder()
    {
        // The "N" format gives 32 hex digits without hyphens, so each test gets its own empty
        // folder.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Runs the uninstall step as .NET's Installer.Uninstall does; Mono's base Uninstall is empty.
    class Host : NgenInstaller.NgenInstaller
    {
        public void RunUninstall(IDictionary state) { OnBeforeUninstall(state); Uninstall(state); }
    }

    // Standard input that no install step may wait on.
    class NoKeyboard : TextReader
    {
        public override int Read() { throw new InvalidOperationException("the install waited for a key"); }
    }

    // Runs Install (or the uninstall step) as the installer host would, from a console nobody
    // types into, with the child processes' standard output (where the ngen stand-in prints) sent
    // to a file.
    static string Install(string drive, string assemblyPath, bool uninstall = false)
    {
        Environment.SetEnvironmentVariable("SystemDrive", drive);
        Console.SetIn(new NoKeyboard());
        var installer = new Host { Context = new InstallContext() };
        installer.Context.Parameters["assemblypath"] = assemblyPath;
        string log = Path.Combine(drive, "stdout.txt");
        // Flushing first keeps text already buffered for the console out of the log.
        Console.Out.Flush();
        int saved = dup(1);
        using (var file = new FileStream(log, FileMode.Create))
        {
            // From here until the finally block, descriptor 1 refers to the log file.
            dup2(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
            try { if (uninstall) installer.RunUninstall(new Hashtable()); else installer.Install(new Hashtable()); }
            finally { dup2(saved, 1); }
        }
        // The log is read only after the using block has closed the stream.
        return File.ReadAllText(log);
    }

    [Fact]
    public void InstallCreatesDataFolderAndRunsNgenOnTheAssembly()
    {
        string drive = TempFolder();
        string assembly = typeof(NgenInstaller.NgenInstaller).Assembly.Location;

        string output = Install(drive, assembly);

        Assert.True(Directory.Exists(drive + "\\Trivia Production Suite Data"));
        Assert.Contains("ngen install " + assembly, output);
    }

    [Fact]
    public void UninstallRunsNgenUninstallOnTheAssembly()
    {
        string assembly = typeof(NgenInstaller.NgenInstaller).Assembly.Location;

        Assert.Contains("ngen uninstall " + assembly, Install(TempFolder(), assembly, true));
    }

    [Fact]
    public void InstallKillsTheRunningProgram()
    {
        string drive = TempFolder();
        string exe = Path.Combine(drive, "TalentHunt");
        // The copied sleep runs under the name TalentHunt for 60 seconds, so the assertion below
        // passes only if the install ends it within 5 seconds.
        File.Copy("/bin/sleep", exe);
        Process one = Process.Start(exe, "60");

        Install(drive, typeof(NgenInstaller.NgenInstaller).Assembly.Location);

        Assert.True(one.WaitForExit(5000));
    }
}
