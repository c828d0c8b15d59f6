using System.Drawing;

namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>
    /// A message for the main window's info line, with its colours.
    /// </summary>
    public class InfoMessageData
    {
        public string InfoText { get; set; }

        public Color InfoForeColor { get; set; }

        public Color InfoBackColor { get; set; }
    }
}
