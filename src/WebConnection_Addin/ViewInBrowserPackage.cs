using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Runtime.InteropServices;

namespace WebConnection_Addin
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    [Guid(ViewInBrowserPackage.PackageGuidString)]
    [ProvideMenuResource("Menus.ctmenu", 1)]    
    [ProvideAutoLoad(UIContextGuids80.SolutionExists)]
    
    public sealed class ViewInBrowserPackage : Package
    {
        /// <summary>
        /// ViewInBrowserPackage GUID string.
        /// </summary>
        public const string PackageGuidString = "d5d253fc-2853-4fce-9a36-0673c19ac4c0";

        /// <summary>
        /// Cached shared DTE; it stays null until the first read of the DTE property.
        /// </summary>
        static EnvDTE80.DTE2 _dte = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewInBrowserPackage"/> class.
        /// </summary>
        public ViewInBrowserPackage()
        {
        }

        /// <summary>
        /// Provide DTE object for outside use. If necessary
        /// initializes the DTE object before using it.
        /// </summary>
        internal static EnvDTE80.DTE2 DTE
        {
            // Resolves the DTE lazily from the global provider and caches it; a null result is not
            // cached and is retried on the next read.
            get
            {
                if (ViewInBrowserPackage._dte == null)
                    ViewInBrowserPackage._dte = ServiceProvider.GlobalProvider.GetService(typeof(EnvDTE.DTE)) as EnvDTE80.DTE2;
                return ViewInBrowserPackage._dte;
            }
        }


        /////////////////////////////////////////////////////////////////////////////
        // Overriden Package Implementation

        /// <summary>
        /// Initialization of the package; this method is called right after the package is sited, so this is the place
        /// where you can put all the initialization code that rely on services provided by VisualStudio.
        /// </summary>
        protected override void Initialize()
        {
            // Must run first so the package is sited before the command handlers query its
            // services.
            base.Initialize();

            // Add our command handlers for menu (commands must exist in the .vsct file)
            ViewInBrowser.Initialize(this);
            // Each handler registers itself; each needs a matching command entry in the menu
            // resource.
            ShowWcsxCode.Initialize(this);
            ShowWcsxCodeExternal.Initialize(this);

        }
    }
}
