/*
 * Looks up shared strings by name in the resource set tied to this class; a name with no entry
 * gives null.
 */
using System.Resources;

namespace Obtedex.EncoreBasic.Infrastructure.SharedResources
{
    /// <summary>
    /// The strings that the views share.
    /// </summary>
    public static class EncoreBasicResources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(EncoreBasicResources));

        public static string GetStringResource(string name)
        {
            return resourceManager.GetString(name);
        }
    }
}
