using MisaBex.UnrealScriptDomainObjectModel.Base;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// What CodeNavigator asks of a navigator helper and what the helper answers. The navigator
    /// fills the request part (NavigateTo to StopElement); the helper fills NavigatedElement, the
    /// NamespaceScope it was found in and the modifier an access such as "default." gave.
    /// </summary>
    public class NavigationContext
    {
        public CodeNavigator.NavigateTo NavigateTo { get; set; }

        public CodeNavigator.NavigableType NavigationType { get; set; }

        /// <summary>
        /// The name element to look up: an Identifier, a MultiPartIdentifier or an access expression.
        /// </summary>
        public BaseElement Identifier { get; set; }

        /// <summary>
        /// The resolved expression or type the navigation starts from.
        /// </summary>
        public BaseElement Expression { get; set; }

        /// <summary>
        /// Where member lookups start; on return, the node the result was found in. The root means
        /// not found.
        /// </summary>
        public NamespaceNode NamespaceScope { get; set; }

        /// <summary>
        /// The element the user pointed at. A chain such as a.b.c is resolved only up to the part
        /// that holds it.
        /// </summary>
        public BaseElement StopElement { get; set; }

        /// <summary>
        /// The declaration found, or null when the first element of NamespaceScope is the result.
        /// </summary>
        public BaseElement NavigatedElement { get; set; }

        public Modifiers DefinedModifier { get; set; }

        /// <summary>
        /// True to take the element type of a dynamic array instead of the array itself.
        /// </summary>
        public bool ReturnGenericType { get; set; }
    }
}
