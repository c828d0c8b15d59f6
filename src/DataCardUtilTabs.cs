namespace Obtedex.EncoreBasic.DataCardUtilitiesViewInterface
{
    /// <summary>
    /// The tabs of the Data Card Utilities view.
    /// </summary>
    public enum DataCardUtilTabs
    {
        Initialize,
        AssignCard,
        PreviewCard,
        DownloadCard,
        EraseCard,
        WritePrescription,
        WriteMessages
    }
}
