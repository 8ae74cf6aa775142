/*
 * Gives tests reflective access to the package class, including its IOleComponent callbacks and
 * its lifecycle methods. The accessor itself declares IOleComponent. Each interface method
 * forwards its arguments, with their exact declared types, to the method of the same name on the
 * wrapped package through m_privateObject. The accessor can therefore stand in wherever an
 * IOleComponent is expected while the package's own code does the work. Initialize, Dispose(bool)
 * and RegisterComponent are reached the same way, and componentID exposes that field directly for
 * reading or overwriting.
 */
namespace MisaBex.UnrealScriptPackage
{
    using System;
    using Microsoft.VisualStudio.OLE.Interop;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.UnrealScriptPackage")]
    public class UnrealScriptPackage_Accessor : BaseShadow, IOleComponent
    {
        
        /// <summary>
        /// Set once by the static constructor; every PrivateObject built by AttachShadow uses it
        /// for member lookup.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static UnrealScriptPackage_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.UnrealScriptPackage");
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
        /// The accessor keeps no state of its own; each member acts on the package object held by
        /// the PrivateObject.
        /// </summary>
        public UnrealScriptPackage_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        public static new UnrealScriptPackage_Accessor AttachShadow(object target)
        {
            return new UnrealScriptPackage_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("FDoIdle@1")]
        public int FDoIdle(uint grfidlef)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // grfidlef is declared as uint to match the target signature, and the int the package
            // returns is passed back unchanged.
            paramTypes[0] = typeof(uint);
            paramValues[0] = grfidlef;
            return ((int)(m_privateObject.Invoke("FDoIdle", paramTypes, paramValues)));
        }
        
