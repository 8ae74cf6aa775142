/*
 * Gives the debugger its variables, call-stack frames and bound breakpoints as COM enumerators:
 * each enumerator class wraps a fixed array in AD7Enum, whose single position is advanced by Next
 * and Skip and set back by Reset. A Clone gets the same array but a new cursor that starts at the
 * first item.
 */
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// The cursor over a fixed array that the debugger's enumerators share.
    /// </summary>
    public class AD7Enum<T>
    {
        protected readonly T[] items;
        /// <summary>
        /// Index of the next item to hand out; it stays between 0 and items.Length because Move and
        /// Skip both stop at the end.
        /// </summary>
        private uint position;

        public AD7Enum(T[] items)
        {
            this.items = items;
        }

        /// <summary>
        /// Copies up to celt items from the cursor into rgelt and advances the cursor by the number
        /// copied. For example, with 5 items, position 3 and celt 4, it copies 2, leaves position
        /// at 5 and returns S_FALSE because fewer items were fetched than asked for.
        /// </summary>
        protected int Move(uint celt, T[] rgelt, out uint fetched)
        {
            fetched = 0;
            while (fetched < celt && position < items.Length)
            {
                rgelt[fetched++] = items[position++];
            }
            return fetched == celt ? Constants.S_OK : Constants.S_FALSE;
        }

        public int Skip(uint celt)
        {
            // Clamps the skip to what is left, so skipping past the end moves to the end and
            // answers S_FALSE instead of pushing position beyond the array.
            uint skipped = System.Math.Min(celt, (uint)items.Length - position);
            position += skipped;
            return skipped == celt ? Constants.S_OK : Constants.S_FALSE;
        }

        public int Reset()
        {
            position = 0;
            return Constants.S_OK;
        }

        public int GetCount(out uint count)
        {
            // Always the whole array's length, whatever the position.
            count = (uint)items.Length;
            return Constants.S_OK;
        }
    }

    /// <summary>
    /// Enumerates variables (locals, globals, watches, children of a variable).
    /// </summary>
    public class AD7PropertyInfoEnum : AD7Enum<DEBUG_PROPERTY_INFO>, IEnumDebugPropertyInfo2
    {
        public AD7PropertyInfoEnum(DEBUG_PROPERTY_INFO[] items) : base(items) { }

        public int Next(uint celt, DEBUG_PROPERTY_INFO[] rgelt, out uint fetched)
        {
            return Move(celt, rgelt, out fetched);
        }

        public int Clone(out IEnumDebugPropertyInfo2 enumObject)
        {
            enumObject = new AD7PropertyInfoEnum(items);
            return Constants.S_OK;
        }
    }

    /// <summary>
    /// Enumerates the frames of the call stack.
    /// </summary>
    public class AD7FrameInfoEnum : AD7Enum<FRAMEINFO>, IEnumDebugFrameInfo2
    {
        public AD7FrameInfoEnum(FRAMEINFO[] items) : base(items) { }

        public int Next(uint celt, FRAMEINFO[] rgelt, ref uint fetched)
        {
            return Move(celt, rgelt, out fetched);
        }

        public int Clone(out IEnumDebugFrameInfo2 enumObject)
        {
            enumObject = new AD7FrameInfoEnum(items);
            return Constants.S_OK;
        }
    }

    /// <summary>
    /// Enumerates bound breakpoints.
    /// </summary>
    public class AD7BoundBreakpointsEnum : AD7Enum<IDebugBoundBreakpoint2>, IEnumDebugBoundBreakpoints2
    {
        public AD7BoundBreakpointsEnum(IDebugBoundBreakpoint2[] items) : base(items) { }

        public int Next(uint celt, IDebugBoundBreakpoint2[] rgelt, ref uint fetched)
        {
            return Move(celt, rgelt, out fetched);
        }

        public int Clone(out IEnumDebugBoundBreakpoints2 enumObject)
        {
            enumObject = new AD7BoundBreakpointsEnum(items);
            return Constants.S_OK;
        }
    }
}
