/*
 * Stands for a keyword value such as none or self. It holds only the KeywordExpTypes value, has no
 * child nodes, and its Type is fixed at construction.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// none or self.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class KeywordExpression : Expression
    {
        public KeywordExpression(KeywordExpTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        public KeywordExpTypes Type { get; private set; }
    }
}
