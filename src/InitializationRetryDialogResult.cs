namespace Obtedex.EncoreBasic.DataCardUtilitiesViewInterface
{
    /// <summary>
    /// The user's answer when a card could not be initialized.
    /// </summary>
    public enum InitializationRetryDialogResult
    {
        Retry,
        Cancel
    }
}
