/*
 * Models a subobject block as an expression whose body is a list of expressions. Class scans that
 * list for a Class= assignment and returns its right side as text.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.DefaultProperty
{
    /// <summary>
    /// Begin Object Class=... Name=... End Object: a subobject defined in default properties.
    /// </summary>
    [DebuggerDisplay("Begin Object {Class}")]
    public class ObjectDefaultProperty : Expression
    {
        public ObjectDefaultProperty(Expressions.Expressions expressions, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Expressions = AddChild(expressions);
        }

        public Expressions.Expressions Expressions { get; private set; }

        /// <summary>
        /// The class named by Class=..., null when the object names none.
        /// </summary>
        public string Class
        {
            get
            {
                if (Expressions == null)
                    return null;
                // Items are scanned in order: with two Class= lines the first one wins, and items
                // that are not assignments are skipped.
                foreach (var item in Expressions.Items)
                {
                    var assignment = item as AssignmentExpression;
                    // The left side's ToString is compared ignoring case, so class=Foo also
                    // matches; the result is RightValue.ToString, which is its name or else its
                    // source text.
                    if (assignment != null && assignment.LeftValue != null && assignment.RightValue != null &&
                        string.Equals(assignment.LeftValue.ToString(), "Class", StringComparison.OrdinalIgnoreCase))
                        return assignment.RightValue.ToString();
                }
                return null;
            }
        }
    }
}
