/*
 * Asks the user, in an error message box over the owner window, whether to retry a failed card
 * initialization, taking the text and title from the shared resources.
 */
using System.Windows.Forms;
using Obtedex.EncoreBasic.DataCardUtilitiesViewInterface;
using Obtedex.EncoreBasic.Infrastructure.SharedResources;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    public static class InitializeMediaRetry
    {
        /// <summary>
        /// Asks whether a card that could not be initialized is tried again.
        /// </summary>
        public static InitializationRetryDialogResult DisplayDialog(IWin32Window owner)
        {
            DialogResult result = MessageBox.Show(owner, EncoreBasicResources.GetStringResource("InitializeMediaRetry_Message"),
                EncoreBasicResources.GetStringResource("InitializeMediaRetry_Title"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

            // Any answer but Retry, including closing the box, maps to Cancel.
            return result == DialogResult.Retry ? InitializationRetryDialogResult.Retry : InitializationRetryDialogResult.Cancel;
        }
    }
}
