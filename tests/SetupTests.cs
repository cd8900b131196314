using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Setup.ExternalUI;
using Xunit;

public class SetupTests
{
    static bool ProductKeyExists()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SetupRun.ProductKey)) {
            return key != null;
        }
    }

    static SetupRun QuietInstall()
    {
        SetupRun run = SetupRun.Start("/quiet");
        Assert.Equal(0, run.Exit());
        return run;
    }

    static void WriteKey(string path, string name = null, string value = null)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path)) {
            if (name != null) {
                key.SetValue(name, value);
            }
            key.Flush();
        }
    }

    [Fact]
    public void FullInstallShowsWelcomeProgressAndExitThenFinishStartsTheTray()
    {
        SetupRun run = SetupRun.Start();
        run.WaitFor("WelcomeForm", "installBtn");
        run.WaitFor("ProgressForm");
        // The shell's close box while the progress screen shows leaves setup open.
        Burn.Program.Domain.DoCallBack(CloseShell);
        Assert.Contains("ProgressForm", run.WaitFor("setupStatusLbl=Writing system registry values"));
        string exit = run.WaitFor("ExitForm");
        Assert.Matches("errorStatusLbl=\r?\n", exit);
        Assert.True(ProductKeyExists());
        run.WaitFor("ExitForm", "finishBtn");
        Assert.Equal(0, run.Exit());
        for (int i = 0; i < 50 && run.TrayLog == ""; i++) System.Threading.Thread.Sleep(100);
        Assert.Equal("-nolaunchurl\n", run.TrayLog);
    }

    [Fact]
    public void MaintenanceScreenUninstallsAnInstalledProduct()
    {
        SetupRun installed = QuietInstall();
        var run = new SetupRun(installed.InstallFolder);
        string seen = run.WaitFor("MaintenanceForm", "uninstallBtn");
        Assert.DoesNotContain("WelcomeForm", seen);
        run.WaitFor("ProgressForm");
        run.WaitFor("ExitForm", "finishBtn");
        Assert.Equal(0, run.Exit());
        Assert.False(ProductKeyExists());
        Assert.Equal("", run.TrayLog);
    }

    [Fact]
    public void UninstallRunsTheSurveyWhichMayCancel()
    {
        SetupRun installed = QuietInstall();
        try {
            Environment.SetEnvironmentVariable("HSSCP_EXIT_CODE", "10");
            var cancelled = new SetupRun(installed.InstallFolder, "/uninstall");
            Assert.Equal(0, cancelled.Exit());
            Assert.Equal("-uninst -instpath " + installed.InstallFolder + "\n", cancelled.TrayLog);
            Assert.True(ProductKeyExists());

            Environment.SetEnvironmentVariable("HSSCP_EXIT_CODE", "0");
            var run = new SetupRun(installed.InstallFolder, "/uninstall");
            run.WaitFor("MaintenanceForm", "cancelBtn");
            Assert.Equal(0, run.Exit());
            Assert.Equal(2, run.TrayLog.Split('\n').Length - 1);
        } finally {
            Environment.SetEnvironmentVariable("HSSCP_EXIT_CODE", null);
        }
    }

    [Fact]
    public void QuietInstallAndUninstallShowNoScreens()
    {
        SetupRun installed = QuietInstall();
        Assert.True(ProductKeyExists());
        Assert.True(File.Exists(Path.Combine(installed.InstallFolder, "bin", Defs.TRAY_EXE)));
        var run = new SetupRun(installed.InstallFolder, "/quiet", "/uninstall");
        Assert.Equal(0, run.Exit());
        Assert.False(ProductKeyExists());
        Assert.False(File.Exists(Path.Combine(installed.InstallFolder, "bin", Defs.TRAY_EXE)));
    }

    [Fact]
    public void FailingInstallShowsTheEngineErrorAndTheExitScreenItsText()
    {
        string file = Path.Combine(SetupRun.Sandbox, "a-file");
        Directory.CreateDirectory(SetupRun.Sandbox);
        File.WriteAllText(file, "");
        SetupRun.Clean();
        var run = new SetupRun(Path.Combine(file, "folder"));
        run.WaitFor("WelcomeForm", "installBtn");
        string box = run.WaitFor("MessageBoxForm", "OK");
        // The engine's error message names the file that stands where the folder would be.
        Assert.Contains("MessageBoxForm: ", box);
        Assert.Contains(file, box);
        string exit = run.WaitFor("ExitForm");
        Assert.DoesNotMatch("errorStatusLbl=\r?\n", exit);
        run.WaitFor("ExitForm", "finishBtn");
        Assert.NotEqual(0, run.Exit());
        Assert.False(ProductKeyExists());

        // A plan that fails leaves setup no longer busy: its window closes, and the exit code tells the failure.
        run = SetupRun.Start();
        run.WaitFor("WelcomeForm");
        Burn.Program.Domain.DoCallBack(FailPlan);
        run.WaitFor("WelcomeForm", "installBtn");
        Burn.Program.Domain.DoCallBack(CloseShell);
        Assert.Equal(Burn.BurnEngine.E_USEREXIT, run.Exit());
    }

    [Fact]
    public void SameVersionUnderAnotherBundleStopsButAnOlderOneInstalls()
    {
        SetupRun.Clean();
        string other = Burn.BurnEngine.UninstallKey + Guid.NewGuid().ToString("B");
        WriteKey(other, "BundleUpgradeCode", Burn.BurnEngine.UpgradeCode);
        WriteKey(other, "BundleVersion", NsiDefs.PRODUCT_VERSION + "." + NsiDefs.VERSION_BUILD);
        var run = new SetupRun(Path.Combine(SetupRun.Sandbox, "same"));
        Assert.DoesNotContain("ShellForm", run.WaitFor("MessageBoxForm", "OK"));
        Assert.Equal(-1, run.Exit());

        WriteKey(other, "BundleVersion", "1.0.0.0");
        run = new SetupRun(Path.Combine(SetupRun.Sandbox, "older"));
        run.WaitFor("WelcomeForm", "cancelBtn");
        Assert.Equal(0, run.Exit());
    }

    [Fact]
    public void OtherEditionStopsAndAnOldCopyAsksFirst()
    {
        SetupRun.Clean();
        WriteKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + NsiDefs.PRODUCT_LABEL_EXPAT);
        var run = new SetupRun(Path.Combine(SetupRun.Sandbox, "other"));
        run.WaitFor("MessageBoxForm", "OK");
        Assert.Equal(0, run.Exit());

        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + NsiDefs.PRODUCT_LABEL_EXPAT);
        WriteKey(Defs.INSTALL_SUB_KEY);
        run = new SetupRun(Path.Combine(SetupRun.Sandbox, "old"));
        run.WaitFor("MessageBoxForm", "No");
        Assert.Equal(0, run.Exit());
        Assert.False(ProductKeyExists());
    }

    [Fact]
    public void LanguageComesFromTheInstalledProductOrTheWelcomePageList()
    {
        SetupRun.Clean();
        var run = new SetupRun(Path.Combine(SetupRun.Sandbox, "english"));
        Assert.Contains("cancelBtn=Cancel", run.WaitFor("installBtn=Install"));
        Burn.Program.Domain.DoCallBack(ChooseFrench);
        run.WaitFor("installBtn=Installer", "cancelBtn");
        Assert.Equal(0, run.Exit());

        string product = @"SOFTWARE\" + NsiDefs.PRODUCT_LABEL;
        using (RegistryKey fx = Registry.CurrentUser.CreateSubKey(product + @"\Fx")) {
            fx.SetValue("Localization", "fr-FR");
            fx.Flush();
        }
        try {
            run = new SetupRun(Path.Combine(SetupRun.Sandbox, "french"));
            Assert.Contains("cancelBtn=Annuler", run.WaitFor("installBtn=Installer", "installBtn"));
            run.WaitFor("finishBtn=Terminer", "finishBtn");
            Assert.Equal(0, run.Exit());
        } finally {
            Registry.CurrentUser.DeleteSubKeyTree(product);
        }
    }

    /// <summary>Runs in the setup's AppDomain and closes the shell on its UI thread, as its close box does.</summary>
    static void CloseShell()
    {
        var shell = Application.OpenForms.OfType<ShellForm>().Single();
        shell.Invoke((Action)shell.Close);
    }

    /// <summary>Runs in the setup's AppDomain and has the engine's plan fail, as a cancelled plan does.</summary>
    static void FailPlan()
    {
        Application.OpenForms.OfType<ShellForm>().Single().Setup.Bootstrapper.PlanBegin += (sender, e) => e.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Cancel;
    }

    /// <summary>Runs in the setup's AppDomain and does what choosing French in the welcome page's list does.</summary>
    static void ChooseFrench()
    {
        var shell = Application.OpenForms.OfType<ShellForm>().Single();
        shell.Invoke((Action)(() => {
            shell.Setup.SetNsiLangCode("fre");
            shell.ShowSubFormAsync(new WelcomeForm());
        }));
    }
}
