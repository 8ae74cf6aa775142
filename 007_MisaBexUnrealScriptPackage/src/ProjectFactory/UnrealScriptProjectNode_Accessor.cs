/*
 * Opens the non-public members of UnrealScriptProjectNode to tests: identity getters, build steps,
 * property lookup, disposal, provider creation, and the fields that hold package, build and
 * error-list state. Every instance member calls m_privateObject by member name with an explicit
 * parameter type list. Every field property reads or writes the node's field directly by
 * reflection. Most instance methods are virtual, so a class derived from this accessor can replace
 * single calls. Static access, here only ProjectTypeName, goes through m_privateType, which the
 * static constructor resolves once.
 */
namespace MisaBex.UnrealScriptPackage.ProjectFactory
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///UnrealScriptProjectNode に対するアクセサー クラス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectNode")]
    public class UnrealScriptProjectNode_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static UnrealScriptProjectNode_Accessor() {
            // Runs once before any static use. If the assembly cannot be loaded, the type
            // initializer fails and every member of this accessor then throws.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectNode");
        }
        
        public UnrealScriptProjectNode_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static UnrealScriptProjectNode_Accessor AttachShadow(object target) {
            // Binds an existing node to m_privateType, so the wrapper reads and changes that
            // node's live state.
            return new UnrealScriptProjectNode_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ProjectType")]
        public virtual string ProjectType {
            [ShadowingAttribute("get_ProjectType@0")]
            get {
                // The Type[0] array restricts binding to the parameterless get_ProjectType method.
                return ((string)(this.m_privateObject.Invoke("get_ProjectType", new System.Type[0], new object[0])));
            }
        }
        
        [ShadowingAttribute("ProjectGuid")]
        public virtual System.Guid ProjectGuid {
            [ShadowingAttribute("get_ProjectGuid@0")]
            get {
                // The boxed Guid result is unboxed; a getter returning any other type throws
                // InvalidCastException.
                return ((global::System.Guid)(this.m_privateObject.Invoke("get_ProjectGuid", new System.Type[0], new object[0])));
            }
        }
        
        [ShadowingAttribute("Caption")]
        public virtual string Caption {
            [ShadowingAttribute("get_Caption@0")]
            get {
                return ((string)(this.m_privateObject.Invoke("get_Caption", new System.Type[0], new object[0])));
            }
        }
        
        [ShadowingAttribute("GetMkDocument@0")]
        public virtual string GetMkDocument() {
            return ((string)(this.m_privateObject.Invoke("GetMkDocument", new System.Type[0], new object[0])));
        }
        
        [ShadowingAttribute("GetProjectProperty@2")]
        public virtual string GetProjectProperty(string propertyName, bool resetCache) {
            // propertyName and resetCache are passed in that order and must match a string, bool
            // signature exactly for reflection to find the method.
            return ((string)(this.m_privateObject.Invoke("GetProjectProperty", new System.Type[] {
                        typeof(string),
                        typeof(bool)}, new object[] {
                        propertyName,
                        resetCache})));
        }
        
        [ShadowingAttribute("ProcessReferences@0")]
        public virtual void ProcessReferences() {
            this.m_privateObject.Invoke("ProcessReferences", new System.Type[0], new object[0]);
        }
        
        [ShadowingAttribute("GetAssemblyName@1")]
        public virtual string GetAssemblyName(string config) {
            return ((string)(this.m_privateObject.Invoke("GetAssemblyName", new System.Type[] {
                        typeof(string)}, new object[] {
                        config})));
        }
        
        [ShadowingAttribute("BuildAsync@5")]
        public virtual void BuildAsync(uint vsopts, string config, Microsoft.VisualStudio.Shell.Interop.IVsOutputWindowPane output, string target, System.Action<Microsoft.VisualStudio.Project.MSBuildResult, string> uiThreadCallback) {
            // The Type array and the argument array both list five entries in the node's parameter
            // order. vsopts is boxed as uint, so a type mismatch in either list makes the method
            // lookup fail.
            this.m_privateObject.Invoke("BuildAsync", new System.Type[] {
                        typeof(uint),
                        typeof(string),
                        typeof(Microsoft.VisualStudio.Shell.Interop.IVsOutputWindowPane),
                        typeof(string),
                        typeof(System.Action<Microsoft.VisualStudio.Project.MSBuildResult, string>)}, new object[] {
                        vsopts,
                        config,
                        output,
                        target,
                        uiThreadCallback});
        }
        
        [ShadowingAttribute("PrepareBuild@2")]
        public virtual void PrepareBuild(string config, bool cleanBuild) {
            // The accessor itself never touches buildIsPrepared. A test can read that field
            // afterwards to see what PrepareBuild left.
            this.m_privateObject.Invoke("PrepareBuild", new System.Type[] {
                        typeof(string),
                        typeof(bool)}, new object[] {
                        config,
                        cleanBuild});
        }
        
        [ShadowingAttribute("GetProperty@3")]
        public virtual int GetProperty(uint itemId, int propId, out object propVal) {
            // The third slot starts as null and stands in for the out parameter.
            object[] args = new object[] {
                    itemId,
                    propId,
                    null};
            // MakeByRefType marks the third parameter as by-reference, so reflection matches the
            // out object parameter and writes the node's value into args[2].
            int result = ((int)(this.m_privateObject.Invoke("GetProperty", new System.Type[] {
                            typeof(uint),
                            typeof(int),
                            MakeByRefType(typeof(object))}, args)));
            // The out value has to be copied from args[2], because reflection returns it through
            // the argument array, not through propVal. The int result is the node's own return
            // code.
            propVal = ((object)(args[2]));
            return result;
        }
        
        [ShadowingAttribute("Dispose@1")]
        public virtual void Dispose(bool disposing) {
            // The single bool in the Type array selects the Dispose(bool) overload.
            this.m_privateObject.Invoke("Dispose", new System.Type[] {
                        typeof(bool)}, new object[] {
                        disposing});
        }
        
        [ShadowingAttribute("CreateConfigProvider@0")]
        public virtual Microsoft.VisualStudio.Project.ConfigProvider CreateConfigProvider() {
            return ((Microsoft.VisualStudio.Project.ConfigProvider)(this.m_privateObject.Invoke("CreateConfigProvider", new System.Type[0], new object[0])));
        }
        
        [ShadowingAttribute("CreateErrorListProviderAndSearcher@0")]
        public void CreateErrorListProviderAndSearcher() {
            // Unlike the methods above, this one is not virtual. It takes no arguments and returns
            // nothing, so its effect shows only in the node's state.
            this.m_privateObject.Invoke("CreateErrorListProviderAndSearcher", new System.Type[0], new object[0]);
        }
        
        /// <summary>
        ///virtualProject フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("virtualProject")]
        public bool virtualProject {
            get {
                // Unboxes to bool. The setter boxes the value as bool, and SetField writes it
                // without running any node logic.
                return ((bool)(this.m_privateObject.GetField("virtualProject")));
            }
            set {
                this.m_privateObject.SetField("virtualProject", value);
            }
        }
        
        /// <summary>
        ///buildIsPrepared フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("buildIsPrepared")]
        public bool buildIsPrepared {
            get {
                return ((bool)(this.m_privateObject.GetField("buildIsPrepared")));
            }
            set {
                this.m_privateObject.SetField("buildIsPrepared", value);
            }
        }
        
        /// <summary>
        ///package フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("package")]
        public global::MisaBex.UnrealScriptPackage.UnrealScriptPackage package {
            get {
                // Typed with the real package class, so the value is the package object itself,
                // not an accessor.
                return ((global::MisaBex.UnrealScriptPackage.UnrealScriptPackage)(this.m_privateObject.GetField("package")));
            }
            set {
                this.m_privateObject.SetField("package", value);
            }
        }
        
        /// <summary>
        ///errorsScanner フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("errorsScanner")]
        public global::MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner errorsScanner {
            get {
                return ((global::MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner)(this.m_privateObject.GetField("errorsScanner")));
            }
            set {
                this.m_privateObject.SetField("errorsScanner", value);
            }
        }
        
        /// <summary>
        ///errorListProvider フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("errorListProvider")]
        public global::Microsoft.VisualStudio.Shell.ErrorListProvider errorListProvider {
            get {
                return ((global::Microsoft.VisualStudio.Shell.ErrorListProvider)(this.m_privateObject.GetField("errorListProvider")));
            }
            set {
                // Replaces the node's reference directly; this accessor does not dispose the
                // previous provider.
                this.m_privateObject.SetField("errorListProvider", value);
            }
        }
        
        /// <summary>
        ///ProjectTypeName フィールドを取得します。
        /// </summary>
        [ShadowingAttribute("ProjectTypeName")]
        public static string ProjectTypeName {
            get {
                // Read from the static field through m_privateType, so no node instance or
                // AttachShadow call is needed.
                return ((string)(MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectNode_Accessor.m_privateType.GetStaticField("ProjectTypeName")));
            }
        }
    }
}
