/*
 * Checks Web Connection controls at design time. A DesignerHost container sites a wwWebImage and
 * answers IWebApplication with a WebApplication that maps "~/" URLs onto files in a temporary
 * folder, so ControlHelper.GetImageUrl can be checked for a file that exists, one that does not,
 * and a URL without a tilde on a control with no site. The last test runs the toolbox registration
 * attribute of wwWebTextBox into a StringWriter and compares the pkgdef text it writes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Web.UI.Design;
using Microsoft.VisualStudio.Shell;
using Westwind.WebConnection.WebControls;
using WebConnection_Addin;
using Xunit;

namespace WebConnection.Tests
{
    /// <summary>
    /// The controls at design time: image Urls mapped through the designer and the
    /// toolbox registration.
    /// </summary>
    public class WebControlsDesignTests
    {
        /// <summary>
        /// The designer's host: its container sites the control and answers IWebApplication.
        /// </summary>
        class DesignerHost : Container
        {
            /// <summary>
            /// Kept on the host so tests can build expected paths from its Root.
            /// </summary>
            public readonly WebApplication WebApplication = new WebApplication();

            protected override object GetService(Type service)
            {
                // Service requests made through a component's site reach this override; everything
                // other than IWebApplication goes to the base Container.
                return service == typeof(IWebApplication) ? WebApplication : base.GetService(service);
            }
        }

        /// <summary>
        /// The web project: a folder of files.
        /// </summary>
        class WebApplication : IWebApplication
        {
            /// <summary>
            /// Each WebApplication gets its own temporary folder, so hosts never share files.
            /// </summary>
            public string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            public IProjectItem GetProjectItemFromUrl(string appRelativeUrl)
            {
                // Trims every leading '~' and '/', so "~/images/warning.gif" becomes
                // "images/warning.gif" under Root.
                string path = Path.Combine(Root, appRelativeUrl.TrimStart('~', '/'));
                // Returns null when no file exists, the case in which GetImageUrl returns the URL
                // unchanged.
                return File.Exists(path) ? new ProjectItem { PhysicalPath = path } : null;
            }

            public IProjectItem RootProjectItem { get { return null; } }

            public System.Configuration.Configuration OpenWebConfiguration(bool isReadOnly) { return null; }

            public object GetService(Type service) { return null; }
        }

        class ProjectItem : IProjectItem
        {
            public string AppRelativeUrl { get; set; }
            public string Name { get; set; }
            public IProjectItem Parent { get; set; }
            public string PhysicalPath { get; set; }
        }

        /// <summary>
        /// Writes images/warning.gif under the host's Root, then adds the image to the host so that
        /// it gets a site.
        /// </summary>
        static wwWebImage SitedImage(DesignerHost host)
        {
            Directory.CreateDirectory(Path.Combine(host.WebApplication.Root, "images"));
            File.WriteAllText(Path.Combine(host.WebApplication.Root, "images", "warning.gif"), "GIF");
            var image = new wwWebImage();
            host.Add(image);
            return image;
        }

        [Fact]
        public void TildeUrlInTheProjectMapsToItsPhysicalPath()
        {
            var host = new DesignerHost();
            var image = SitedImage(host);
            // The found file comes back as its full physical path.
            Assert.Equal(Path.Combine(host.WebApplication.Root, "images", "warning.gif"), ControlHelper.GetImageUrl("~/images/warning.gif", image));
        }

        [Fact]
        public void TildeUrlNotInTheProjectComesBackUnchanged()
        {
            var image = SitedImage(new DesignerHost());
            // Only warning.gif was written, so missing.gif has no project item.
            Assert.Equal("~/images/missing.gif", ControlHelper.GetImageUrl("~/images/missing.gif", image));
        }

        [Fact]
        public void UrlWithoutTildeComesBackWithoutAProjectLookup()
        {
            // No site: a lookup would fail.
            Assert.Equal("http://localhost/images/warning.gif", ControlHelper.GetImageUrl("http://localhost/images/warning.gif", new wwWebImage()));
        }

        [Fact]
        public void ToolboxRegistrationNamesTheControlsAssemblyUnderTheWebConnectionTab()
        {
            var attribute = typeof(wwWebTextBox).GetCustomAttribute<ProvideToolboxControlAttribute>();
            var pkgdef = new StringWriter();
            var context = new RegistrationAttribute.RegistrationContext(typeof(wwWebTextBox), pkgdef);

            // Both calls write to the same StringWriter, so the expected text holds the key with
            // its default value and then its removal.
            attribute.Register(context);
            attribute.Unregister(context);

            // The key ends in the full name of the controls' assembly; $RootKey$ is kept as
            // literal text in the pkgdef.
            string key = "$RootKey$\\ToolboxControlsInstaller\\" + typeof(wwWebTextBox).Assembly.FullName;
            Assert.Equal("[" + key + "]\n@=\"Web Connection\"\n[-" + key + "]\n", pkgdef.ToString().Replace("\r\n", "\n"));
        }
    }
}
