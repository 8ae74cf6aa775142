namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing;
    
    
    /// <summary>
    ///A generated class implementing a shadow type for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer"/>.
    ///</summary>
    [ShadowingAttribute(@"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer")]
    public class StringBuffer_Accessor : ScanBuff_Accessor
    {
        #region Statics
        /// <summary>
        /// Hides the base class's static of the same name. Each accessor keeps its own PrivateType,
        /// and static members written in ScanBuff_Accessor, such as GetBuffer, keep using
        /// ScanBuff's type even when called through this class.
        /// </summary>
        protected static PrivateType m_privateType;
        static StringBuffer_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", @"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer");
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a shadow type using a PrivateObject.
        /// </summary>
        /// <param name="fieldHolder">The PrivateObject to base the shadow on.</param>
        public StringBuffer_Accessor(PrivateObject fieldHolder) : 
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
        public new static PrivateType ShadowedType
        {
            // Declared with new rather than override, so which type is returned depends on the
            // class named at the call site, not on the instance.
            get
            {
                return m_privateType;
            }
        }
        #region Fields
        /// <summary>
        ///Gets or sets the value of the field <c>str</c>.
        ///</summary>
        [ShadowingAttribute(@"str")]
        public string str
        {
            get
            {
                // SetField writes straight into the object without running any of its code.
                // Changing str, bPos or sLen separately can leave the buffer in a state the class
                // itself never produces.
                return ((string)(m_privateObject.GetField(@"str")));
            }
            set
            {
                m_privateObject.SetField(@"str", value);
            }
        }
        /// <summary>
        ///Gets or sets the value of the field <c>bPos</c>.
        ///</summary>
        [ShadowingAttribute(@"bPos")]
        public int bPos
        {
            get
            {
                return ((int)(m_privateObject.GetField(@"bPos")));
            }
            set
            {
                m_privateObject.SetField(@"bPos", value);
            }
        }
        /// <summary>
        ///Gets or sets the value of the field <c>sLen</c>.
        ///</summary>
        [ShadowingAttribute(@"sLen")]
        public int sLen
        {
            get
            {
                return ((int)(m_privateObject.GetField(@"sLen")));
            }
            set
            {
                m_privateObject.SetField(@"sLen", value);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        ///Gets or sets the value of the property <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer.Pos"/>.
        ///</summary>
        [ShadowingAttribute(@"Pos")]
        public override int Pos
        {
            [ShadowingAttribute(@"get_Pos@0")]
            get
            {
                Type[] param0Types = new Type[0];
                object[] param0Values = new object[0];
                // Overrides the base shadow so a call through a ScanBuff_Accessor reference that
                // holds this accessor runs this version. The reflected call on the real object is
                // virtual in either case.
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
        #endregion
        #region Methods
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer.Read()"/>.
        ///</summary>
        [ShadowingAttribute(@"Read@0")]
        public override int Read()
        {
            Type[] param0Types = new Type[0];
            object[] param0Values = new object[0];
            // Each call advances the real buffer's state, so repeated calls from a test do not
            // return the same result.
            return ((int)(m_privateObject.Invoke(@"Read", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer.GetString(int, int)"/>.
        ///</summary>
        [ShadowingAttribute(@"GetString@2")]
        public override string GetString(int begin, int limit)
        {
            Type[] param0Types = new Type[2];
            object[] param0Values = new object[2];
            param0Types[0] = typeof(int);
            param0Values[0] = begin;
            param0Types[1] = typeof(int);
            param0Values[1] = limit;
            return ((string)(m_privateObject.Invoke(@"GetString", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.StringBuffer.ToString()"/>.
        ///</summary>
        [ShadowingAttribute(@"ToString@0")]
        public override string ToString()
        {
            Type[] param0Types = new Type[0];
            object[] param0Values = new object[0];
            return ((string)(m_privateObject.Invoke(@"ToString", param0Types, param0Values)));
        }
        #endregion
        /// <summary>
        /// Creates a new shadow type using the object provided. The shadowed type is infered from the parameter.
        /// </summary>
        public static new StringBuffer_Accessor AttachShadow(object target)
        {
            // Binds to StringBuffer's type, which gives access to str, bPos and sLen. Members
            // inherited from ScanBuff_Accessor use this same binding.
            return new StringBuffer_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
