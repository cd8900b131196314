/*
 * Entry point that the WiX burn engine loads through the assembly-level BootstrapperApplication
 * attribute. Run builds one ProductSetup and then picks a path by display level. With full display
 * it shows an error box, the pre-uninstall step or the modal ShellForm wizard. At any other level
 * it runs the uninstall or install directly and blocks until the setup reports done.
 */
using System;
using System.Windows.Forms;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

[assembly: BootstrapperApplication(typeof(Setup.ExternalUI.ManagedBA))]

namespace Setup.ExternalUI
{
    public class ManagedBA : BootstrapperApplication
    {
        /// <summary>
        /// Both paths return before the engine is told to quit, with the setup's error code as the
        /// exit code.
        /// </summary>
        protected override void Run()
        {
            var setup = new ProductSetup(this);
            // Every other display level, including Passive and None, takes the silent path with no
            // dialogs.
            if (Command.Display == Display.Full) {
                RunUiFull(setup);
            }
            else {
                RunSilent(setup);
            }
            Engine.Quit(setup.ErrorCode);
        }

        private void RunUiFull(ProductSetup setup)
        {
            // An error code that is already set when ProductSetup is built stops everything before
            // any wizard appears. The message box reads right-to-left when the culture requires
            // it.
            if (setup.ErrorCode != 0) {
                string message = setup.ErrorStatus;
                string title = ResourceCulture.Localize("[DialogTitle]");
                MessageBoxOptions dir = ResourceCulture.IsRightToLeft() ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, dir);
                return;
            }

            if (Command.Action == LaunchAction.Uninstall) {
                //when user clicks "cancel", UI result will be "cancel" so it doesn't run the uninstallation
                if (!PreUninstall.ShowPreUninstall(Engine)) {
                    return;
                }
            }
            // ShowDialog blocks until the shell closes, so Engine.Quit in Run only sees the error
            // code left by the wizard.
            new ShellForm(setup).ShowDialog();
        }

        private void RunSilent(ProductSetup setup)
        {
            // Uninstall runs whenever it is requested. Install needs both the Install action and
            // IsInstallMode. Any other action, such as Repair, does nothing, and Run quits with
            // the current error code.
            if (Command.Action == LaunchAction.Uninstall) {
                setup.UninstallExecute();
                // Blocks until the setup reports completion, so the error code read in Run comes
                // from this operation.
                setup.WaitUntilDone();
            }
            else if (Command.Action == LaunchAction.Install && setup.IsInstallMode) {
                setup.InstallExecute();
                setup.WaitUntilDone();
            }
        }
    }
}
