using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Setup.ExternalUI
{
    /// <summary>
    /// Base form for all sub forms.
    /// </summary>
    internal partial class ShellForm : Form
    {
        /// <summary>
        /// Setup instance
        /// </summary>
        public ProductSetup Setup { get; private set; }

        /// <summary>
        /// Initializes a new instance of the ShellForm class.
        /// </summary>
        /// <param name="setup">Setup</param>
        public ShellForm(ProductSetup setup)
        {
            Setup = setup;
            // Until this is set, ProductSetup runs UI actions on whatever thread calls them. After
            // it, they are marshalled to this form.
            Setup.InUiThread = InUIThread;

            this.InitializeComponent();

            this.Text = ResourceCulture.Localize("[ProductName] Setup");
        }

        /// <summary>
        /// Brings sub form into view.
        /// </summary>
        internal void ShowSubFormAsync(Form form)
        {
            // The swap is queued so the caller, often the sub form about to be closed, returns
            // before it is removed. This needs the window handle to exist.
            BeginInvoke(
                (Action)delegate
                {
                    ShowSubForm(form);
                }
            );
        }

        /// <summary>
        /// Brings sub form into view.
        /// </summary>
        /// <param name="form">Form to show</param>
        private void ShowSubForm(Form form)
        {
            // A non-top-level form can be hosted as a child control that fills the client area.
            form.TopLevel = false;
            form.Size = ClientSize;
            form.Dock = DockStyle.Fill;

            Controls.Add(form);
            form.BringToFront();
            form.Show();

            // The new form is shown before the old ones close, so the window is never empty. Every
            // control here must be a Form, or the cast in the loop throws.
            foreach (Form f in Controls)
            {
                if (f != form)
                {
                    f.Close();
                    Controls.Remove(f);
                }
            }
        }

        /// <summary>
        /// InvokeRequired adapter for all sub forms on this viewport.
        /// </summary>
        /// <param name="action">Action to perform</param>
        private void InUIThread(Action action)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling engine thread until the UI thread has run the action.
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Handles the Load event of the ShellForm control.
        /// </summary>
        private void ShellForm_Load(object sender, EventArgs e)
        {
            Setup.Bootstrapper.Error += Bootstrapper_Error;

            // A nonzero code at this point comes from detection, for example the same bundle
            // version already registered. It skips straight to the exit form.
            if (Setup.ErrorCode != 0)
            {
                ShowSubForm(new ExitForm());
            }
            else
            {
                if (Setup.IsInstallMode)
                {
                    #region reporting

                    Reporting.TrackAsync("install_open", null);

                    #endregion

                    ShowSubForm(new WelcomeForm());
                }
                else
                {
                    ShowSubForm(new MaintenanceForm());
                }
            }
        }

        /// <summary>
        /// Handles the Error event of the Bootstrapper control.
        /// </summary>
        private void Bootstrapper_Error(object sender, ErrorEventArgs e)
        {
            // The engine thread waits here until the user dismisses the message box.
            Setup.InUiThread.Invoke(delegate
            {
                MessageBox.Show(e.ErrorMessage, ResourceCulture.Localize("[DialogTitle]"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            );
        }

        private void ShellForm_Shown(object sender, EventArgs e)
        {
            if (Setup.IsInstallMode)
            {
                if (OtherProducts.CheckOtherProductsInstalled(Setup, false))
                {
                    // IsBusy is still false before any action is chosen, so this close is not
                    // refused.
                    Close();
                }       
            }
        }

        private void ShellForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Setup.IsBusy)
            {
                // Every close is blocked while busy, including the Cancel button and the caption
                // close box.
                e.Cancel = true;
            }
        }

    }
}
