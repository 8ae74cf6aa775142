/*
 * Typed collection of class specifiers. It adds nothing to the shared base collection except a
 * debugger label and a constructor.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Class
{
    /// <summary>
    /// Debugger windows show the element count read from the inherited Items member.
    /// </summary>
    [DebuggerDisplay("Class Specifiers, Count: {Items.Count}")]
    public class ClassSpecifiers : BaseCollection<MisaBex.UnrealScriptDomainObjectModel.Class.ClassSpecifier>
    {
        /// <summary>
        /// Requires a first specifier and its location span, both handed unchanged to the base
        /// constructor.
        /// </summary>
        public ClassSpecifiers(ClassSpecifier classSpecifier, ILexLocationEx currentLocationSpan) : base(classSpecifier, currentLocationSpan)
        {

        }
    }
}
