/*
 * Variable name node for a static array declaration, adding the size expression to what
 * VariableIdentifier already holds: name, C++ type information and metadata.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// A variable declared as a static array: Name[ArraySize].
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}[...]")]
    public class ArrayVariableIdentifier : VariableIdentifier
    {
        public ArrayVariableIdentifier(Identifier identifier, Expression arraySize,
                                       AdditionalTypeInfo additionalTypeInfo, Metadata.Metadata metadata,
                                       ILexLocationEx currentLocationSpan)
            : base(identifier, additionalTypeInfo, metadata, currentLocationSpan)
        {
            // The size is kept as the parsed expression and not evaluated here, so both Name[5]
            // and a size given by a constant's name reach this node only as an Expression.
            ArraySize = AddChild(arraySize);
        }

        public Expression ArraySize { get; private set; }
    }
}
