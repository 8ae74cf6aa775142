using System.Collections.Generic;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel
{
    /// <summary>
    /// A list of elements built item by item by left-recursive grammar rules: the constructor takes
    /// the first item, Add appends the next and returns the list, so the list itself becomes the
    /// rule's value. Items keep source order, become children of the list, and widen its span.
    /// Null values (empty or recovered productions) are not stored.
    /// </summary>
    [DebuggerDisplay("{GetType().Name}, Count: {Items.Count}")]
    public class BaseCollection<T> : BaseElement where T : BaseElement
    {
        public BaseCollection(T firstItem, ILexLocationEx currentLocationSpan) : base(currentLocationSpan)
        {
            Items = new List<T>();
            Add(firstItem);
        }

        public IList<T> Items { get; private set; }

        /// <summary>
        /// Appends item (unless null) and returns this collection.
        /// </summary>
        public BaseCollection<T> Add(T item)
        {
            if (item == null)
                return this;
            Items.Add(AddChild(item));
            if (CurrentLocationSpan == null)
                CurrentLocationSpan = item.CurrentLocationSpan;
            else if (item.CurrentLocationSpan != null && EndsAfter(item.CurrentLocationSpan, CurrentLocationSpan))
                CurrentLocationSpan = CurrentLocationSpan.Merge(item.CurrentLocationSpan);
            return this;
        }

        private static bool EndsAfter(ILexLocationEx span, ILexLocationEx other)
        {
            return span.EndLine > other.EndLine || span.EndLine == other.EndLine && span.EndColumn > other.EndColumn;
        }
    }
}
