using System.IO;
using System.Linq;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    public static class ViewUtilities
    {
        /// <summary>
        /// Returns the text without the characters that a file name can't hold.
        /// </summary>
        public static string RemoveSpecialCharacters(string text)
        {
            return new string(text.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }
    }
}
