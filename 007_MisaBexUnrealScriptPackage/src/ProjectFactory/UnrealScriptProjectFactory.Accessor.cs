/*
 * Exposes the project factory's non-public creation methods and its package field to tests. Three
 * creation methods forward by name to the wrapped factory through m_privateObject and cast
 * whatever object comes back to ProjectNode, so a null result stays null and a node of any
 * subclass is accepted. The package property reads the factory's reference to its owning package
 * or replaces it directly on the wrapped instance.
 */
namespace MisaBex.UnrealScriptPackage.ProjectFactory
{
    using System;
    using Microsoft.VisualStudio.Project;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectFactory")]
    public class UnrealScriptProjectFactory_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Resolved once from the package assembly's strong name and handed to each PrivateObject
        /// that AttachShadow builds.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static UnrealScriptProjectFactory_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectFactory");
        }
        
        /// <summary>
        /// Gets a PrivateType object for manipulating the type across assemblies
        /// </summary>
        public static new PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public UnrealScriptProjectFactory_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        /// <summary>
        /// The result wraps the same factory object, so calls through it act on that instance.
        /// </summary>
        public static new UnrealScriptProjectFactory_Accessor AttachShadow(object target)
        {
            return new UnrealScriptProjectFactory_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("CreateVirtual@0")]
        public ProjectNode CreateVirtual()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((ProjectNode)(m_privateObject.Invoke("CreateVirtual", paramTypes, paramValues)));
        }
        
        [Shadowing("CreateProject@0")]
        public virtual ProjectNode CreateProject()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // Reflection dispatches virtually, so if the wrapped factory's runtime type overrides
            // CreateProject, that override is the one that runs.
            return ((ProjectNode)(m_privateObject.Invoke("CreateProject", paramTypes, paramValues)));
        }
        
        [Shadowing("CreateHelper@1")]
        public ProjectNode CreateHelper(bool virtualProject)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // The single bool is declared explicitly, so the one-parameter overload is chosen
            // whatever value is passed.
            paramTypes[0] = typeof(bool);
            paramValues[0] = virtualProject;
            return ((ProjectNode)(m_privateObject.Invoke("CreateHelper", paramTypes, paramValues)));
        }

        [Shadowing("package")]
        public global::MisaBex.UnrealScriptPackage.UnrealScriptPackage package
        {
            get
            {
                // The cast yields null when the factory holds no package.
                return ((global::MisaBex.UnrealScriptPackage.UnrealScriptPackage)(m_privateObject.GetField("package")));
            }
            set
            {
                // Writes the field directly on the wrapped factory; nothing else on the factory
                // changes.
                m_privateObject.SetField("package", value);
            }
        }
    }
}
