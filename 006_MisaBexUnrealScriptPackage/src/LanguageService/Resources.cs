using System.Resources;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    /// <summary>
    /// The resources of Resources.resx, which the build embeds under the project's root namespace
    /// and the file's folders.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("MisaBex.UnrealScriptPackage.src.LanguageService.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// UnrealScript source of the built-in dynamic array's members (Length, Add, AddItem,
        /// Insert, InsertItem, Remove, RemoveItem, Find, Sort), as the class DynamicArray.
        /// </summary>
        internal static string ArrayBody
        {
            get { return resourceManager.GetString("ArrayBody"); }
        }
    }
}
