/*
 * Shows the last page of the setup wizard inside the shell form. On load, the embedded browser
 * goes to the finish page during installs and to the uninstall progress page otherwise. During
 * installs it also sends an install_end event carrying the error code, and it shows the error
 * status text whenever that code is non-zero. After a successful install, Finish reads the install
 * folder from the 32-bit LocalMachine registry view and starts the product's executable, then
 * closes the shell. The Log link opens the bundle log path held by the bootstrapper engine.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Collections.Generic;
using Calnoren.Shared;

namespace Setup.ExternalUI
{
    public class ExitForm : Form 
    {
        private System.ComponentModel.IContainer components = null;
        private Button finishBtn;
        private TopWebBrowser webBrowser;
        private LinkLabel linkLabel;
        private Label errorStatusLbl;

        /// <summary>
        /// ParentForm is null until the form is hosted, so this is only usable from Load and click
        /// handlers, after the shell has added the form.
        /// </summary>
        private ShellForm ShellForm
        {
            get
            {
                return (ShellForm)this.ParentForm;
            }
        }

        public ExitForm()
        {
            InitializeComponent();
            // Clears the designer placeholder "Status", so the label stays empty unless Load finds
            // a non-zero error code.
            errorStatusLbl.Text = "";
            // The designer text is the resource key "[STR_BUTTON_FINISH]", which is swapped here
            // for its localized string.
            finishBtn.Text = ResourceCulture.Localize(finishBtn.Text);
        }

        private void ExitForm_Load(object sender, EventArgs e)
        {
            var setup = ShellForm.Setup;

            // The URL takes the form base + "?" + language parameter + "=" + language code.
            // Navigation errors are discarded, which leaves the page blank while the rest of Load
            // still runs.
            try {
                if (setup.IsInstallMode) {
                    string url = setup.HTML_CALNOREN_FINISH_PAGE_URL + "?" + setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode();
                    webBrowser.Navigate(url);
                }
                else {
                    string url = setup.HTML_UN_PROGRESS_PAGE_URL + "?" + setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode();
                    webBrowser.Navigate(url);
                }
            } catch { };

            if (setup.IsInstallMode) {
                // Queued on the thread pool, so Load does not wait for the network.
                Reporting.TrackAsync("install_end", new Dictionary<string,object>() { { "error_code", setup.ErrorCode} });
            }

            if (setup.ErrorCode != 0) {
                errorStatusLbl.Text = setup.ErrorStatus;
            }
        }

        private void finishBtn_Click(object sender, EventArgs e)
        {
            // Only a finished, error-free install starts the product. Uninstalls and failed
            // installs just close the shell.
            if (ShellForm.Setup.IsInstallMode && ShellForm.Setup.ErrorCode == 0) {
                try {
                    string installPath;
                    using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)) {
                        using (RegistryKey key = localKey.OpenSubKey("SOFTWARE\\HotspotShield")) {
                            // The unnamed default value of the key holds the install folder. A
                            // missing key or value throws here, the catch skips the launch, and
                            // the shell still closes.
                            installPath = key.GetValue(string.Empty).ToString();
                        }
                    }

                    // For example, folder C:\App becomes C:\App\bin\hsscp.exe.
                    installPath = Path.Combine(installPath, "bin", "hsscp.exe");
                    Process.Start(installPath, "-nolaunchurl");
                } catch { };
            }
            ShellForm.Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try {
                // WixBundleLog is the engine variable holding the bundle's log file path.
                // Process.Start opens that file with its associated program, and any failure is
                // ignored.
                var path = ShellForm.Setup.Bootstrapper.Engine.StringVariables["WixBundleLog"];
                Process.Start(path);
            } catch { };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.finishBtn = new System.Windows.Forms.Button();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.errorStatusLbl = new System.Windows.Forms.Label();
            this.webBrowser = new Setup.ExternalUI.TopWebBrowser();
            this.SuspendLayout();
            // 
            // finishBtn
            // 
            this.finishBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.finishBtn.Location = new System.Drawing.Point(637, 444);
            this.finishBtn.Margin = new System.Windows.Forms.Padding(4);
            this.finishBtn.Name = "finishBtn";
            this.finishBtn.Size = new System.Drawing.Size(100, 28);
            this.finishBtn.TabIndex = 7;
            this.finishBtn.Text = "[STR_BUTTON_FINISH]";
            this.finishBtn.UseVisualStyleBackColor = true;
            this.finishBtn.Click += new System.EventHandler(this.finishBtn_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel.AutoSize = true;
            this.linkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel.Location = new System.Drawing.Point(4, 476);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(32, 17);
            this.linkLabel.TabIndex = 10;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Log";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // errorStatusLbl
            // 
            this.errorStatusLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.errorStatusLbl.Location = new System.Drawing.Point(13, 433);
            this.errorStatusLbl.Name = "errorStatusLbl";
            this.errorStatusLbl.Size = new System.Drawing.Size(617, 43);
            this.errorStatusLbl.TabIndex = 11;
            this.errorStatusLbl.Text = "Status";
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(750, 418);
            this.webBrowser.TabIndex = 9;
            this.webBrowser.TabStop = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // ExitForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(750, 497);
            this.Controls.Add(this.errorStatusLbl);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.finishBtn);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExitForm";
            this.Text = "ExitForm";
            this.Load += new System.EventHandler(this.ExitForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
