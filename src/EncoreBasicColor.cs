/*
 * Fixed colours for the info lines: a dark foreground on a light background for success and for
 * errors, a grey for plain info text, and transparent for clearing a line.
 */
using System.Drawing;

namespace Obtedex.EncoreBasic.Infrastructure.SharedResources
{
    /// <summary>
    /// The colours of the info messages.
    /// </summary>
    public static class EncoreBasicColor
    {
        public static readonly Color SuccessForeColor = Color.FromArgb(0, 97, 0);
        public static readonly Color SuccessBackColor = Color.FromArgb(198, 239, 206);
        public static readonly Color ErrorForeColor = Color.FromArgb(156, 0, 6);
        public static readonly Color ErrorBackColor = Color.FromArgb(255, 199, 206);
        public static readonly Color InfoText = Color.FromArgb(99, 99, 99);
        public static readonly Color TransparentColor = Color.Transparent;
    }
}
