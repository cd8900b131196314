using System;
using System.Windows.Forms;

namespace Setup.ExternalUI
{
    /// <summary>
    /// Uninstall/Repair setup's form.
    /// </summary>
    public partial class MaintenanceForm : Form
    {
        /// <summary>
        /// Shell form
        /// </summary>
        private ShellForm ShellForm
        {
            // ParentForm is null until ShellForm adds this form to its Controls, so this is usable
            // only from Load onward.
            get { return (ShellForm)ParentForm; }
        }

        /// <summary>
        /// Initializes a new instance of the MaintenanceForm class.
        /// </summary>
        public MaintenanceForm()
        {
            InitializeComponent();

            uninstallBtn.Text = ResourceCulture.Localize("[STR_BUTTON_UNINSTALL]");
            cancelBtn.Text = ResourceCulture.Localize("[STR_BUTTON_CANCEL]");
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void MaintenanceForm_Load(object sender, EventArgs e)
        {
            ProductSetup setup = ShellForm.Setup;

            // For example:
            // ".../html_uninst/UnCloseBrowsers.html?lang=<code>&closeWBOption=1&closeWBChecked=0".
            string uninstallPageUrl = setup.HTML_UN_CLOSE_WB_PAGE_URL
                + "?" + setup.HTML_URL_LANG_PARAM + "=" + setup.GetNsiLangCode()
                + "&" + setup.HTML_URL_CLOSE_WB_OPTION_PARAM + "=1"
                + "&" + setup.HTML_URL_CLOSE_WB_CHECKED_PARAM + "=0";

            webBrowser.Navigate(uninstallPageUrl);
        }

        /// <summary>
        /// Fired when uninstall button clicked.
        /// </summary>
        private void uninstallBtn_Click(object sender, EventArgs e)
        {
            // The progress form is queued with BeginInvoke, so it appears only after this handler
            // returns and planning has started.
            ShellForm.ShowSubFormAsync(new ProgressForm());
            ShellForm.Setup.UninstallExecute();
        }

        /// <summary>
        /// Fired when repair button clicked.
        /// </summary>
        private void repairBtn_Click(object sender, EventArgs e)
        {
            ShellForm.ShowSubFormAsync(new ProgressForm());
            ShellForm.Setup.RepairExecute();
        }

        /// <summary>
        /// Fired when cancel button clicked.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // ShellForm refuses the close while Setup.IsBusy is true.
            ShellForm.Close();
        }
    }
}
