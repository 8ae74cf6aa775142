using System;
using System.Diagnostics;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// The key of a NamespaceNode's children. Two keys are equal when their names are equal
    /// ignoring case, as UnrealScript compares names.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class IdentifierNode : IEquatable<IdentifierNode>
    {
        public IdentifierNode(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; private set; }

        public bool Equals(IdentifierNode other)
        {
            return other != null && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IdentifierNode);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
