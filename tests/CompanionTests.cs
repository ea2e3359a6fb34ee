/*
 * These tests check the ribbon group EvlaRia2, which launches companion programs. When the
 * registry key names a folder, the group shows and each button starts its own program from that
 * folder; when the key is missing, the group is hidden. The programs are shell scripts that each
 * leave a marker file, so the test can tell which one ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Xunit;

// Each test starts with no HiTeach key; the key a user had set is put back afterwards.
public class CompanionTests : IDisposable
{
    // Spelled as LoadHiTeachPath opens it: Mono keeps each spelling of a key apart in memory.
    private const string KeyName = @"SOFTWARE\TorroLin\HiTeach\";
    /// <summary>
    /// Every program the group can start is created, so a button that started the wrong one would
    /// leave a second marker.
    /// </summary>
    private static readonly string[] Programs = { "Roster.exe", "Report.exe", "Teach.exe" };
    /// <summary>
    /// A fresh temporary folder for each test instance; only the launch test creates it, so Dispose
    /// checks before deleting it.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly object savedPath;
    private readonly object savedName;

    public CompanionTests()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
        {
            this.savedPath = key == null ? null : key.GetValue("Path");
            this.savedName = key == null ? null : key.GetValue("ExecuteName");
        }
        // Passing false means a missing key is no error.
        Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
    }

    public void Dispose()
    {
        Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
        if (this.savedPath != null)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
            {
                key.SetValue("Path", this.savedPath);
                // A saved Path with no ExecuteName is restored with an empty name.
                key.SetValue("ExecuteName", this.savedName ?? "");
            }
        }
        if (Directory.Exists(this.folder))
        {
            Directory.Delete(this.folder, true);
        }
    }

    [Theory]
    [InlineData("btnRoster", "Roster.exe")]
    [InlineData("btnReport", "Report.exe")]
    [InlineData("btnHiTeach", "Teach.exe")]
    public void ButtonStartsItsProgramFromTheRegisteredFolder(string button, string program)
    {
        Directory.CreateDirectory(this.folder);
        foreach (string name in Programs)
        {
            File.WriteAllText(Path.Combine(this.folder, name), "#!/bin/sh\ntouch '" + Path.Combine(this.folder, name) + ".started'\n");
        }
        // The scripts need the execute bit to run, and waiting for chmod to finish keeps the click
        // from racing it.
        Process.Start("chmod", "+x " + string.Join(" ", Array.ConvertAll(Programs, n => "'" + Path.Combine(this.folder, n) + "'"))).WaitForExit();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
        {
            key.SetValue("Path", this.folder);
            // btnHiTeach is expected to start Teach.exe, the same name written here.
            key.SetValue("ExecuteName", "Teach.exe");
        }

        AddInHost host = new AddInHost("");
        Assert.True(host.Control<RibbonGroup>("EvlaRia2").Visible);
        host.Control<RibbonButton>(button).PerformClick();

        string mark = Path.Combine(this.folder, program + ".started");
        // The marker may appear after the click returns, so it is polled for up to 100 × 100 ms,
        // ten seconds.
        for (int wait = 0; wait < 100 && !File.Exists(mark); wait++)
        {
            Thread.Sleep(100);
        }
        // There must be exactly one marker, and it must belong to the clicked button's program.
        Assert.Equal(new[] { program + ".started" }, Array.ConvertAll(Directory.GetFiles(this.folder, "*.started"), Path.GetFileName));
    }

    [Fact]
    public void WithoutTheKeyTheGroupIsHidden()
    {
        AddInHost host = new AddInHost("");
        Assert.False(host.Control<RibbonGroup>("EvlaRia2").Visible);
    }
}
