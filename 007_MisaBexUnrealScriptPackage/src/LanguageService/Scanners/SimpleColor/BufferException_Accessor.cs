namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing;
    
    
    /// <summary>
    ///A generated class implementing a shadow type for <see cref="MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BufferException"/>.
    ///</summary>
    [ShadowingAttribute(@"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BufferException")]
    public class BufferException_Accessor : BaseShadow
    {
        #region Statics
        protected static PrivateType m_privateType;
        static BufferException_Accessor()
        {
            // Resolves the shadowed type by assembly display name and full type name when the
            // class is first used. If the assembly name, version or key token changes, this throws
            // and every member of the accessor then fails with a type initialization error.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", @"MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BufferException");
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a shadow type using a PrivateObject.
        /// </summary>
        /// <param name="fieldHolder">The PrivateObject to base the shadow on.</param>
        public BufferException_Accessor(PrivateObject fieldHolder) : 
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
        /// <summary>
        /// Creates a new shadow type using the object provided. The shadowed type is infered from the parameter.
        /// </summary>
        public static new BufferException_Accessor AttachShadow(object target)
        {
            // Binds reflection to the shadowed type given here rather than to the target's runtime
            // type, so the target must be an instance of that type or of a subclass.
            return new BufferException_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
