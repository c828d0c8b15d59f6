// Stand-in for the GrapeCity.ActiveReports report renderer: a plain type that lets the view's report
// members compile; this program renders no reports.
namespace GrapeCity.ActiveReports
{
    public class SectionReport
    {
    }
}