        [Shadowing("FContinueMessageLoop@3")]
        public int FContinueMessageLoop(uint uReason, IntPtr pvLoopData, MSG[] pMsgPeeked)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            // IntPtr and MSG[] are declared explicitly so the lookup matches the interface
            // signature. The MSG array is passed by reference, so the package works on the
            // caller's array.
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(IntPtr);
            paramTypes[2] = typeof(MSG[]);
            paramValues[0] = uReason;
            paramValues[1] = pvLoopData;
            paramValues[2] = pMsgPeeked;
            return ((int)(m_privateObject.Invoke("FContinueMessageLoop", paramTypes, paramValues)));
        }
        
        [Shadowing("FPreTranslateMessage@1")]
        public int FPreTranslateMessage(MSG[] pMsg)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(MSG[]);
            paramValues[0] = pMsg;
            return ((int)(m_privateObject.Invoke("FPreTranslateMessage", paramTypes, paramValues)));
        }
        
        [Shadowing("FQueryTerminate@1")]
        public int FQueryTerminate(int fPromptUser)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // fPromptUser is an int flag, not a bool, so the declared type must stay typeof(int)
            // for the lookup to succeed.
            paramTypes[0] = typeof(int);
            paramValues[0] = fPromptUser;
            return ((int)(m_privateObject.Invoke("FQueryTerminate", paramTypes, paramValues)));
        }
        
        [Shadowing("FReserved1@4")]
        public int FReserved1(uint dwReserved, uint message, IntPtr wParam, IntPtr lParam)
        {
            // All four values are forwarded, the reserved one included; dropping one would change
            // the parameter count and the lookup would find nothing.
            Type[] paramTypes = new Type[4];
            object[] paramValues = new object[4];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(uint);
            paramTypes[2] = typeof(IntPtr);
            paramTypes[3] = typeof(IntPtr);
            paramValues[0] = dwReserved;
            paramValues[1] = message;
            paramValues[2] = wParam;
            paramValues[3] = lParam;
            return ((int)(m_privateObject.Invoke("FReserved1", paramTypes, paramValues)));
        }
        
        [Shadowing("HwndGetWindow@2")]
        public IntPtr HwndGetWindow(uint dwWhich, uint dwReserved)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(uint);
            paramValues[0] = dwWhich;
            paramValues[1] = dwReserved;
            // The handle is unboxed from the result object; its value is not interpreted here.
            return ((IntPtr)(m_privateObject.Invoke("HwndGetWindow", paramTypes, paramValues)));
        }
        
        [Shadowing("OnActivationChange@6")]
        public void OnActivationChange(IOleComponent pic, int fSameComponent, OLECRINFO[] pcrinfo, int fHostIsActivating, OLECHOSTINFO[] pchostinfo, uint dwReserved)
        {
            // The six entries follow the signature order, and the declared IOleComponent type lets
            // a null pic still resolve the method.
            Type[] paramTypes = new Type[6];
            object[] paramValues = new object[6];
            paramTypes[0] = typeof(IOleComponent);
            paramTypes[1] = typeof(int);
            paramTypes[2] = typeof(OLECRINFO[]);
            paramTypes[3] = typeof(int);
            paramTypes[4] = typeof(OLECHOSTINFO[]);
            paramTypes[5] = typeof(uint);
            // Unlike the sender handlers elsewhere, pic is passed as it is, even when it is an
            // accessor, and is not reduced to its Target.
            paramValues[0] = pic;
            paramValues[1] = fSameComponent;
            paramValues[2] = pcrinfo;
            paramValues[3] = fHostIsActivating;
            paramValues[4] = pchostinfo;
            paramValues[5] = dwReserved;
            m_privateObject.Invoke("OnActivationChange", paramTypes, paramValues);
        }
        
        [Shadowing("OnAppActivate@2")]
        public void OnAppActivate(int fActive, uint dwOtherThreadID)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            // fActive is declared as int to match the interface, not as bool.
            paramTypes[0] = typeof(int);
            paramTypes[1] = typeof(uint);
            paramValues[0] = fActive;
            paramValues[1] = dwOtherThreadID;
            m_privateObject.Invoke("OnAppActivate", paramTypes, paramValues);
        }
        
        [Shadowing("OnEnterState@2")]
        public void OnEnterState(uint uStateID, int fEnter)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            // The state id goes as uint and the enter flag as int, in signature order.
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(int);
            paramValues[0] = uStateID;
            paramValues[1] = fEnter;
            m_privateObject.Invoke("OnEnterState", paramTypes, paramValues);
        }
        
        [Shadowing("OnLoseActivation@0")]
        public void OnLoseActivation()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("OnLoseActivation", paramTypes, paramValues);
        }
        
        [Shadowing("Terminate@0")]
        public void Terminate()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("Terminate", paramTypes, paramValues);
        }

        [Shadowing("Initialize@0")]
        public virtual void Initialize()
        {
            // Reflection reaches the most derived override of Initialize on the wrapped package,
            // if its runtime type overrides it.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("Initialize", paramTypes, paramValues);
        }
        
        [Shadowing("Dispose@1")]
        public virtual void Dispose(bool disposing)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(bool);
            // The package's own Dispose(bool) runs on the wrapped instance, which is the same
            // object the test holds.
            paramValues[0] = disposing;
            m_privateObject.Invoke("Dispose", paramTypes, paramValues);
        }
        
        [Shadowing("RegisterComponent@0")]
        public void RegisterComponent()
        {
            // Forwards with no arguments; any field it sets, componentID included, can be read
            // back through the property below.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("RegisterComponent", paramTypes, paramValues);
        }
        
        [Shadowing("ProductUserContext")]
        public virtual string ProductUserContext
        {
            [Shadowing("get_ProductUserContext@0")]
            get
            {
                // Called as get_ProductUserContext, because only the getter of this property is
                // shadowed.
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_ProductUserContext", paramTypes, paramValues)));
            }
        }
        
        [Shadowing("componentID")]
        public uint componentID
        {
            get
            {
                // Unboxed as uint, the type this accessor declares for the field.
                return ((uint)(m_privateObject.GetField("componentID")));
            }
            set
            {
                // Written on the wrapped instance, so the package itself uses the new value
                // afterwards.
                m_privateObject.SetField("componentID", value);
            }
        }
    }
}
