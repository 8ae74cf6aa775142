using System;
using System.Reflection;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using System.IO;

namespace UDKDevKitVSXShell.MainPackage
{
    /// <summary>
    /// AboutBox Class
    /// </summary>
    public partial class AboutBox : Microsoft.VisualStudio.PlatformUI.DialogWindow
    {
        #region Private constants

        // Strings by which the values below in the AssemblyInfo.cs
        // custom attributes can be looked up via reflection.
        private const string propertyNameTitle = "Title";
        /// <summary>
        /// Each name must match a public property on the attribute type passed to
        /// CalculatePropertyValue, or reflection finds nothing and the XML value is used.
        /// </summary>
        private const string propertyNameDescription = "Description";
        private const string propertyNameProduct = "Product";
        private const string propertyNameCopyright = "Copyright";
        private const string propertyNameCompany = "Company";
        
        // XPath queries for values to display
        private const string xPathRoot = "ApplicationInfo/";
        /// <summary>
        /// Paths are relative to the document root of the aboutProvider resource, so they must
        /// follow the element names in the XAML XData block.
        /// </summary>
        private const string xPathTitle = "ApplicationInfo/Title";
        private const string xPathVersion = "ApplicationInfo/Version";
        private const string xPathDescription = xPathRoot + "Description";
        private const string xPathProduct = xPathRoot + "Product";
        private const string xPathCopyright = xPathRoot + "Copyright";
        private const string xPathCompany = xPathRoot + "Company";

