/*
 * Exposes the non-public members of BuildProcessHelper to tests: its overridden process hooks, an
 * OnResult method, and the fields it keeps between calls. Each instance member forwards through
 * m_privateObject, the PrivateObject wrapping the real helper, using a member name and an exact
 * parameter type list; nothing is computed here. The field properties read and write the helper's
 * fields directly, so a test can seed projectNode, config, output, target or lastData before
 * calling a hook and inspect them afterwards. The event-handler hooks unwrap an accessor passed as
 * sender, so the helper sees the wrapped object.
 */
namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
    using System;
    using System.Diagnostics;
    using Microsoft.VisualStudio.Project;
    using Microsoft.VisualStudio.Shell.Interop;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///BuildProcessHelper に対するアクセサー クラス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.Project.Helpers.BuildProcessHelper")]
    public class BuildProcessHelper_Accessor : ProcessHelperBase_Accessor
    {
        
        /// <summary>
        /// Resolved once for the whole class. AttachShadow binds every new wrapper to this type, so
        /// reflection looks up members on BuildProcessHelper.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static BuildProcessHelper_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.Helpers.BuildProcessHelper");
        }
        
        /// <summary>
        /// The PrivateObject goes to the base accessor and ends up as the m_privateObject used by
        /// every instance member below.
        /// </summary>
        public BuildProcessHelper_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing helper instance rather than creating one, so calls act on that
        /// object's live state.
        /// </summary>
        public static BuildProcessHelper_Accessor AttachShadow(object target) {
            return new BuildProcessHelper_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("FileName")]
        public override string FileName {
            [ShadowingAttribute("get_FileName@0")]
            get {
                // Invokes the getter by its get_ name. The empty Type array selects the
                // parameterless overload, and the returned object is cast to string, with null
                // staying null.
                return ((string)(this.m_privateObject.Invoke("get_FileName", new System.Type[0], new object[0])));
            }
        }
        
        [ShadowingAttribute("Arguments")]
        public override string Arguments {
            [ShadowingAttribute("get_Arguments@0")]
            get {
                return ((string)(this.m_privateObject.Invoke("get_Arguments", new System.Type[0], new object[0])));
            }
        }
        
        [ShadowingAttribute("OnStartException@1")]
        public override void OnStartException(System.Exception ex) {
            // The Type array names System.Exception exactly, which matches the declared parameter
            // even when ex is a derived exception type.
            this.m_privateObject.Invoke("OnStartException", new System.Type[] {
                        typeof(System.Exception)}, new object[] {
                        ex});
        }
        
        [ShadowingAttribute("OnProcessOutputDataReceived@2")]
        public override void OnProcessOutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e) {
            // sender is unwrapped before the call. Null stays null; an accessor deriving from
            // BaseShadow is replaced by its Target, the object it wraps; anything else passes as
            // is. This way the helper never receives a wrapper type in place of the real sender.
            // The DataReceivedEventArgs go through untouched.
            this.m_privateObject.Invoke("OnProcessOutputDataReceived", new System.Type[] {
                        typeof(object),
                        typeof(System.Diagnostics.DataReceivedEventArgs)}, new object[] {
                        ((sender == null) ? 
                                null : 
                                ((sender.GetType().IsSubclassOf(typeof(BaseShadow))) ? 
                                        ((BaseShadow)(sender)).Target : 
                                        sender)),
                        e});
        }
        
        [ShadowingAttribute("OnProcessExited@2")]
        public override void OnProcessExited(object sender, System.EventArgs e) {
            // Uses the same sender unwrapping as the output handler, so tests can pass either a
            // plain object or an accessor.
            this.m_privateObject.Invoke("OnProcessExited", new System.Type[] {
                        typeof(object),
                        typeof(System.EventArgs)}, new object[] {
                        ((sender == null) ? 
                                null : 
                                ((sender.GetType().IsSubclassOf(typeof(BaseShadow))) ? 
                                        ((BaseShadow)(sender)).Target : 
                                        sender)),
                        e});
        }
        
        [ShadowingAttribute("OnClearExe@0")]
        public override void OnClearExe() {
            this.m_privateObject.Invoke("OnClearExe", new System.Type[0], new object[0]);
        }
        
        [ShadowingAttribute("OnClearOutput@0")]
        public override void OnClearOutput() {
            this.m_privateObject.Invoke("OnClearOutput", new System.Type[0], new object[0]);
        }
        
        [ShadowingAttribute("OnResult@1")]
        public void OnResult(Microsoft.VisualStudio.Project.MSBuildResult result) {
            // Unlike the hooks above, this is not an override. It forwards a single MSBuildResult
            // to the helper.
            this.m_privateObject.Invoke("OnResult", new System.Type[] {
                        typeof(Microsoft.VisualStudio.Project.MSBuildResult)}, new object[] {
                        result});
        }
        
        /// <summary>
        ///projectNode フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("projectNode")]
        public global::Microsoft.VisualStudio.Project.ProjectNode projectNode {
            get {
                return ((global::Microsoft.VisualStudio.Project.ProjectNode)(this.m_privateObject.GetField("projectNode")));
            }
            set {
                // SetField writes the field directly, so no property setter or validation in the
                // helper runs.
                this.m_privateObject.SetField("projectNode", value);
            }
        }
        
        /// <summary>
        ///vsopts フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("vsopts")]
        public uint vsopts {
            get {
                // The boxed value is unboxed to uint, which only works if the field holds exactly
                // a uint. The setter boxes value as uint for the same reason.
                return ((uint)(this.m_privateObject.GetField("vsopts")));
            }
            set {
                this.m_privateObject.SetField("vsopts", value);
            }
        }
        
        /// <summary>
        ///config フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("config")]
        public string config {
            get {
                return ((string)(this.m_privateObject.GetField("config")));
            }
            set {
                this.m_privateObject.SetField("config", value);
            }
        }
        
        /// <summary>
        ///output フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("output")]
        public global::Microsoft.VisualStudio.Shell.Interop.IVsOutputWindowPane output {
            get {
                return ((global::Microsoft.VisualStudio.Shell.Interop.IVsOutputWindowPane)(this.m_privateObject.GetField("output")));
            }
            set {
                this.m_privateObject.SetField("output", value);
            }
        }
        
        /// <summary>
        ///target フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("target")]
        public string target {
            get {
                return ((string)(this.m_privateObject.GetField("target")));
            }
            set {
                this.m_privateObject.SetField("target", value);
            }
        }
        
        /// <summary>
        ///uiThreadCallback フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("uiThreadCallback")]
        public System.Action<Microsoft.VisualStudio.Project.MSBuildResult, string> uiThreadCallback {
            get {
                object attachedValue = this.m_privateObject.GetField("uiThreadCallback");
                Type attachedValueType = typeof(System.Action<Microsoft.VisualStudio.Project.MSBuildResult, string>);
                // if the new value is an accessor, unwrap it
                if (attachedValueType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachMethodInfo = attachedValueType.GetMethod("AttachShadow");
                    attachedValue = attachMethodInfo.Invoke(null, new object[] {
                                attachedValue});
                }
                // The field value is returned as the callback delegate type; a null field yields
                // null.
                return ((global::System.Action<Microsoft.VisualStudio.Project.MSBuildResult, string>)(attachedValue));
            }
            set {
                this.m_privateObject.SetField("uiThreadCallback", value);
            }
        }
        
        /// <summary>
        ///errorsScanner フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("errorsScanner")]
        public ErrorsScanner errorsScanner {
            get {
                // Typed with the real ErrorsScanner class, so tests get the scanner object itself,
                // not an accessor.
                return ((MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner)(this.m_privateObject.GetField("errorsScanner")));
            }
            set {
                this.m_privateObject.SetField("errorsScanner", value);
            }
        }
        
        /// <summary>
        ///lastData フィールドを取得または設定します。
        /// </summary>
        [ShadowingAttribute("lastData")]
        public string lastData {
            get {
                return ((string)(this.m_privateObject.GetField("lastData")));
            }
            set {
                // Writes the field directly. A test can set it to any string, including null,
                // before invoking a hook.
                this.m_privateObject.SetField("lastData", value);
            }
        }
    }
}
