namespace Obtedex.EncoreBasic.DataCardUtilitiesViewInterface
{
    /// <summary>
    /// What the view does after a download.
    /// </summary>
    public enum DownloadAction
    {
        None
    }
}
