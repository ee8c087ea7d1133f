using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Microsoft.Win32;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE80;
using EnvDTE;
using Westwind.Tools.Addins;
using WebConnectionAddin;

namespace WebConnection_Addin
{
    /// <summary>
    /// Command handler
    /// </summary>
    internal sealed class ShowWcsxCode
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x1021;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("9c64d2d0-eb5d-4a66-8b14-46ea2429963f");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly Microsoft.VisualStudio.Shell.Package package;

        /// <summary>
        /// Taken from the package's shared DTE at construction; the query-status handler reads it
        /// on every menu refresh.
        /// </summary>
        internal DTE2 DTE;

        /// <summary>
        /// True when the class opens in the program associated with it instead of in Visual Studio.
        /// </summary>
        private readonly bool external;
        
        /// <summary>
        /// Registers the command under commandId and sets its initial state; a null package throws
        /// ArgumentNullException before any service is queried.
        /// </summary>
        internal ShowWcsxCode(Microsoft.VisualStudio.Shell.Package package, int commandId = CommandId, bool external = false)
        {
            if (package == null)
                throw new ArgumentNullException("package");

            this.package = package;
            this.external = external;

            this.DTE = ViewInBrowserPackage.DTE;

            // If the service is not an OleMenuCommandService the command is never added and stays
            // out of the menu.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                var menuCommandID = new CommandID(CommandSet, commandId);
                var menuItem = new OleMenuCommand(this.MenuItemCallback, menuCommandID);
                menuItem.BeforeQueryStatus += menuCommand_BeforeQueryStatus;
                commandService.AddCommand(menuItem);

                // Runs the status check once so the item starts in the right state instead of
                // waiting for the first menu refresh.
                menuCommand_BeforeQueryStatus(menuItem, null);
            }
        }

        /// <summary>
        /// Shows the command only for text that looks like a template page: a directive ("&lt;%@"
        /// or "&lt;% @") or a SourceFile/GeneratedSourceFile attribute.
        /// </summary>
        void menuCommand_BeforeQueryStatus(object sender, EventArgs e)
        {
            OleMenuCommand command = sender as OleMenuCommand;

            if (command != null)
            {
                // Hidden and disabled by default, so a null document or null text leaves the
                // command off.
                command.Visible = false;
                command.Enabled = false;

                if (DTE.ActiveDocument != null)
                {
                    vsAddInHelper vsh = new vsAddInHelper(DTE, package);
                    string lcText = vsh.GetDocumentText();

                    if (lcText != null &&
                        ((lcText.Contains("<%@") || lcText.Contains("<% @")) ||
                        (lcText.Contains("GeneratedSourceFile=\"") || lcText.Contains("SourceFile=\""))))
                    {
                        command.Visible = true;
                        command.Enabled = true;
                    }
                }
            }
        }

        
        public static ShowWcsxCode Instance
        {
            get;
            private set;
        }

        private IServiceProvider ServiceProvider
        {
            get
            {
                return package;
            }
        }

        /// <summary>
        /// Replaces any earlier Instance with a newly registered command.
        /// </summary>
        public static void Initialize(Microsoft.VisualStudio.Shell.Package package)
        {
            Instance = new ShowWcsxCode(package);
        }

        /// <summary>
        /// This function is the callback used to execute the command when the menu item is clicked.
        /// See the constructor to see how the menu item is associated with this function using
        /// OleMenuCommandService service and MenuCommand class.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void MenuItemCallback(object sender, EventArgs e)
        {

            
            // The interop object is created lazily on first click and reused afterwards.
            if (this.Fox == null)
                this.Fox = new FoxProInterop(ViewInBrowserPackage.DTE, package);

            // Initialize runs on every click, not just when the object is first created.
            this.Fox.Initialize();
            // Opens the class behind the active document, externally for ShowWcsxCodeExternal.
            this.Fox.LoadActiveDocumentClass(this.external);

        }
        public WebConnectionAddin.FoxProInterop Fox { get; set; }
    }
}
