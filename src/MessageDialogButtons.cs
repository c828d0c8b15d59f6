namespace Obtedex.EncoreBasic.InfrastructureView
{
    /// <summary>
    /// The buttons of a message dialog.
    /// </summary>
    public enum MessageDialogButtons
    {
        OK = 0,
        YesNo = 4
    }
}
