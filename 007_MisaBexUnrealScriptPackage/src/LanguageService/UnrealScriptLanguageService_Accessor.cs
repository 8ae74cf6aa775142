/*
 * Exposes the language service's virtual methods and two private fields to tests. Every method
 * call and property getter is forwarded by reflection to one wrapped instance. The scanner field
 * is bridged in both directions: it is wrapped in UnrealScriptScanner_Accessor when read, and the
 * real object behind a shadow is stored when written. A test can therefore pass shadows and raw
 * objects interchangeably.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService
{
    using System;
    using MisaBex.UnrealScriptPackage.Project; 
    using MisaBex.UnrealScriptPackage.LanguageService; 
    using MisaBex.UnrealScriptPackage.Environment;
    using MisaBex.UnrealScriptPackage.Project.Helpers;
    using Microsoft.VisualStudio.Package;
    using Microsoft.VisualStudio.TestTools.UnitTesting; 

    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptLanguageService")]
    public class UnrealScriptLanguageService_Accessor : BaseShadow
    {

        protected static PrivateType m_privateType;

    static UnrealScriptLanguageService_Accessor()
    {
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptLanguageService");
    }

    public UnrealScriptLanguageService_Accessor(PrivateObject a)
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

    public static UnrealScriptLanguageService_Accessor AttachShadow(object a)
    {
        return new UnrealScriptLanguageService_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("Name")]
        public virtual string Name
        {
            [Shadowing("get_Name@0")]
            get
            {
                var t = new Type[0];
                var p = new object[0];
                // No setter is shadowed, so the property is read-only from tests. The result is
                // cast to string without conversion.
                return (string)m_privateObject.Invoke("get_Name", t, p);
            }
        }

        [Shadowing("GetFormatFilterList@0")]
        public virtual string GetFormatFilterList()
        {
            var t = new Type[0];
            var p = new object[0];
            return (string)m_privateObject.Invoke("GetFormatFilterList", t, p);
        }

        [Shadowing("GetLanguagePreferences@0")]
        public virtual LanguagePreferences GetLanguagePreferences()
        {
            var t = new Type[0];
            var p = new object[0];
            return (LanguagePreferences)m_privateObject.Invoke("GetLanguagePreferences", t, p);
        }

        [Shadowing("GetScanner@1")]
        public virtual IScanner GetScanner(Microsoft.VisualStudio.TextManager.Interop.IVsTextLines buffer)
        {
            // Only this type list decides which GetScanner overload is found. A null buffer
            // therefore resolves the same method.
            var t = new Type[]{typeof(Microsoft.VisualStudio.TextManager.Interop.IVsTextLines)};
            var p = new object[]{buffer};
            // The result comes back as the plain IScanner interface, not wrapped in a shadow, so
            // only its public interface members can be reached through it.
            return (IScanner)m_privateObject.Invoke("GetScanner", t, p);
        }

        [Shadowing("ParseSource@1")]
        public virtual AuthoringScope ParseSource(ParseRequest req)
        {
            var t = new Type[]{typeof(ParseRequest)};
            var p = new object[]{req};
            return (AuthoringScope)m_privateObject.Invoke("ParseSource", t, p);
        }

        [Shadowing("ValidateBreakpointLocation@4")]
        public virtual int ValidateBreakpointLocation(Microsoft.VisualStudio.TextManager.Interop.IVsTextBuffer buffer, int line, int col, Microsoft.VisualStudio.TextManager.Interop.TextSpan[] pCodeSpan)
        {
            var t = new Type[]{typeof(Microsoft.VisualStudio.TextManager.Interop.IVsTextBuffer), typeof(int), typeof(int), typeof(Microsoft.VisualStudio.TextManager.Interop.TextSpan[])};
            // pCodeSpan is an array passed by reference, so any spans the target writes into its
            // elements are visible to the caller afterwards.
            var p = new object[]{buffer, line, col, pCodeSpan};
            // Reflection returns the int boxed; this cast unboxes it and needs the target's return
            // type to be exactly int.
            return (int)m_privateObject.Invoke("ValidateBreakpointLocation", t, p);
        }

        [Shadowing("preferences")]
        public LanguagePreferences preferences
        {
            get
            {
                // Reads the private field directly, without calling GetLanguagePreferences. A test
                // can inspect or replace the stored object without any logic in that method.
                return (LanguagePreferences)m_privateObject.GetField("preferences");
            }
            set
            {
                m_privateObject.SetField("preferences", value);
            }
        }

        [Shadowing("scanner")]
        public UnrealScriptScanner_Accessor scanner
        {
            get
            {
                // A null field stays null. Anything else is wrapped in a shadow, so the test can
                // reach the scanner's private members too.
                var ret = m_privateObject.GetField("scanner");
                return (UnrealScriptScanner_Accessor)(ret == null ? (UnrealScriptScanner_Accessor)ret : UnrealScriptScanner_Accessor.AttachShadow(ret));
            }
            set
            {
                // Unwraps a shadow to its Target before storing, so the field never holds the
                // accessor itself. A shadow stores the scanner it wraps, a raw object is stored
                // unchanged, and null clears the field.
                m_privateObject.SetField("scanner", value == null ? null : (value is BaseShadow ? ((BaseShadow)value).Target : value));
            }
        }
}
}