        // These are used for hyperlinks that might be defined
        private const string xPathLink = xPathRoot + "Link";
        private const string xPathLinkUri = xPathRoot + "Link/@Uri";
        private const string xContactPathLink = xPathRoot + "ContactLink";
        private const string xContactPathLinkUri = xPathRoot + "ContactLink/@Uri";
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent sets the DataContext to this dialog, so the OneTime bindings read
        /// these properties once, when the dialog loads.
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// This handles hyperlink navigation and causes the default browser to open
        /// and navigate to the specified URI
        /// </summary>
        private void HyperlinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // A link whose bound URI came back empty is ignored and left unhandled instead of
            // starting a process with an empty target.
            if (e.Uri != null && !String.IsNullOrEmpty(e.Uri.OriginalString))
            {
                // AbsoluteUri throws for a relative Uri, so only absolute addresses work here.
                string uriToLaunch = e.Uri.AbsoluteUri;
                // Starting a process with a URI hands it to the shell, which opens the default
                // browser.
                ProcessStartInfo psInfo = new ProcessStartInfo(uriToLaunch);            
                Process.Start(psInfo);
                e.Handled = true;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Title of the application.
        /// </summary>
        public string ProductTitle
        {
            get
            {
                // The assembly attribute takes precedence; the XML title is used only when the
                // attribute is missing or empty.
                string result = CalculatePropertyValue<AssemblyTitleAttribute>(propertyNameTitle, xPathTitle);
                if (String.IsNullOrEmpty(result))
                {
                    // Last fallback: the assembly file name, for example "MainPackage" from a
                    // CodeBase ending in MainPackage.dll.
                    result = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
                }
                return result;
            }
        }

        /// <summary>
        /// Return the application version as string.
        /// </summary>
        public string Version
        {
            get
            {
                string version = string.Empty;
                
                // Retrieve the the version number from Registry.
                Microsoft.Win32.RegistryKey rk;
                // The 32-bit view is requested explicitly so a 64-bit process reads the same key a
                // 32-bit installer writes.
                rk = Microsoft.Win32.RegistryKey.OpenBaseKey(
                        Microsoft.Win32.RegistryHive.LocalMachine,
                        Microsoft.Win32.RegistryView.Registry32
                    );
                
                // A missing key or value falls through to the assembly version.
                using (rk)
                using (Microsoft.Win32.RegistryKey productKey = rk.OpenSubKey("Software\\Sample Vendor", false))
                {
                    if (productKey != null)
                    {
                        object regVersion = productKey.GetValue("Version");
                        if (regVersion != null)
                        {
                            version = regVersion.ToString();
                            return version;
                        }
                    }
                }
                
                // For a loaded assembly this is normally non-null, so the XML Version is reached
                // only in unusual cases.
                Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (assemblyVersion != null)
                {
                    version = assemblyVersion.ToString();
                }
                else
                {
                    version = GetLogicalResourceString(xPathVersion);
                }
                return version;
            }
        }

        /// <summary>
        /// Return the Description component of the assembly info as string.
        /// </summary>
        public string Description
        {
            get
            {
                return this.CalculatePropertyValue<AssemblyDescriptionAttribute>(propertyNameDescription, xPathDescription);
            }
        }

        /// <summary>
        /// Return the Product component of the assembly info as string.
        /// </summary>
        public string Product
        {
            get
            {
                return CalculatePropertyValue<AssemblyProductAttribute>(propertyNameProduct, xPathProduct);
            }
        }

        /// <summary>
        /// Return the Copyright component of the assembly info as string.
        /// </summary>
        public string Copyright
        {
            get
            {
                return CalculatePropertyValue<AssemblyCopyrightAttribute>(propertyNameCopyright, xPathCopyright);
            }
        }

        /// <summary>
        /// Return the Company component of the assembly info as a string.
        /// </summary>
        public string Company
        {
            get
            {
                return CalculatePropertyValue<AssemblyCompanyAttribute>(propertyNameCompany, xPathCompany);
            }
        }

        public string LinkText
        {
            get
            {
                return GetLogicalResourceString(xPathLink);
            }
        }

        public string LinkUri
        {
            get
            {
                return GetLogicalResourceString(xPathLinkUri);
            }
        }

        public string ContactLinkText
        {
            get
            {
                return GetLogicalResourceString(xContactPathLink);
            }
        }

        public string ContactLinkUri
        {
            get
            {
                return GetLogicalResourceString(xContactPathLinkUri);
            }
        }

        /// <summary>
        /// Order: the first T attribute on the executing assembly, then the XML value at
        /// xpathQuery. The result is never null unless the attribute property itself returns null.
        /// </summary>
        private string CalculatePropertyValue<T>(string propertyName, string xpathQuery)
        {
            string retVal = string.Empty;

            // Get the assembly attributes of the executing assembly
            // and get the attribute of type T specified.
            object[] customAttributes = Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(T), false);

            // Confirm that custom attributes were found.
            if (customAttributes.Length > 0)
            {
                // Get the first custom attribute since only one was found in the above array.
                T attribute = (T)(customAttributes[0]);

                // Get the value using a known property name using reflection.
                PropertyInfo propertyInfo = attribute.GetType().GetProperty(propertyName,
                    BindingFlags.Instance | BindingFlags.Public);
                if (propertyInfo != null)
                {
                    // A null property value stays null, because the check below compares only with
                    // the empty string.
                    retVal = propertyInfo.GetValue(customAttributes[0], null) as string;
                }
            }
            // Only an exact empty string triggers the XML fallback; null is returned unchanged.
            if (retVal == string.Empty)
            {
                retVal = GetLogicalResourceString(xpathQuery);
            }
            return retVal;
        }

        XmlDocument xmlDoc = null;
        /// <summary>
        /// Loaded lazily and cached; if the resource is missing, lookups run again on every access.
        /// </summary>
        protected virtual XmlDocument ResourceXmlDocument
        {
            get
            {
                if (xmlDoc == null)
                {
                    // TryFindResource returns null rather than throwing when the key is absent.
                    XmlDataProvider provider = TryFindResource("aboutProvider") as XmlDataProvider;
                    if (provider != null)
                    {
                        xmlDoc = provider.Document;
                    }
                }
                return xmlDoc;
            }
        }
        /// <summary>
        /// Returns string value at <paramref name="xpathQuery"/> in Resource <see cref="XmlDocument"/>
        /// </summary>
        protected virtual string GetLogicalResourceString(string xpathQuery)
        {
            // Empty is returned when there is no document or no matching node, never null.
            string value = string.Empty;

            XmlDocument doc = ResourceXmlDocument;
            if (doc != null)
            {
                // Select the first node that matches the XPath query.
                XmlNode node = doc.SelectSingleNode(xpathQuery);
                if (node != null)
                {
                    if (node is XmlAttribute)
                    {
                        value = node.Value;
                    }
                    else
                    {
                        value = node.InnerText;
                    }
                }
            }
            return value;
        }
        #endregion
    }
}
