/*
 * Shows the setup progress page in the embedded browser and reflects engine progress on the label
 * and bar. On Load it picks the install slider page or the uninstall progress page, then
 * subscribes three handlers to the shared bootstrapper. Engine callbacks reach the controls
 * through ShellForm.Setup.InUiThread, which ShellForm replaces with a delegate that invokes onto
 * its own thread. On ApplyComplete the handlers unsubscribe and the shell swaps in ExitForm, so
 * the form must be hosted by ShellForm before Load runs.
 */
using System;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Setup.ExternalUI
{
    /// <summary>
    /// Setup's progress form.
    /// </summary>
    public partial class ProgressForm : Form
    {
        /// <summary>
        /// Shell form
        /// </summary>
        private ShellForm ShellForm
        {
            // Only valid once ShellForm.ShowSubForm has added this form to the shell's controls;
            // otherwise ParentForm is null.
            get { return (ShellForm)ParentForm; }
        }

        /// <summary>
        /// Initializes a new instance of the ProgressForm class.
        /// </summary>
        public ProgressForm()
        {
            InitializeComponent();

            // Clears the designer text "Status" until the first ActionStart message supplies an
            // action name.
            setupStatusLbl.Text = string.Empty;
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        private void ProgressForm_Load(object sender, EventArgs e)
        {
            ProductSetup setup = ShellForm.Setup;

            if (setup.IsInstallMode)
            {
                // The install page gets the language in the URL fragment, while the uninstall page
                // below gets it as a query parameter.
                var urlAnchorParams = setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode();

                string progressPageUrl = setup.HTML_CALNOREN_PROGRESS_OFFLINE_PAGE_URL + "#" + urlAnchorParams;
                webBrowser.Navigate(progressPageUrl);
            }
            else
            {
                var uninstallPageUrl = setup.HTML_UN_PROGRESS_PAGE_URL
                    + "?" + setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode();
                    
                webBrowser.Navigate(uninstallPageUrl);
            }

            setup.Bootstrapper.ExecuteProgress += Bootstrapper_ExecuteProgress;
            setup.Bootstrapper.ApplyComplete += Bootstrapper_ApplyComplete;
            setup.Bootstrapper.ExecuteMsiMessage += Bootstrapper_ExecuteMsiMessage;
        }

        private void Bootstrapper_ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            if (e.MessageType == InstallMessage.ActionStart)
            {

                string message = e.Message;
                // Keeps the text after the last period, so "A.B" yields "B"; with no period the
                // whole message is kept, and a trailing period yields an empty name that the next
                // check skips.
                var currentActionName = message.Substring(message.LastIndexOf(".") + 1).Trim();

                if (!string.IsNullOrEmpty(currentActionName))
                {
                    ShellForm.Setup.InUiThread.Invoke(delegate
                    {
                            setupStatusLbl.Text = currentActionName;
                    }
                    );
                }
            }
        }

        /// <summary>
        /// Fired when setup completed.
        /// </summary>
        private void Bootstrapper_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            ProductSetup setup = ShellForm.Setup;
            // The bootstrapper outlives this form, so the handlers are removed before the form is
            // replaced.
            setup.Bootstrapper.ExecuteProgress -= Bootstrapper_ExecuteProgress;
            setup.Bootstrapper.ApplyComplete -= Bootstrapper_ApplyComplete;
            setup.Bootstrapper.ExecuteMsiMessage -= Bootstrapper_ExecuteMsiMessage;

            //Exit form
            setup.InUiThread.Invoke(delegate
                                                    {
                                                        // ShowSubFormAsync posts through BeginInvoke, so the
                                                        // switch runs after this callback returns.
                                                        ShellForm.ShowSubFormAsync(new ExitForm());
                                                    }
            );
        }

        /// <summary>
        /// Fired when setup progress is updated.
        /// </summary>
        private void Bootstrapper_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            ShellForm.Setup.InUiThread.Invoke(
                delegate
                {
                    // Zero and values above Maximum are skipped so setting Value cannot go past
                    // the bar's range; the smaller of the two percentages is shown, e.g. overall
                    // 40 and package 70 gives 40.
                    if (e.ProgressPercentage > 0 && e.ProgressPercentage <= progressBar.Maximum)
                    {
                        progressBar.Value = Math.Min(e.OverallPercentage, e.ProgressPercentage);
                    }
                }
            );
        }
    }
}
