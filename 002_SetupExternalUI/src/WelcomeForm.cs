/*
 * First wizard page shown inside ShellForm. On load it navigates the embedded browser to the
 * welcome page for the current language code. Links that would open a new window go to the
 * system's default handler instead, but only for http and https. When the page's ddlLang drop-down
 * changes, the new language code is stored and this page is replaced with a new WelcomeForm.
 * Install sends an install_begin event, switches the shell to a ProgressForm and then starts the
 * install.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Setup.ExternalUI
{
    public partial class WelcomeForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button installBtn;
        private Button cancelBtn;
        private TopWebBrowser webBrowser;
        private TableLayoutPanel tableLayoutPanel1;

        private ShellForm ShellForm
        {
            get
            {
                return (ShellForm)this.ParentForm;
            }
        }

        public WelcomeForm()
        {
            InitializeComponent();
            installBtn.Text = ResourceCulture.Localize("[STR_BUTTON_INSTALL]");
            cancelBtn.Text = ResourceCulture.Localize("[STR_BUTTON_CANCEL]");
        }

        private void WelcomeForm_Load(object sender, EventArgs e)
        {
            var setup = ShellForm.Setup;

            try {
                string url = setup.HTML_CALNOREN_WELCOME_PAGE_URL + "?" + setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode();
                // The handler is attached before Navigate, so the first completion is not missed.
                webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
                // NewWindow3 is hooked on the ActiveX object because the managed NewWindow event
                // does not carry the target URL.
                webBrowser.Navigate(url);
                ((SHDocVw.WebBrowser)webBrowser.ActiveXInstance).NewWindow3 += WebBrowser_NewWindow3;
            } catch { };
        }

        private void installBtn_Click(object sender, EventArgs e)
        {
            Reporting.TrackAsync("install_begin", null);

            // The shell switches to the progress page first, and only then does the install start.
            ShellForm.ShowSubFormAsync(new ProgressForm());
            ShellForm.Setup.InstallExecute();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            ShellForm.Close();
        }

        private void WebBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            Cancel = true;
            Uri uri;
            if (!string.IsNullOrEmpty(bstrUrl)
                && Uri.TryCreate(bstrUrl, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            var wb = (WebBrowser)sender;
            // Pages without a ddlLang element get no handler.
            var dropDown = wb.Document.GetElementById("ddlLang");
            if (dropDown != null) {
                // BeginInvoke queues the language switch on the UI message loop, so the form is
                // replaced after the DOM event returns rather than inside it.
                dropDown.AttachEventHandler("onchange", (s1, e1) => wb.BeginInvoke(new Action(() => WebBrowser_LangChangeEventHandler(dropDown))));
            }
        }

        private void WebBrowser_LangChangeEventHandler(HtmlElement dropBox)
        {
            // The select element's value attribute is the chosen option's value. If SetNsiLangCode
            // throws, the error is ignored and the welcome page is still rebuilt.
            string lang = dropBox.GetAttribute("value");
            var setup = ShellForm.Setup;
            try {
                setup.SetNsiLangCode(lang);
            }
            catch { }
            ShellForm.ShowSubFormAsync(new WelcomeForm());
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
            this.installBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.webBrowser = new Setup.ExternalUI.TopWebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // installBtn
            // 
            this.installBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.installBtn.AutoSize = true;
            this.installBtn.Location = new System.Drawing.Point(525, 22);
            this.installBtn.Margin = new System.Windows.Forms.Padding(4);
            this.installBtn.MinimumSize = new System.Drawing.Size(100, 28);
            this.installBtn.Name = "installBtn";
            this.installBtn.Size = new System.Drawing.Size(100, 28);
            this.installBtn.TabIndex = 9;
            this.installBtn.Text = "Install";
            this.installBtn.UseVisualStyleBackColor = true;
            this.installBtn.Click += new System.EventHandler(this.installBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelBtn.AutoSize = true;
            this.cancelBtn.Location = new System.Drawing.Point(637, 22);
            this.cancelBtn.MinimumSize = new System.Drawing.Size(100, 28);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(100, 28);
            this.cancelBtn.TabIndex = 10;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.installBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cancelBtn, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 424);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 73);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser1";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(750, 418);
            this.webBrowser.TabIndex = 12;
            this.webBrowser.TabStop = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // WelcomeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(750, 497);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WelcomeForm";
            this.Text = "InstallForm";
            this.Load += new System.EventHandler(this.WelcomeForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
