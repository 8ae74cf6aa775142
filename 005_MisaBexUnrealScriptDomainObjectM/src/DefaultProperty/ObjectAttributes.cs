/*
 * Collection node for ObjectAttribute items, built from a first attribute and a source span that
 * both go straight to the BaseCollection constructor.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.DefaultProperty
{
    [DebuggerDisplay("Object Attributes, Count: {Items.Count}")]
    public class ObjectAttributes : BaseCollection<ObjectAttribute>
    {
        public ObjectAttributes(ObjectAttribute attribute, ILexLocationEx currentLocationSpan)
            : base(attribute, currentLocationSpan)
        {
            
        }
    }
}
