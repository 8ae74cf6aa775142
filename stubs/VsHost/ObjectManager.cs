// Stand-in for Visual Studio's object manager (IVsObjectManager2, the SVsObjectManager service): it
// keeps the simple libraries registered with it (the object browser, Find All References and Call
// Hierarchy read them) under the cookie it hands out, until they are unregistered. Members the jobs
// do not call return E_NOTIMPL.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using IDataObject = Microsoft.VisualStudio.OLE.Interop.IDataObject;

namespace VsHost
{
	public class ObjectManager : IVsObjectManager2
	{
		private readonly Dictionary<uint, IVsSimpleLibrary2> libraries = new Dictionary<uint, IVsSimpleLibrary2>();
		private uint nextCookie = 1;

		public int RegisterSimpleLibrary(IVsSimpleLibrary2 pLib, out uint pdwCookie)
		{
			lock (this.libraries)
			{
				pdwCookie = this.nextCookie++;
				this.libraries[pdwCookie] = pLib;
			}
			return VSConstants.S_OK;
		}

		public int UnregisterLibrary(uint dwCookie)
		{
			lock (this.libraries)
				return this.libraries.Remove(dwCookie) ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
		}

		public int RegisterLibrary(IVsLibrary2 pLib, out uint pdwCookie) { pdwCookie = 0; return VSConstants.E_NOTIMPL; }
		public int EnumLibraries(out IVsEnumLibraries2 ppEnum) { ppEnum = null; return VSConstants.E_NOTIMPL; }
		public int FindLibrary(ref Guid guidLibrary, out IVsLibrary2 ppLib) { ppLib = null; return VSConstants.E_NOTIMPL; }
		public int GetListAndIndex(IVsNavInfo pNavInfo, uint dwFlags, out IVsObjectList2 ppList, out uint pIndex) { ppList = null; pIndex = 0; return VSConstants.E_NOTIMPL; }
		public int ParseDataObject(IDataObject pIDataObject, out IVsSelectedSymbols ppSymbols) { ppSymbols = null; return VSConstants.E_NOTIMPL; }
		public int CreateSimpleBrowseComponentSet(uint Type, Guid[] rgguidLibs, uint ulcLibs, out IVsSimpleBrowseComponentSet ppSet) { ppSet = null; return VSConstants.E_NOTIMPL; }
		public int CreateCombinedBrowseComponentSet(out IVsCombinedBrowseComponentSet ppCombinedSet) { ppCombinedSet = null; return VSConstants.E_NOTIMPL; }
		public int CreateProjectReferenceSet(object pProject, out IVsSimpleBrowseComponentSet ppSet) { ppSet = null; return VSConstants.E_NOTIMPL; }
	}
}
