using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Unit;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// A node of the name tree the CodeDomBuilder keeps. The root holds one node per name that the
    /// whole project sees: every class, and the enums, structs, consts and enum members of every
    /// class. A class node holds the same names of that class again, so that "Class.Name" finds
    /// them, and a struct node its nested types. A node lists every element declared under its
    /// name, in the order they were registered. Names compare ignoring case.
    /// </summary>
    [DebuggerDisplay("{Name} ({Nodes.Count} nodes)")]
    public class NamespaceNode
    {
        private readonly List<BaseElement> elements = new List<BaseElement>();

        public NamespaceNode()
            : this(string.Empty, null)
        {
        }

        public NamespaceNode(string name, NamespaceNode parent)
        {
            Name = name;
            Parent = parent;
            Nodes = new Dictionary<IdentifierNode, NamespaceNode>();
        }

        public string Name { get; private set; }

        public NamespaceNode Parent { get; private set; }

        public Dictionary<IdentifierNode, NamespaceNode> Nodes { get; private set; }

        public bool IsRoot
        {
            get { return Parent == null; }
        }

        public BaseElement FirstElement
        {
            get { return elements.Count > 0 ? elements[0] : null; }
        }

        /// <summary>
        /// The element the node stands for; null for the root.
        /// </summary>
        public BaseElement Element
        {
            get { return FirstElement; }
        }

        /// <summary>
        /// The first class registered under this name; null when the name is not a class.
        /// </summary>
        public CompileUnit FirstCompileUnitElement
        {
            get { return elements.OfType<CompileUnit>().FirstOrDefault(); }
        }

        /// <summary>
        /// The class node a member node belongs to: the class node itself for a class, the class
        /// that declares the name for a name the root holds, and the root for the root.
        /// </summary>
        public NamespaceNode ClassTopNamespaceNode
        {
            get
            {
                var node = this;
                while (node.Parent != null && !node.Parent.IsRoot)
                {
                    node = node.Parent;
                }
                if (node.IsRoot || node.FirstCompileUnitElement != null || node.FirstElement == null)
                {
                    return node;
                }
                var className = node.FirstElement.FindCompileUnit().GetClassName();
                var classNode = className != null ? node.Parent.GetLocalNamespaceNode(className.Name) : null;
                return classNode ?? node;
            }
        }

        /// <summary>
        /// The child node of that name, or null.
        /// </summary>
        public NamespaceNode GetLocalNamespaceNode(string name)
        {
            NamespaceNode node;
            return name != null && Nodes.TryGetValue(new IdentifierNode(name), out node) ? node : null;
        }

        /// <summary>
        /// Follows a dotted name ("Actor.EPhysics") down from this node; null when a part is missing.
        /// </summary>
        public NamespaceNode Find(string fullNamespace)
        {
            if (string.IsNullOrEmpty(fullNamespace))
            {
                return null;
            }
            var node = this;
            foreach (var part in fullNamespace.Split('.'))
            {
                node = node.GetLocalNamespaceNode(part.Trim());
                if (node == null)
                {
                    break;
                }
            }
            return node;
        }

        /// <summary>
        /// Registers the element under the child of that name, creating the child when needed.
        /// </summary>
        internal NamespaceNode Add(string name, BaseElement element)
        {
            var node = GetLocalNamespaceNode(name);
            if (node == null)
            {
                node = new NamespaceNode(name, this);
                Nodes.Add(new IdentifierNode(name), node);
            }
            node.elements.Add(element);
            return node;
        }

        /// <summary>
        /// Takes the element off this node, and drops the node from its parent once it holds
        /// nothing.
        /// </summary>
        internal void Remove(BaseElement element)
        {
            elements.Remove(element);
            RemoveIfEmpty();
        }

        private void RemoveIfEmpty()
        {
            if (elements.Count == 0 && Nodes.Count == 0 && Parent != null)
            {
                Parent.Nodes.Remove(new IdentifierNode(Name));
                Parent.RemoveIfEmpty();
            }
        }
    }
}
