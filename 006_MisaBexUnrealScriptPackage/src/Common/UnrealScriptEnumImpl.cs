using System;
using Microsoft.VisualStudio;


namespace MisaBex.UnrealScriptPackage.Common
{
    public class UnrealScriptEnumImpl<T, I>
              where I : class

    {
        #region Member Variables
        private readonly T[] m_data;

        private UInt32 m_position;

        #endregion

        #region Construction

        public UnrealScriptEnumImpl(T[] data)
        {
            m_data = data;
            m_position = 0;
        }


        /// <summary>
        /// Cloning is not supported; callers always get a null enumerator and E_NOTIMPL.
        /// </summary>
        public int Clone(out I ppEnum)
        {
            ppEnum = default(I);
            return VSConstants.E_NOTIMPL;

        }

        /// <summary>
        /// Reports the total element count, not the number still left after Next or Skip.
        /// </summary>
        public int GetCount(out uint pcelt)
        {
            pcelt = (uint)m_data.Length;
            return VSConstants.S_OK;
        }

        public int Next(uint celt, T[] rgelt, out uint celtFetched)
        {
            return Move(celt, rgelt, out celtFetched);
        }

        public int Reset()
        {
            lock (this)
            {
                m_position = 0;
                return VSConstants.S_OK;
            }
        }

        public int Skip(uint celt)
        {
            UInt32 fetched;

            return Move(celt, null, out fetched);
        }

        #endregion

        #region Private Methods

        /// <remarks>
        /// This is a helper method that implements both cases:
        ///     1. Move(celt, rgelt) - Next() - regelt must not be null
        ///     2. Move(celt, NULL)  - Skip() - rgelt must be null
        /// </remarks>
        /// <param name="celt">
        /// The number of elements to enumerate.
        /// </param>
        /// <param name="rgelt">
        /// Array to hold the enumerated elements.
        /// </param>
        /// <param name="celtFetched">
        /// The number of elements returned in <paramref name="rgelt"/>.
        /// </param>
        private int Move(uint celt, T[] rgelt, out uint celtFetched)
        {
            int hr;

            // Position is read and advanced under one lock, so concurrent Next/Skip calls never
            // hand out the same element twice.
            lock (this)
            {
                hr = VSConstants.S_OK;

                // Remaining amount of items in the array
                celtFetched = (uint)m_data.Length - m_position;

                // Asking for more than remains returns S_FALSE with everything left. With 5 items
                // at position 3 and celt 4, 2 are fetched and position becomes 5.
                if (celt > celtFetched)
                {
                    // enum has less items that requested: return S_FALSE
                    hr = VSConstants.S_FALSE;
                }
                else if (celt < celtFetched)
                {
                    // enum has more items than requested
                    celtFetched = celt;
                }

                // If rgelt is null we just want to skip the elements
                if (null != rgelt)
                {
                    // rgelt must hold at least celtFetched slots, filled from index 0.
                    for (int count = 0; count < celtFetched; count++)
                    {
                        // Copy the elements into the provided array
                        rgelt[count] = m_data[m_position + count];
                    }
                }

                m_position += celtFetched;

                return hr;
            }
        }
        #endregion

    }
}
