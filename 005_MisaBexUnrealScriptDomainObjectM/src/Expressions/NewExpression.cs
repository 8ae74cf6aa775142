/*
 * Represents object creation with a class reference, an argument collection and an optional
 * template. The four constructors cover two things: the class given either as a ClassReferenceType
 * or as an Expression, and the template present or absent. ClassReference is typed BaseElement so
 * that it can hold either kind.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// new (Parameters) ClassReference (Template): ClassReference is a class'Name' reference or an
    /// expression giving the class.
    /// </summary>
    [DebuggerDisplay("new {ClassReference}")]
    public class NewExpression : Expression
    {
        /// <summary>
        /// No template here, so Template stays null. Callers must test it before use.
        /// </summary>
        public NewExpression(ClassReferenceType classReference, Expressions parameters,
                             ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            ClassReference = AddChild(classReference);
            Parameters = AddChild(parameters);
        }

        /// <summary>
        /// This is the only overload that takes a ClassReferenceType together with a template. The
        /// template is added after the parameters.
        /// </summary>
        public NewExpression(ClassReferenceType classReference, Expressions parameters, Expression template,
                             ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            ClassReference = AddChild(classReference);
            Parameters = AddChild(parameters);
            Template = AddChild(template);
        }

        /// <summary>
        /// Used when the class is computed by an expression instead of written as a class
        /// reference. Template stays null.
        /// </summary>
        public NewExpression(Expression classReference, Expressions parameters, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            ClassReference = AddChild(classReference);
            Parameters = AddChild(parameters);
        }

        public NewExpression(Expression classReference, Expressions parameters, Expression template,
                             ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            ClassReference = AddChild(classReference);
            Parameters = AddChild(parameters);
            Template = AddChild(template);
        }

        /// <summary>
        /// Typed BaseElement because it holds either a ClassReferenceType or an Expression. Readers
        /// must type-test it to tell which one the parser supplied.
        /// </summary>
        public BaseElement ClassReference { get; private set; }

        public Expressions Parameters { get; private set; }

        /// <summary>
        /// This is set only by the two four-argument constructors; otherwise it is null.
        /// </summary>
        public Expression Template { get; private set; }
    }
}
