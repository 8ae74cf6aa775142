/*
 * Collection type for VariableSpecifier nodes, built on BaseCollection and adding no logic of its
 * own.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    [DebuggerDisplay("Variable Specifiers, Count: {Items.Count}")]
    public class VariableSpecifiers : BaseCollection<VariableSpecifier>
    {
        /// <summary>
        /// One specifier and its location span are required and forwarded to the base unchanged.
        /// </summary>
        public VariableSpecifiers(VariableSpecifier variableSpecifier, ILexLocationEx currentLocationSpan) : base(
            variableSpecifier, currentLocationSpan)
        {
        }
    }
}
