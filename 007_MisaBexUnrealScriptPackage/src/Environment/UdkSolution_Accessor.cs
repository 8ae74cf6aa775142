/*
 * Gives tests access to the non-public static helpers of the solution type without needing an
 * instance of it. Every wrapper calls InvokeStatic on the resolved PrivateType and never touches
 * m_privateObject. AttachShadow and the instance constructor matter only when a test holds an
 * actual object of that type.
 */
namespace MisaBex.UnrealScriptPackage.Environment
{
    using System;
    using MisaBex.UnrealScriptPackage.Environment;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Runtime.InteropServices;

    [Shadowing("MisaBex.UnrealScriptPackage.Environment.UdkSolution")]
    public class UdkSolution_Accessor : BaseShadow
    {

        protected static PrivateType m_privateType;

    static UdkSolution_Accessor()
    {
        // This runs once per accessor class before first use. A failed load here makes every
        // static wrapper below unusable.
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Environment.UdkSolution");
    }

    public UdkSolution_Accessor(PrivateObject a)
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

    public static UdkSolution_Accessor AttachShadow(object a)
    {
        return new UdkSolution_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("Create@1")]
        public static void Create(UnrealScriptPackage unrealScriptPackage)
        {
            var t = new Type[]{typeof(UnrealScriptPackage)};
            var p = new object[]{unrealScriptPackage};
            m_privateType.InvokeStatic("Create", t, p);
        }

        [Shadowing("GetUniqueFileName@4")]
        public static string GetUniqueFileName(string pattern, string folder, bool returnCombinedPath, [Optional] bool deleteExisted)
        {
            // These four types must match the target's parameter list in order. A null pattern or
            // folder still resolves, because the lookup uses this array rather than the argument
            // types.
            var t = new Type[]{typeof(string), typeof(string), typeof(bool), typeof(bool)};
            var p = new object[]{pattern, folder, returnCombinedPath, deleteExisted};
			var ret = (string)m_privateType.InvokeStatic("GetUniqueFileName", t, p);
            return ret;
        }

        [Shadowing("ProjectTemplateGenerator@2")]
        public static void ProjectTemplateGenerator(string projectName, string srcFolder)
        {
            var t = new Type[]{typeof(string), typeof(string)};
            var p = new object[]{projectName, srcFolder};
            m_privateType.InvokeStatic("ProjectTemplateGenerator", t, p);
        }

        [Shadowing("ProjectTemplateGeneratorWithMsBuild@2")]
        public static Guid ProjectTemplateGeneratorWithMsBuild(string projectName, string srcFolder)
        {
            var t = new Type[]{typeof(string), typeof(string)};
            var p = new object[]{projectName, srcFolder};
            // The boxed result is unboxed to Guid. This only succeeds when the target really
            // returns a Guid.
            var ret = (Guid)m_privateType.InvokeStatic("ProjectTemplateGeneratorWithMsBuild", t, p);
            return ret;
        }
}
}
