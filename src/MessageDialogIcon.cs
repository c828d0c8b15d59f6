namespace Obtedex.EncoreBasic.InfrastructureView
{
    /// <summary>
    /// The icon of a message dialog.
    /// </summary>
    public enum MessageDialogIcon
    {
        Error = 16,
        Warning = 48,
        Asterisk = 64
    }
}
