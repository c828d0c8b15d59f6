using System.Windows.Forms;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    public static class MessageDialog
    {
        /// <summary>
        /// Shows a message box, owned by the owner window when ownerModal is set, and returns the user's answer.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string message, string title, MessageDialogButtons buttons, MessageDialogIcon icon, bool ownerModal)
        {
            if (ownerModal)
                return MessageBox.Show(owner, message, title, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);

            return MessageBox.Show(message, title, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }
    }
}
