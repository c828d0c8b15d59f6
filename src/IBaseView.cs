using System.Drawing;

namespace Obtedex.EncoreBasic.InfrastructureViewInterface
{
    /// <summary>
    /// The info message line that every view shows.
    /// </summary>
    public interface IBaseView
    {
        string InfoText { get; set; }

        Color InfoForeColor { get; set; }

        Color InfoBackColor { get; set; }
    }
}
