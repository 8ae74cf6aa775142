/*
 * Lets tests call the editor scanner's SetSource and inspect or replace its two private fields.
 * Calls and field reads are forwarded by reflection to one wrapped instance. The inner scanner
 * field is wrapped in Scanner_Accessor on read and unwrapped on write. The buffer field is passed
 * through as the plain interop interface.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService
{
    using System;
    using MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.Package;
    using MisaBex.UnrealScriptPackage.LanguageService;
    using Microsoft.VisualStudio.TextManager.Interop;

    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScanner")]
    public class UnrealScriptScanner_Accessor : BaseShadow, Microsoft.VisualStudio.Package.IScanner
    {

        protected static PrivateType m_privateType;

    static UnrealScriptScanner_Accessor()
    {
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScanner");
    }

    public UnrealScriptScanner_Accessor(PrivateObject a)
        : base(a)
    {
    }

    public static PrivateType ShadowedType
    {
        get
        {
            return m_privateType;
        }
    }

    public static UnrealScriptScanner_Accessor AttachShadow(object a)
    {
        return new UnrealScriptScanner_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("SetSource@2")]
        public void SetSource(string source, int offset)
        {
            // string then int must mirror the target's SetSource signature. Otherwise the
            // reflective lookup finds no method.
            var t = new Type[]{typeof(string), typeof(int)};
            var p = new object[]{source, offset};
            m_privateObject.Invoke("SetSource", t, p);
        }

        [Shadowing("buffer")]
        public IVsTextBuffer buffer
        {
            get
            {
                // Unlike the scanner field below, the buffer comes back as the plain interop
                // interface, with no shadow around it.
                return (IVsTextBuffer)m_privateObject.GetField("buffer");
            }
            set
            {
                m_privateObject.SetField("buffer", value);
            }
        }

        [Shadowing("scanner")]
        public Scanner_Accessor scanner
        {
            get
            {
                var ret = m_privateObject.GetField("scanner");
                // A null field returns null. Otherwise the real inner scanner is wrapped so the
                // test can reach its private members.
                return (Scanner_Accessor)(ret == null ? (Scanner_Accessor)ret : Scanner_Accessor.AttachShadow(ret));
            }
            set
            {
                // A Scanner_Accessor is unwrapped to its Target, so the private field always
                // receives the real scanner object or null.
                m_privateObject.SetField("scanner", value == null ? null : (value is BaseShadow ? ((BaseShadow)value).Target : value));
            }
        }
}
}
