/*
 * Exposes the static GetCodePage method of CodePageHandling to tests; the method turns a string
 * option into an int. The call is made by invoking the method through a PrivateType, which the
 * static constructor resolves once by assembly and type name. Arguments and results pass through
 * unchanged.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///CodePageHandling に対するアクセサー クラス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.CodePageHandling")]
    public class CodePageHandling_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs before the first use of any static member. If the named assembly cannot be loaded,
        /// the type initializer fails and every member of this accessor throws.
        /// </summary>
        static CodePageHandling_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.CodePageHandling");
        }
        
        public CodePageHandling_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static CodePageHandling_Accessor AttachShadow(object target) {
            return new CodePageHandling_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// 静的メソッド GetCodePage.
        /// </summary>
        [ShadowingAttribute("GetCodePage@1")]
        public static int GetCodePage(string option) {
            // The result arrives boxed. Casting to int unboxes it, so the target method must
            // return exactly int. The option string, null included, is passed as given.
            return ((int)(MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.CodePageHandling_Accessor.m_privateType.InvokeStatic("GetCodePage", new System.Type[] {
                        typeof(string)}, new object[] {
                        option})));
        }
    }
}
