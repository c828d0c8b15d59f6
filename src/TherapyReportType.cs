namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>
    /// The kinds of therapy report.
    /// </summary>
    public enum TherapyReportType
    {
        Detailed,
        Summary,
        Trend
    }
}
