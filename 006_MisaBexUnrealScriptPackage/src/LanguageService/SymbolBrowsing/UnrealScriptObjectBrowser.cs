/*
 * Builds a Visual Studio object-browser library from the code DOM builder's root nodes and
 * registers it with the object manager. The constructor stores the service and builder, sets the
 * capability flags, then runs InitialLoad. InitialLoad adds one library node for each compile
 * unit, enum, struct, or enum reached through one of its members, and adds each enum only once by
 * name. The registration cookie is the shared state: RegisterLibrary sets it, UnregisterLibrary
 * clears it, and a nonzero cookie means the library is registered.
 */
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing
{
    [Guid("327EDB04-8353-4D23-AE1D-32910E4CE3A7")]
    public class UnrealScriptObjectBrowser : UnrealScriptLibrary
    {
        private CodeDomBuilder codeDomBuilder;
        /// <summary>
        /// Zero means not registered. RegisterSimpleLibrary sets it, and UnregisterLibrary resets
        /// it to zero even when unregistration throws.
        /// </summary>
        private uint libraryCookie;
        private UnrealScriptLanguageService service;

        public UnrealScriptObjectBrowser(
            UnrealScriptLanguageService service,
            CodeDomBuilder codeDomBuilder)
            : base(typeof(UnrealScriptObjectBrowser).GUID)
        {
            this.service = service;
            this.codeDomBuilder = codeDomBuilder;
            // Capability flags are passed as a raw combined value cast to _LIB_FLAGS2, with the call
            // browser's.
            this.LibraryCapabilities = (_LIB_FLAGS2)0x4061 | _LIB_FLAGS2.LF_SUPPORTSCALLBROWSER;
            // InitialLoad reads codeDomBuilder.Root, so it must run after the builder field is
            // assigned. Only nodes already present in the root at construction time are loaded.
            InitialLoad();
        }

        public void RegisterLibrary()
        {
            // A second registration throws instead of overwriting the cookie, which would lose the
            // only handle UnregisterLibrary can pass back.
            if (this.libraryCookie != 0)
            {
                throw new Exception("Library already registered with Object Manager");
            }
            IVsObjectManager2 om = service.GetService( typeof(SVsObjectManager) ) as IVsObjectManager2;

            if (om == null)
            {
                throw new NullReferenceException("GetService failed for SVsObjectManager");
            }

            try
            {
                // ThrowOnFailure turns a failing HRESULT into an exception. The catch logs only
                // the message to the trace output and rethrows with the original stack.
                int hr = om.RegisterSimpleLibrary(this, out libraryCookie); 
                ErrorHandler.ThrowOnFailure(hr);                 
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                throw;
            }
        }

        public void UnregisterLibrary()
        {
            // When no library is registered this method does nothing, so calling it twice, or
            // before RegisterLibrary, raises no error.
            if (this.libraryCookie != 0)
            {
                IVsObjectManager2 om = service.GetService(typeof(SVsObjectManager)) as IVsObjectManager2;
                if (om == null)
                {
                    throw new NullReferenceException("GetService failed for SVsObjectManager");
                }

                try
                {
                    om.UnregisterLibrary(libraryCookie);                    
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    throw;
                }
                finally
                {
                    // The cookie is cleared even if UnregisterLibrary failed, so a later
                    // RegisterLibrary call is not rejected as a duplicate.
                    this.libraryCookie = 0;
                }
            }
        }

        void InitialLoad()
        {
            // Holds the enum names that already have a node. Enums reached directly and through a
            // member share this list, so each name yields one node.
            List<string> enumnames = new List<string>();
            foreach (var pair in codeDomBuilder.Root.Nodes)
            {
                // Each entry is checked in order: compile unit first, then enum declaration,
                // struct declaration and enum member. An entry matching none of these adds no
                // node.
                var unitTag = pair.Value.FirstCompileUnitElement;

                if (unitTag != null)
                {
                    BaseElementAdapterUnrealScriptLibraryNode node = new BaseElementAdapterUnrealScriptLibraryNode(
                        service,
                        this.codeDomBuilder,
                        pair.Key.Name,
                        (unitTag).GetFileNameFromTag(),
                        unitTag);
                    this.AddNode(node);
                }
                else
                {
                    // The file name comes from the compile unit enclosing the declaration. The
                    // node wraps the enum type itself rather than the declaration statement.
                    var enumTag = pair.Value.FirstElement as EnumDeclarationStatement;
                    if (enumTag != null)
                    {
                        lock (enumnames)
                        {
                            if (!enumnames.Contains(pair.Key.Name))
                            {
                                BaseElementAdapterUnrealScriptLibraryNode node = new BaseElementAdapterUnrealScriptLibraryNode(
                                service,
                                this.codeDomBuilder,
                                pair.Key.Name,
                                ((enumTag).FindCompileUnit()).GetFileNameFromTag(),
                                enumTag.Enum);
                                this.AddNode(node);
                                enumnames.Add(pair.Key.Name);
                            }
                        }
                    }
                    else
                    {
                        // Struct nodes are not de-duplicated, so every root entry whose first
                        // element is a struct declaration adds its own node.
                        var structTag = pair.Value.FirstElement as StructDeclarationStatement;
                        if (structTag != null)
                        {
                            BaseElementAdapterUnrealScriptLibraryNode node = new BaseElementAdapterUnrealScriptLibraryNode(
                            service,
                            this.codeDomBuilder,
                            pair.Key.Name,
                            ((structTag).FindCompileUnit()).GetFileNameFromTag(),
                            structTag.Struct);
                            this.AddNode(node);
                        }
                        else
                        {
                            var enumMemberTag = pair.Value.FirstElement as EnumMember;
                            // The member's grandparent is expected to be the enum type. Both null
                            // checks stop the cast below from dereferencing a missing parent.
                            if (enumMemberTag != null && enumMemberTag.Parent != null && enumMemberTag.Parent.Parent != null)
                            {
                                lock (enumnames)
                                {
                                    EnumType enumTagOnly = enumMemberTag.Parent.Parent as EnumType;
                                    // Keyed by the enum's name, so an enum reached through any of
                                    // its members, or directly, gets one node.
                                    if (enumTagOnly != null && !enumnames.Contains(enumTagOnly.GetNamespace()))
                                    {
                                        BaseElementAdapterUnrealScriptLibraryNode node = new BaseElementAdapterUnrealScriptLibraryNode(
                                        service,
                                        this.codeDomBuilder,
                                        enumTagOnly.GetNamespace(),
                                         ((enumTagOnly).FindCompileUnit()).GetFileNameFromTag(),
                                        enumTagOnly);
                                        this.AddNode(node);
                                        enumnames.Add(enumTagOnly.GetNamespace());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
