/*
 * Statement node that wraps an enum type declared inside code and takes its namespace from that
 * enum.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Enum statement
    /// </summary>
    [DebuggerDisplay("Enum ...")]
    public class EnumDeclarationStatement : CodeStatement
    {
        private EnumType _enumType;

        public EnumDeclarationStatement(EnumType type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The enum type passes through AddChild, and the Enum property keeps the returned
            // value.
            Enum = AddChild(type);
        }

        public EnumType Enum
        {
            get { return _enumType; }
            private set { _enumType = value; }
        }

        public override String GetNamespace()
        {
            // Without an enum, the base namespace is used.
            return Enum != null ? Enum.GetNamespace() : base.GetNamespace();
        }
    }
}
