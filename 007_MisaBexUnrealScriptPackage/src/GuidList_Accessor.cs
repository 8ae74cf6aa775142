/*
 * Gives tests read access to three static fields of the GuidList type, which sits in an assembly
 * the test code does not reference directly. The static constructor resolves that type once into
 * m_privateType. Each property getter then asks m_privateType for one field by name through
 * reflection, so every read returns the field's current value rather than a cached copy.
 * AttachShadow and the instance constructor wrap an object in a PrivateObject bound to the same
 * type, but every field member shown is static and needs no instance.
 */
namespace MisaBex.UnrealScriptPackage
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///GuidList に対するアクセサー クラス。
    ///コードは、コード ジェネレーターを使って再生成されました。
    ///カスタマイズされている場合、この Factory コードを再生成する際に、変更が置き換えられる可能性があります。
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.GuidList")]
    public class GuidList_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared by all members of this class and assigned only by the static constructor, so
        /// every lookup below targets the same resolved type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static GuidList_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.GuidList");
        }
        
        public GuidList_Accessor(PrivateObject target) : 
                base(target) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static GuidList_Accessor AttachShadow(object target) {
            return new GuidList_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// guidUnrealScriptPackage1_0CmdSet フィールドを取得します。
        /// </summary>
        [ShadowingAttribute("guidUnrealScriptPackage1_0CmdSet")]
        public static System.Guid guidUnrealScriptPackage1_0CmdSet {
            get {
                // GetStaticField returns object. The cast unboxes it, which throws
                // InvalidCastException unless the field holds exactly a Guid.
                return ((global::System.Guid)(MisaBex.UnrealScriptPackage.GuidList_Accessor.m_privateType.GetStaticField("guidUnrealScriptPackage1_0CmdSet")));
            }
        }
        
        /// <summary>
        ///guidUnrealScriptPkgString フィールドを取得します。
        /// </summary>
        [ShadowingAttribute("guidUnrealScriptPkgString")]
        public static string guidUnrealScriptPkgString {
            get {
                return ((string)(MisaBex.UnrealScriptPackage.GuidList_Accessor.m_privateType.GetStaticField("guidUnrealScriptPkgString")));
            }
        }
        
        /// <summary>
        ///guidUnrealScriptPackage1_0CmdSetString フィールドを取得します。
        /// </summary>
        [ShadowingAttribute("guidUnrealScriptPackage1_0CmdSetString")]
        public static string guidUnrealScriptPackage1_0CmdSetString {
            get {
                return ((string)(MisaBex.UnrealScriptPackage.GuidList_Accessor.m_privateType.GetStaticField("guidUnrealScriptPackage1_0CmdSetString")));
            }
        }
    }
}
