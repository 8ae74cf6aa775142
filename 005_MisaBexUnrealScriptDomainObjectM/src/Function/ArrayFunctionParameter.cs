/*
 * Extends FunctionParameter with an ArraySize expression for static-array parameters. Type, name,
 * specifiers and default value are stored by the base constructor, and this class adds only the
 * size.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// A parameter declared as a static array: Name[ArraySize].
    /// </summary>
    [DebuggerDisplay("{Type} {Identifier.Name}[...]")]
    public class ArrayFunctionParameter : FunctionParameter
    {
        public ArrayFunctionParameter(TypeDeclaration type, Identifier identifier, Expression arraySize,
                                      FunctionParameterSpecifiers specifiers, Expression defaultValue,
                                      ILexLocationEx currentLocationSpan)
            : base(type, identifier, specifiers, defaultValue, currentLocationSpan)
        {
            // The base constructor has already added type, identifier, specifiers and default
            // value, so ArraySize is the last child added. Its expression is stored as parsed and
            // is not evaluated.
            ArraySize = AddChild(arraySize);
        }

        public Expression ArraySize { get; private set; }
    }
}
