/*
 * Lets tests drive a ProcessHelperBase instance, which holds an external Process, through its
 * non-public members. The accessor wraps the target in a PrivateObject. Every method then forwards
 * by name and with explicit parameter types to m_privateObject.Invoke. Three field properties read
 * and write the target's exeProcess, outputStopped and exited state directly. The event-handler
 * wrappers unwrap a sender that is itself an accessor, so the target sees the real object. Build
 * the accessor with the constructor or AttachShadow first, because every forwarding member here
 * works on the wrapped instance.
 */
namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
    using System;
    using System.Diagnostics;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.Project.Helpers.ProcessHelperBase")]
    public class ProcessHelperBase_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Resolved once from the package assembly's strong name. AttachShadow passes it so that
        /// the PrivateObject looks up members on ProcessHelperBase itself, not only on whatever
        /// subclass the target's runtime type is.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ProcessHelperBase_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.Helpers.ProcessHelperBase");
        }
        
        /// <summary>
        /// Gets a PrivateType object for manipulating the type across assemblies
        /// </summary>
        public static new PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// The accessor keeps no state of its own; every member acts on the object held by the
        /// PrivateObject, through the type that object was built with.
        /// </summary>
        public ProcessHelperBase_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        /// <summary>
        /// The wrapper refers to the same helper instance rather than a copy, so changes made
        /// through the accessor are visible through the caller's original reference.
        /// </summary>
        public static new ProcessHelperBase_Accessor AttachShadow(object target)
        {
            return new ProcessHelperBase_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("FileName")]
        public virtual string FileName
        {
            // The property getter is called as its underlying get_FileName method; reflection
            // dispatches virtually, so an override in the target's runtime type is the one that
            // runs.
            [Shadowing("get_FileName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_FileName", paramTypes, paramValues)));
            }
        }
        
        [Shadowing("Arguments")]
        public virtual string Arguments
        {
            [Shadowing("get_Arguments@0")]
            get
            {
                // Same get_ method route as FileName, so a subclass override of Arguments is
                // honoured.
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Arguments", paramTypes, paramValues)));
            }
        }
        
        [Shadowing("Start@0")]
        public void Start()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // The Invoke result is discarded because the target method returns nothing.
            m_privateObject.Invoke("Start", paramTypes, paramValues);
        }
        
        [Shadowing("GetStartInfo@1")]
        public virtual void GetStartInfo(ProcessStartInfo startInfo)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // The declared type, ProcessStartInfo, picks the target overload rather than the
            // runtime type of the value, so a null startInfo still resolves the method.
            paramTypes[0] = typeof(ProcessStartInfo);
            paramValues[0] = startInfo;
            m_privateObject.Invoke("GetStartInfo", paramTypes, paramValues);
        }
        
        [Shadowing("OnStartException@1")]
        public virtual void OnStartException(Exception ex)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // Declared as the base Exception type, so any exception subclass passed in matches the
            // same one-parameter method.
            paramTypes[0] = typeof(Exception);
            paramValues[0] = ex;
            m_privateObject.Invoke("OnStartException", paramTypes, paramValues);
        }
        
        [Shadowing("OnProcessOutputDataReceived@2")]
        public virtual void OnProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(DataReceivedEventArgs);
            // Passing an accessor as sender would hand the target a wrapper it does not recognise,
            // so an accessor is replaced by its Target. Any other sender, null included, passes
            // through unchanged.
            paramValues[0] = sender is BaseShadow ? ((BaseShadow)(sender)).Target : sender;
            paramValues[1] = e;
            m_privateObject.Invoke("OnProcessOutputDataReceived", paramTypes, paramValues);
        }
        
        [Shadowing("OnProcessExited@2")]
        public virtual void OnProcessExited(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            // Unwraps the sender in the same way as the output handler, so tests can pass either
            // an accessor or the raw object.
            paramValues[0] = sender is BaseShadow ? ((BaseShadow)(sender)).Target : sender;
            paramValues[1] = e;
            m_privateObject.Invoke("OnProcessExited", paramTypes, paramValues);
        }
        
        [Shadowing("OnClearOutput@0")]
        public virtual void OnClearOutput()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("OnClearOutput", paramTypes, paramValues);
        }
        
        [Shadowing("OnClearExe@0")]
        public virtual void OnClearExe()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("OnClearExe", paramTypes, paramValues);
        }
        
        [Shadowing("ExeProcessOutputDataReceived@2")]
        public void ExeProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(DataReceivedEventArgs);
            // Applies the same sender unwrapping as OnProcessOutputDataReceived before forwarding.
            paramValues[0] = sender is BaseShadow ? ((BaseShadow)(sender)).Target : sender;
            paramValues[1] = e;
            m_privateObject.Invoke("ExeProcessOutputDataReceived", paramTypes, paramValues);
        }
        
        [Shadowing("ExeProcessExited@2")]
        public void ExeProcessExited(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            // A BaseShadow sender is reduced to its Target here as well, so the exit handler
            // always receives an unwrapped sender.
            paramValues[0] = sender is BaseShadow ? ((BaseShadow)(sender)).Target : sender;
            paramValues[1] = e;
            m_privateObject.Invoke("ExeProcessExited", paramTypes, paramValues);
        }
        
        [Shadowing("Clear@0")]
        public void Clear()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("Clear", paramTypes, paramValues);
        }
        
        [Shadowing("ClearExe@0")]
        public void ClearExe()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("ClearExe", paramTypes, paramValues);
        }
        
        [Shadowing("ClearOutput@0")]
        public void ClearOutput()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("ClearOutput", paramTypes, paramValues);
        }
        
        [Shadowing("ClearExeProcess@0")]
        public void ClearExeProcess()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("ClearExeProcess", paramTypes, paramValues);
        }
        
        [Shadowing("exeProcess")]
        public Process exeProcess
        {
            get
            {
                // Returns the live Process reference the helper holds, so a test inspects exactly
                // the object the helper uses, including null when none is held.
                return ((Process)(m_privateObject.GetField("exeProcess")));
            }
            set
            {
                // Only this field changes; outputStopped and exited keep their values, so set them
                // too when a test needs a consistent state.
                m_privateObject.SetField("exeProcess", value);
            }
        }
        
        [Shadowing("outputStopped")]
        public bool outputStopped
        {
            get
            {
                // Unboxes the stored bool; a bool field cannot hold null, so this cast does not
                // fail for a correctly named field.
                return ((bool)(m_privateObject.GetField("outputStopped")));
            }
            set
            {
                // The value is boxed and stored directly, bypassing whatever code in the helper
                // normally changes this flag.
                m_privateObject.SetField("outputStopped", value);
            }
        }
        
        [Shadowing("exited")]
        public bool exited
        {
            get
            {
                return ((bool)(m_privateObject.GetField("exited")));
            }
            set
            {
                // Like outputStopped, this writes the field directly without running any of the
                // helper's own logic.
                m_privateObject.SetField("exited", value);
            }
        }
    }
}
