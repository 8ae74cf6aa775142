namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing;
    
    
    /// <summary>
    ///A generated class implementing a shadow type for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader"/>.
    ///</summary>
    [ShadowingAttribute(@"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader")]
    public class BlockReader_Accessor : BaseShadow
    {
        #region Statics
        protected static PrivateType m_privateType;
        static BlockReader_Accessor()
        {
            // Looked up by name at first use, like the other accessors. A rename in the product
            // fails only at run time.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", @"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader");
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a shadow type using a PrivateObject.
        /// </summary>
        /// <param name="fieldHolder">The PrivateObject to base the shadow on.</param>
        public BlockReader_Accessor(PrivateObject fieldHolder) : 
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
        #region Methods
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader.Invoke(char[], int, int)"/>.
        ///</summary>
        [ShadowingAttribute(@"Invoke@3")]
        public virtual int Invoke(char[] block, int index, int number)
        {
            // The string "Invoke" names the shadowed type's own Invoke member.
            // m_privateObject.Invoke is the reflection call that reaches it.
            Type[] param0Types = new Type[3];
            object[] param0Values = new object[3];
            param0Types[0] = typeof(char[]);
            param0Values[0] = block;
            param0Types[1] = typeof(int);
            param0Values[1] = index;
            param0Types[2] = typeof(int);
            param0Values[2] = number;
            // The block array is passed by reference, not copied, so characters the target writes
            // into block are visible to the caller afterwards.
            return ((int)(m_privateObject.Invoke(@"Invoke", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader.BeginInvoke(char[], int, int, AsyncCallback, object)"/>.
        ///</summary>
        [ShadowingAttribute(@"BeginInvoke@5")]
        public virtual IAsyncResult BeginInvoke(char[] block, int index, int number, AsyncCallback callback, object @object)
        {
            Type[] param0Types = new Type[5];
            object[] param0Values = new object[5];
            param0Types[0] = typeof(char[]);
            param0Values[0] = block;
            param0Types[1] = typeof(int);
            param0Values[1] = index;
            param0Types[2] = typeof(int);
            param0Values[2] = number;
            param0Types[3] = typeof(global::System.AsyncCallback);
            param0Values[3] = callback;
            param0Types[4] = typeof(object);
            // Unwraps an accessor to its real Target so the shadowed method receives the product
            // object, not the test wrapper. A null state object passes through unchanged.
            param0Values[4] = @object == null ? null : @object.GetType().IsSubclassOf(typeof(BaseShadow)) ? ((BaseShadow)@object).Target : @object;
            return ((IAsyncResult)(m_privateObject.Invoke(@"BeginInvoke", param0Types, param0Values)));
        }
        /// <summary>
        ///A shadow for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader.EndInvoke(IAsyncResult)"/>.
        ///</summary>
        [ShadowingAttribute(@"EndInvoke@1")]
        public virtual int EndInvoke(IAsyncResult result)
        {
            // EndInvoke must get the IAsyncResult returned by BeginInvoke on the same object. It
            // blocks until that call finishes and passes on any exception it threw.
            Type[] param0Types = new Type[1];
            object[] param0Values = new object[1];
            param0Types[0] = typeof(global::System.IAsyncResult);
            param0Values[0] = result;
            return ((int)(m_privateObject.Invoke(@"EndInvoke", param0Types, param0Values)));
        }
        #endregion
        /// <summary>
        /// Creates a new shadow type using the object provided. The shadowed type is infered from the parameter.
        /// </summary>
        public static new BlockReader_Accessor AttachShadow(object target)
        {
            return new BlockReader_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
