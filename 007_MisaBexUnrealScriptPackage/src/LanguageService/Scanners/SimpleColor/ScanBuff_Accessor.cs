namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing;
    
    
    /// <summary>
    ///A generated class implementing a shadow type for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff"/>.
    ///</summary>
    [ShadowingAttribute(@"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff")]
    public class ScanBuff_Accessor : BaseShadow
    {
        #region Statics
        protected static PrivateType m_privateType;
        static ScanBuff_Accessor()
        {
            // Looked up by name at first use. A renamed assembly or type in the product fails only
            // at run time, not at build time.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", @"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff");
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a shadow type using a PrivateObject.
        /// </summary>
        /// <param name="fieldHolder">The PrivateObject to base the shadow on.</param>
        public ScanBuff_Accessor(PrivateObject fieldHolder) : 
            base(fieldHolder)
        {
        }
        #endregion
        /// <summary>
        /// Gets the type of the shadowed class.
        /// </summary>
        /// <remarks>
        /// Used for accessing static fields only, <see cref="PrivateType"/>
        /// </remarks>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        #region Fields
        /// <summary>
        ///Gets or sets the value of the field <c>fileNm</c>.
        ///</summary>
        [ShadowingAttribute(@"fileNm")]
        public string fileNm
        {
            get
            {
                // Reads the private field by name through reflection. Renaming the field in the
                // scanner compiles cleanly and breaks only when a test runs.
                return ((string)(m_privateObject.GetField(@"fileNm")));
            }
            set
            {
                m_privateObject.SetField(@"fileNm", value);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        ///Gets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.IsFile"/>.
        ///</summary>
        [ShadowingAttribute(@"IsFile")]
        public bool IsFile
        {
            [ShadowingAttribute(@"get_IsFile@0")]
            get
            {
                // An empty type array picks the parameterless member. get_IsFile is the name the
                // compiler gives the property's getter.
                Type[] param0Types = new Type[0];
                object[] param0Values = new object[0];
                return ((bool)(m_privateObject.Invoke(@"get_IsFile", param0Types, param0Values)));
            }
        }
        /// <summary>
        ///Gets or sets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.FileName"/>.
        ///</summary>
        [ShadowingAttribute(@"FileName")]
        public string FileName
        {
            [ShadowingAttribute(@"get_FileName@0")]
            get
            {
                Type[] param0Types = new Type[0];
                object[] param0Values = new object[0];
                return ((string)(m_privateObject.Invoke(@"get_FileName", param0Types, param0Values)));
            }
            [ShadowingAttribute(@"set_FileName@1")]
            set
            {
                // The type array, not the runtime type of the value, chooses the overload, so the
                // types must match the declared parameter types exactly.
                Type[] param0Types = new Type[1];
                object[] param0Values = new object[1];
                param0Types[0] = typeof(string);
                param0Values[0] = value;
                m_privateObject.Invoke(@"set_FileName", param0Types, param0Values);
            }
        }
        /// <summary>
        ///Gets or sets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.Pos"/>.
        ///</summary>
        [ShadowingAttribute(@"Pos")]
        public virtual int Pos
        {
            [ShadowingAttribute(@"get_Pos@0")]
            get
            {
                Type[] param0Types = new Type[0];
                object[] param0Values = new object[0];
                return ((int)(m_privateObject.Invoke(@"get_Pos", param0Types, param0Values)));
            }
            [ShadowingAttribute(@"set_Pos@1")]
            set
            {
                Type[] param0Types = new Type[1];
                object[] param0Values = new object[1];
                param0Types[0] = typeof(int);
                param0Values[0] = value;
                m_privateObject.Invoke(@"set_Pos", param0Types, param0Values);
            }
        }
        /// <summary>
        ///Gets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.EndOfFile"/>.
        ///</summary>
        [ShadowingAttribute(@"EndOfFile")]
        public static int EndOfFile
        {
            get
            {
                // Read as a static field through ShadowedType, so no instance is needed. The cast
                // throws if the field is not an int.
                return ((int)(ShadowedType.GetStaticField(@"EndOfFile")));
            }
        }
        /// <summary>
        ///Gets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.UnicodeReplacementChar"/>.
        ///</summary>
        [ShadowingAttribute(@"UnicodeReplacementChar")]
        public static int UnicodeReplacementChar
        {
            get
            {
                return ((int)(ShadowedType.GetStaticField(@"UnicodeReplacementChar")));
            }
        }
        #endregion
        #region Methods
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.Read()"/>.
        ///</summary>
        [ShadowingAttribute(@"Read@0")]
        public virtual int Read()
        {
            Type[] param0Types = new Type[0];
            object[] param0Values = new object[0];
            return ((int)(m_privateObject.Invoke(@"Read", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.Mark()"/>.
        ///</summary>
        [ShadowingAttribute(@"Mark@0")]
        public virtual void Mark()
        {
            Type[] param0Types = new Type[0];
            object[] param0Values = new object[0];
            m_privateObject.Invoke(@"Mark", param0Types, param0Values);
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.GetString(int, int)"/>.
        ///</summary>
        [ShadowingAttribute(@"GetString@2")]
        public virtual string GetString(int begin, int limit)
        {
            // Types and values are paired by index. Swapping one without the other calls the wrong
            // overload or throws.
            Type[] param0Types = new Type[2];
            object[] param0Values = new object[2];
            param0Types[0] = typeof(int);
            param0Values[0] = begin;
            param0Types[1] = typeof(int);
            param0Values[1] = limit;
            return ((string)(m_privateObject.Invoke(@"GetString", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.GetBuffer(string)"/>.
        ///</summary>
        [ShadowingAttribute(@"GetBuffer@1")]
        public static ScanBuff GetBuffer(string source)
        {
            // All three GetBuffer shadows carry the same shadowing name. Only the declared type
            // put into param0Types tells them apart, so a null source still reaches the intended
            // overload.
            Type[] param0Types = new Type[1];
            object[] param0Values = new object[1];
            param0Types[0] = typeof(string);
            param0Values[0] = source;
            // Returns the scanner's own object, not an accessor. Wrap it with AttachShadow to
            // reach its hidden members.
            return ((ScanBuff)(ShadowedType.InvokeStatic(@"GetBuffer", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.GetBuffer(System.Collections.Generic.IList&lt;string&gt;)"/>.
        ///</summary>
        [ShadowingAttribute(@"GetBuffer@1")]
        public static ScanBuff GetBuffer(global::System.Collections.Generic.IList<string> source)
        {
            Type[] param0Types = new Type[1];
            object[] param0Values = new object[1];
            // Uses the declared interface type, so a List<string> argument still resolves to this
            // overload instead of failing the lookup.
            param0Types[0] = typeof(global::System.Collections.Generic.IList<string>);
            param0Values[0] = source;
            return ((ScanBuff)(ShadowedType.InvokeStatic(@"GetBuffer", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBuff.GetBuffer(System.IO.Stream)"/>.
        ///</summary>
        [ShadowingAttribute(@"GetBuffer@1")]
        public static ScanBuff GetBuffer(global::System.IO.Stream source)
        {
            Type[] param0Types = new Type[1];
            object[] param0Values = new object[1];
            param0Types[0] = typeof(global::System.IO.Stream);
            param0Values[0] = source;
            return ((ScanBuff)(ShadowedType.InvokeStatic(@"GetBuffer", param0Types, param0Values)));
        }
        #endregion
        /// <summary>
        /// Creates a new shadow type using the object provided. The shadowed type is infered from the parameter.
        /// </summary>
        public static new ScanBuff_Accessor AttachShadow(object target)
        {
            // Reflection goes through ScanBuff's type even when the target is a subclass, so
            // fields declared only on the subclass are not reachable from this wrapper.
            return new ScanBuff_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
