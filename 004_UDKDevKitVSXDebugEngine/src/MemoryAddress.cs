/*
 * Gives the debugger a code location for script code: a number with a document context attached
 * after construction. Add and Subtract build new locations from the number and carry the same
 * document context along, so moving between addresses keeps the source place. GetInfo reports only
 * the number.
 */
using System;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// A code location: script code has no real address, so it stands for its document context.
    /// </summary>
    internal class MemoryAddress : IDebugCodeContext2
    {
        private readonly Engine engine;
        private readonly uint address;
        /// <summary>
        /// Null until SetDocumentContext is called; until then GetDocumentContext answers S_FALSE
        /// with a null context.
        /// </summary>
        private IDebugDocumentContext2 documentContext;

        public MemoryAddress(Engine engine, uint address)
        {
            this.engine = engine;
            this.address = address;
        }

        public void SetDocumentContext(IDebugDocumentContext2 documentContext)
        {
            this.documentContext = documentContext;
        }

        public int GetDocumentContext(out IDebugDocumentContext2 context)
        {
            context = documentContext;
            return context != null ? Constants.S_OK : Constants.S_FALSE;
        }

        public int GetLanguageInfo(ref string language, ref Guid languageGuid)
        {
            language = "Unreal Script";
            languageGuid = Guids.guidLanguageUnrealScript;
            return Constants.S_OK;
        }

        public int GetInfo(enum_CONTEXT_INFO_FIELDS fields, CONTEXT_INFO[] info)
        {
            // Cleared first so the debugger treats only the fields set below as valid; every other
            // requested field stays unset.
            info[0].dwFields = 0;
            if ((fields & enum_CONTEXT_INFO_FIELDS.CIF_ADDRESS) != 0)
            {
                // Written in decimal, e.g. address 42 gives "42".
                info[0].bstrAddress = address.ToString();
                info[0].dwFields |= enum_CONTEXT_INFO_FIELDS.CIF_ADDRESS;
            }
            return Constants.S_OK;
        }

        public int Add(ulong count, out IDebugMemoryContext2 context)
        {
            context = Moved(address + (uint)count);
            return Constants.S_OK;
        }

        public int Subtract(ulong count, out IDebugMemoryContext2 context)
        {
            context = Moved(address - (uint)count);
            return Constants.S_OK;
        }

        /// <summary>
        /// The moved location shares this one's document context, so Add(3) on address 10 yields
        /// address 13 pointing at the same source place.
        /// </summary>
        private MemoryAddress Moved(uint newAddress)
        {
            var moved = new MemoryAddress(engine, newAddress);
            moved.SetDocumentContext(documentContext);
            return moved;
        }

        public int Compare(enum_CONTEXT_COMPARE compare, IDebugMemoryContext2[] contexts, uint count, out uint found)
        {
            found = 0;
            return Constants.E_NOTIMPL;
        }

        public int GetName(out string name)
        {
            name = null;
            return Constants.E_NOTIMPL;
        }
    }
}
