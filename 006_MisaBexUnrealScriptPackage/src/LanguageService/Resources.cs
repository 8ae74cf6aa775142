using System.Globalization;
using System.Resources;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    /// <summary>
    /// The resources of Resources.resx. The build names the embedded resource after this class,
    /// as it does for a .resx beside a .cs file of the same name.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                return resourceManager ?? (resourceManager = new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly));
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// UnrealScript source of the built-in dynamic array's members (Length, Add, AddItem,
        /// Insert, InsertItem, Remove, RemoveItem, Find, Sort), as the class DynamicArray.
        /// </summary>
        internal static string ArrayBody
        {
            get { return ResourceManager.GetString("ArrayBody", Culture); }
        }
    }
}
