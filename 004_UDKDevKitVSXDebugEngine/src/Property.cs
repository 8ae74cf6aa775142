/*
 * Shows one variable the game reported, held as a WatchEntry, in the debugger's windows. The
 * game's name is split into a name and a type, and a full name is built by joining the parents'
 * names with dots. ConstructDebugPropertyInfo fills only the fields the debugger asks for.
 * EnumChildren wraps each child entry in a new Property that points back to this one, so the tree
 * is built level by level as the user expands it. Every value is marked read-only.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// A variable for the debugger's windows. The game names it <c>Health ( Int )</c>: the name
    /// is shown as <c>Health</c> and the type as <c>Int</c>; a variable with entries expands.
    /// </summary>
    internal class Property : IDebugProperty2
    {
        private readonly WatchEntry entry;
        private readonly bool isGlobal;
        private readonly bool isWatch;
        /// <summary>
        /// Null for a top-level variable; set only by EnumChildren.
        /// </summary>
        private readonly Property parent;

        public Property(WatchEntry entry, bool isGlobal = false, bool isWatch = false, Property parent = null)
        {
            this.entry = entry;
            this.isGlobal = isGlobal;
            this.isWatch = isWatch;
            this.parent = parent;
        }

        private string Name
        {
            get
            {
                // A type is split off only when " ( " comes after at least one character and the
                // name ends with " )"; otherwise, as for Arr[2], the whole name is kept.
                int type = entry.Name.IndexOf(" ( ", StringComparison.Ordinal);
                return type > 0 && entry.Name.EndsWith(" )", StringComparison.Ordinal) ? entry.Name.Substring(0, type) : entry.Name;
            }
        }

        private string TypeName
        {
            // Skips the name plus " ( " and drops the closing " )": for "Health ( Int )", length
            // 14, the name is 6 long, so the type starts at 9 and is 14 - 6 - 5 = 3 characters,
            // giving Int. A name with no type gives an empty string.
            get { return Name.Length == entry.Name.Length ? string.Empty : entry.Name.Substring(Name.Length + 3, entry.Name.Length - Name.Length - 5); }
        }

        private string FullName
        {
            // A watch starts a new path, so a child Health ( Int ) under a watch named Pawn gets
            // the full name Pawn.Health.
            get { return parent == null || isWatch ? Name : parent.FullName + "." + Name; }
        }

        public DEBUG_PROPERTY_INFO ConstructDebugPropertyInfo(enum_DEBUGPROP_INFO_FLAGS fields)
        {
            var info = new DEBUG_PROPERTY_INFO();
            if ((fields & enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_FULLNAME) != 0)
            {
                info.bstrFullName = FullName;
                info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_FULLNAME;
            }
            if ((fields & enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_NAME) != 0)
            {
                // A watch keeps the exact text the game sent, which is the expression
                // DebuggerExpression matched it by.
                info.bstrName = isWatch ? entry.Name : Name;
                info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_NAME;
            }
            if ((fields & enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_TYPE) != 0)
            {
                info.bstrType = TypeName;
                info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_TYPE;
            }
            if ((fields & enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_VALUE) != 0)
            {
                info.bstrValue = entry.Value;
                info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_VALUE;
            }
            if ((fields & enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_ATTRIB) != 0)
            {
                info.dwAttrib = enum_DBG_ATTRIB_FLAGS.DBG_ATTRIB_VALUE_READONLY;
                // Expandable only when the game sent child entries; the debugger then calls
                // EnumChildren.
                if (entry.Children.Count > 0)
                    info.dwAttrib |= enum_DBG_ATTRIB_FLAGS.DBG_ATTRIB_OBJ_IS_EXPANDABLE;
                if (isGlobal)
                    info.dwAttrib |= enum_DBG_ATTRIB_FLAGS.DBG_ATTRIB_STORAGE_GLOBAL;
                info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_ATTRIB;
            }
            // Always given: expanding the variable goes through it.
            info.pProperty = this;
            info.dwFields |= enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_PROP;
            return info;
        }

        public int GetPropertyInfo(enum_DEBUGPROP_INFO_FLAGS fields, uint radix, uint timeout, IDebugReference2[] args, uint argCount, DEBUG_PROPERTY_INFO[] propertyInfo)
        {
            propertyInfo[0] = ConstructDebugPropertyInfo(fields);
            return Constants.S_OK;
        }

        public int EnumChildren(enum_DEBUGPROP_INFO_FLAGS fields, uint radix, ref Guid guidFilter, enum_DBG_ATTRIB_FLAGS attribFilter, string nameFilter, uint timeout, out IEnumDebugPropertyInfo2 enumObject)
        {
            // The filters and timeout are not used, so every child is listed. Children inherit the
            // global flag but never the watch flag, so their names are split and their full names
            // dotted.
            enumObject = new AD7PropertyInfoEnum(entry.Children.Select(child => new Property(child, isGlobal, false, this).ConstructDebugPropertyInfo(fields)).ToArray());
            return Constants.S_OK;
        }

        public int GetParent(out IDebugProperty2 parentProperty)
        {
            parentProperty = parent;
            // S_FALSE with a null parent for a top-level variable.
            return parent != null ? Constants.S_OK : Constants.S_FALSE;
        }

        public int SetValueAsString(string value, uint radix, uint timeout)
        {
            return Constants.E_NOTIMPL;
        }

        public int SetValueAsReference(IDebugReference2[] args, uint argCount, IDebugReference2 value, uint timeout)
        {
            return Constants.E_NOTIMPL;
        }

        public int GetDerivedMostProperty(out IDebugProperty2 derivedMost)
        {
            derivedMost = null;
            return Constants.E_NOTIMPL;
        }

        public int GetMemoryBytes(out IDebugMemoryBytes2 memoryBytes)
        {
            memoryBytes = null;
            return Constants.E_NOTIMPL;
        }

        public int GetMemoryContext(out IDebugMemoryContext2 memory)
        {
            memory = null;
            return Constants.E_NOTIMPL;
        }

        public int GetSize(out uint size)
        {
            size = 0;
            return Constants.E_NOTIMPL;
        }

        public int GetReference(out IDebugReference2 reference)
        {
            reference = null;
            return Constants.E_NOTIMPL;
        }

        public int GetExtendedInfo(ref Guid guidExtendedInfo, out object extendedInfo)
        {
            extendedInfo = null;
            return Constants.E_NOTIMPL;
        }
    }
}
