using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Runs the Burn stand-in in this process, as its Main, and looks at the setup's screens in the
/// application's own AppDomain: the forms open there, the texts of their buttons and labels, and
/// a click on the button asked for.
/// </summary>
sealed class SetupRun
{
    public static readonly string Sandbox = Path.Combine(Path.GetTempPath(), "calnoren-tests");
    public static readonly string ProductKey = @"SOFTWARE\" + NsiDefs.PRODUCT_LABEL;
    readonly Thread _thread;
    int _exitCode = -1;
    public readonly string InstallFolder;

    public SetupRun(string installFolder, params string[] args)
    {
        InstallFolder = installFolder;
        Burn.Program.Domain = null;
        _thread = new Thread(() => _exitCode = Burn.Program.Main(args.Concat(new[] { "InstallFolder=" + installFolder, "/log", Path.Combine(Sandbox, "setup.log") }).ToArray()));
        _thread.IsBackground = true;
        _thread.Start();
    }

    /// <summary>A run of its own, with a new install folder and none of the keys that a run writes.</summary>
    public static SetupRun Start(params string[] args)
    {
        Clean();
        return new SetupRun(Path.Combine(Sandbox, Guid.NewGuid().ToString("N")), args);
    }

    public static void Clean()
    {
        foreach (string key in new[] { ProductKey, Defs.INSTALL_SUB_KEY, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" }) {
            Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }
    }

    public string TrayLog
    {
        get { string path = Path.Combine(InstallFolder, "hsscp.log"); return File.Exists(path) ? File.ReadAllText(path) : ""; }
    }

    /// <summary>Waits until the open forms show the text, then clicks the button with that name or text.</summary>
    public string WaitFor(string text, string click = null)
    {
        string seen = "";
        for (int tries = 0; tries < 300; tries++) {
            AppDomain domain = Burn.Program.Domain;
            if (domain != null) {
                try {
                    seen = Ask(domain, null);
                    if (seen.Contains(text)) {
                        // A button that can't be selected yet ignores the click: click until the form is gone.
                        string shown = seen;
                        while (click != null && seen.Contains(text) && tries++ < 300) {
                            Ask(domain, click);
                            Thread.Sleep(100);
                            seen = Ask(domain, null);
                        }
                        return shown;
                    }
                } catch (AppDomainUnloadedException) { }
            }
            Thread.Sleep(100);
        }
        throw new TimeoutException("no " + text + " in: " + seen + File.ReadAllText(Path.Combine(Sandbox, "setup.log")));
    }

    /// <summary>Looks at the forms in the setup's AppDomain, clicking the button named, and returns what they show.</summary>
    static string Ask(AppDomain domain, string click)
    {
        domain.SetData("click", click);
        domain.DoCallBack(Look);
        return (string)domain.GetData("seen");
    }

    public int Exit()
    {
        Assert.True(_thread.Join(TimeSpan.FromSeconds(60)));
        return _exitCode;
    }

    static void Look()
    {
        AppDomain domain = AppDomain.CurrentDomain;
        var click = (string)domain.GetData("click");
        var seen = new StringBuilder();
        Form[] forms = null;
        while (forms == null) {
            try {
                forms = Application.OpenForms.Cast<Form>().ToArray();
            } catch (InvalidOperationException) { }
        }
        // Sub forms are described through their shell. A form that closes meanwhile never runs the
        // action, so the wait is bounded.
        foreach (Form form in forms.Where(f => f.TopLevel)) {
            var described = new StringBuilder();
            try {
                if (form.BeginInvoke((Action)(() => Describe(form, click, described))).AsyncWaitHandle.WaitOne(2000)) {
                    seen.Append(described);
                }
            } catch (ObjectDisposedException) { } catch (InvalidOperationException) { }
        }
        domain.SetData("seen", seen.ToString());
    }

    static void Describe(Control control, string click, StringBuilder seen)
    {
        if (control is Form) {
            FieldInfo text = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            seen.AppendLine(control.GetType().Name + (text != null ? ": " + text.GetValue(control) : ""));
        } else if (control is ButtonBase || control is Label) {
            seen.AppendLine(control.Name + "=" + control.Text);
            if (control is Button && (control.Name == click || control.Text == click)) {
                ((Button)control).PerformClick();
            }
        }
        foreach (Control child in control.Controls.Cast<Control>().ToArray()) {
            Describe(child, click, seen);
        }
    }
}
