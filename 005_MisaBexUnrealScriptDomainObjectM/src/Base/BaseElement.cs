using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;

namespace MisaBex.UnrealScriptDomainObjectModel.Base
{
    /// <summary>
    /// Root of every node of the syntax tree. A node keeps its source span and its children; every
    /// constructor hands the elements it receives to <see cref="AddChild{T}"/>, which makes this
    /// node their Parent. The tree can then be walked down (BuildInfrustructure, Gather) in source
    /// order and up (Parent, FindCompileUnit, FindParentByType).
    /// </summary>
    [DebuggerDisplay("{GetType().Name}: {ToString()}")]
    public abstract class BaseElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<BaseElement> _children = new List<BaseElement>();

        protected BaseElement(ILexLocationEx currentLocationSpan)
        {
            CurrentLocationSpan = currentLocationSpan;
        }

        /// <summary>
        /// The source span the element was parsed from; a collection widens it as items are added.
        /// </summary>
        public ILexLocationEx CurrentLocationSpan { get; protected set; }

        /// <summary>
        /// The element that received this one in its constructor; null for the tree root. The
        /// language service also sets it to give a separately parsed expression a scope.
        /// </summary>
        public BaseElement Parent { get; set; }

        /// <summary>
        /// Free slot for the host; the code model keeps its per-file information here.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Makes this element the parent of child (when not null) and returns child, so that
        /// constructors can write <c>Name = AddChild(name);</c>. A child taken from another parent
        /// leaves that parent's children.
        /// </summary>
        protected T AddChild<T>(T child) where T : BaseElement
        {
            if (child == null || ReferenceEquals(child, this) ||
                ReferenceEquals(child.Parent, this) && _children.Contains(child))
                return child;
            if (child.Parent != null)
                child.Parent._children.Remove(child);
            child.Parent = this;
            _children.Add(child);
            return child;
        }

        /// <summary>
        /// Children ordered by where they start in the source; constructor arguments do not always
        /// come in source order (e.g. the right operand before the left one). Children without a
        /// span come last, in the order they were added.
        /// </summary>
        private IEnumerable<BaseElement> ChildrenInSourceOrder()
        {
            return _children
                .OrderBy(x => x.CurrentLocationSpan != null ? x.CurrentLocationSpan.StartLine : int.MaxValue)
                .ThenBy(x => x.CurrentLocationSpan != null ? x.CurrentLocationSpan.StartColumn : int.MaxValue)
                .ToList();
        }

        /// <summary>
        /// Adds this element and all its descendants to elements, parents before their children and
        /// siblings in source order (the constructors have already linked each child to its parent).
        /// </summary>
        public void BuildInfrustructure(List<BaseElement> elements)
        {
            elements.Add(this);
            foreach (var child in ChildrenInSourceOrder())
                child.BuildInfrustructure(elements);
        }

        /// <summary>
        /// Adds to result, in source order, this element and every descendant for which filter
        /// returns true (all of them when filter is null).
        /// </summary>
        public void Gather(List<BaseElement> result, Func<BaseElement, bool> filter)
        {
            if (filter == null || filter(this))
                result.Add(this);
            foreach (var child in ChildrenInSourceOrder())
                child.Gather(result, filter);
        }

        /// <summary>
        /// The compile unit this element belongs to (the element itself when it is one); null when
        /// the element is not attached to a compile unit.
        /// </summary>
        public CompileUnit FindCompileUnit()
        {
            for (BaseElement element = this; element != null; element = element.Parent)
            {
                var compileUnit = element as CompileUnit;
                if (compileUnit != null)
                    return compileUnit;
            }
            return null;
        }

        /// <summary>
        /// The nearest ancestor that is an instance of type (the type or a type derived from it);
        /// null when there is none.
        /// </summary>
        public BaseElement FindParentByType(System.Type type)
        {
            for (BaseElement element = Parent; element != null; element = element.Parent)
            {
                if (type.IsInstanceOfType(element))
                    return element;
            }
            return null;
        }

        /// <summary>
        /// True when an ancestor is of exactly this type (derived types do not count).
        /// </summary>
        public bool HasParentType(System.Type type)
        {
            for (BaseElement element = Parent; element != null; element = element.Parent)
            {
                if (element.GetType() == type)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when an ancestor is of this type or of a type derived from it, e.g. any type node
        /// for typeof(TypeDeclaration).
        /// </summary>
        public bool HasParentTypeOf(System.Type type)
        {
            return FindParentByType(type) != null;
        }

        /// <summary>
        /// The declarations this element holds: the class body of a compile unit, the members of a
        /// struct; null for any other element.
        /// </summary>
        public virtual CodeDeclarations GetCodeDeclarations()
        {
            return null;
        }

        /// <summary>
        /// The name the element declares or stands for (a class, function, variable, struct or
        /// enum name, an identifier's text); empty for elements without a name.
        /// </summary>
        public virtual string GetNamespace()
        {
            return string.Empty;
        }

        /// <summary>
        /// The element's name preceded by the names of the scopes around it (class, struct, state,
        /// function), joined with dots, e.g. "Actor.Vector" for a struct of class Actor. Enum
        /// members belong to the scope of their enum, not to the enum.
        /// </summary>
        public virtual string GetNamespaceChain()
        {
            var names = new List<string>();
            for (BaseElement element = this; element != null; element = element.Parent)
            {
                if (!ReferenceEquals(element, this) && !IsScope(element))
                    continue;
                string name = element.GetNamespace();
                if (!string.IsNullOrEmpty(name))
                    names.Insert(0, name);
            }
            return string.Join(".", names);
        }

        /// <summary>
        /// The fully qualified name of the element, as given by <see cref="GetNamespaceChain"/>.
        /// </summary>
        public string GetFullNamespace()
        {
            return GetNamespaceChain();
        }

        /// <summary>
        /// The element's name when it has one, else the source text it was parsed from.
        /// </summary>
        public override string ToString()
        {
            string name = GetNamespace();
            if (!string.IsNullOrEmpty(name))
                return name;
            return CurrentLocationSpan != null ? CurrentLocationSpan.Text : string.Empty;
        }

        private static bool IsScope(BaseElement element)
        {
            return element is CompileUnit || element is StructType || element is StateDeclarationStatement ||
                   element is BaseFunctionDeclaration;
        }
    }
}
