/*
 * Lets tests call the static Raw method of BlockReaderFactory, which takes a Stream and yields a
 * BlockReader. It works through reflection on a PrivateType that the static constructor resolves
 * once from an assembly display name and a full type name. The accessor adds no logic: the stream
 * goes through unchanged and the result is cast back to BlockReader.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///BlockReaderFactory に対するアクセサー クラス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReaderFactory")]
    public class BlockReaderFactory_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static BlockReaderFactory_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReaderFactory");
        }
        
        public BlockReaderFactory_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static BlockReaderFactory_Accessor AttachShadow(object target) {
            // Binds an existing factory object to the resolved type. The Raw member below is
            // static, so it does not need this wrapper.
            return new BlockReaderFactory_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// 静的メソッド Raw.
        /// </summary>
        [ShadowingAttribute("Raw@1")]
        public static MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader Raw(System.IO.Stream stream) {
            // The one-element Type array makes reflection bind to the Raw overload that takes a
            // single Stream. A null result casts to null without error.
            return ((global::MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReader)(MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.BlockReaderFactory_Accessor.m_privateType.InvokeStatic("Raw", new System.Type[] {
                        typeof(System.IO.Stream)}, new object[] {
                        stream})));
        }
    }
}
