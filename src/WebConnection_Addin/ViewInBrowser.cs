using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell;
using EnvDTE80;
using Westwind.Tools.Addins;
using WebConnectionAddin;

namespace WebConnection_Addin
{
    /// <summary>
    /// Command handler
    /// </summary>
    internal sealed class ViewInBrowser
    {

        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x0100;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("9c64d2d0-eb5d-4a66-8b14-46ea2429963f");

        /// <summary>
        /// Taken from the package's shared DTE at construction; may be null if the DTE service was
        /// unavailable then.
        /// </summary>
        internal DTE2 DTE;

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly Microsoft.VisualStudio.Shell.Package package;

        /// <summary>
        /// Created on first click and kept for later clicks.
        /// </summary>
        FoxProInterop Fox;

        /// <summary>
        /// Registers the preview command under the same command set as the other handlers, with its
        /// own ID.
        /// </summary>
        private ViewInBrowser(Microsoft.VisualStudio.Shell.Package package)
        {

            if (package == null)
                throw new ArgumentNullException("package");

            this.package = package;

            this.DTE = ViewInBrowserPackage.DTE;

            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                var menuCommandID = new CommandID(CommandSet, CommandId);

                var menuItem = new OleMenuCommand(this.MenuItemCallback, menuCommandID);
                menuItem.BeforeQueryStatus += menuItem_BeforeQueryStatus;
                commandService.AddCommand(menuItem);

                // Sets the initial visibility before any menu refresh occurs.
                menuItem_BeforeQueryStatus(menuItem, null);
            }
        }

        /// <summary>
        /// Shows the command only for text with common HTML or template markers and only when the
        /// project contains a web.config item.
        /// </summary>
        void menuItem_BeforeQueryStatus(object sender, EventArgs e)
        {
            OleMenuCommand command = sender as OleMenuCommand;

            if (command != null)
            {
                command.Visible = false;
                command.Enabled = false;

                if (DTE.ActiveDocument != null)
                {
                    vsAddInHelper vsh = new vsAddInHelper(DTE, package);
                    string lcText = vsh.GetDocumentText();

                    // A page that contains none of these substrings, such as an empty file, keeps
                    // the command hidden.
                    if (lcText != null &&
                        (lcText.Contains("<div") || lcText.Contains("<body") || lcText.Contains("<hr") ||
                        lcText.Contains("class=") || lcText.Contains("style=") || lcText.Contains("<%")))
                    {
                        // Returning here leaves the command hidden and disabled, as it was reset
                        // above.
                        if (vsh.GetProjectItem("web.config") == null)
                            return;

                        command.Visible = true;
                        command.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the instance of the command.
        /// </summary>

        public static ViewInBrowser Instance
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
        /// Initializes the singleton instance of the command.
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        public static void Initialize(Microsoft.VisualStudio.Shell.Package package)
        {
            Instance = new ViewInBrowser(package);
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
            if (this.Fox == null)
                this.Fox = new FoxProInterop(DTE, package);

            // Initialize runs on every click, before the page is browsed.
            this.Fox.Initialize();

            // A false result is taken as a configuration problem and reported in a message box.
            if (!this.Fox.BrowseActivePage(false))
            {
                MessageBox.Show("Unable to browse - please check your Web.config file settings.", "Web Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
