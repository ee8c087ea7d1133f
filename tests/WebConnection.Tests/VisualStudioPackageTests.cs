/*
 * Tests ViewInBrowserPackage as loaded by DevEnv, driving its commands against small web projects
 * built on disk for each test. Open lays out a Web and a FoxPro folder, points the DTE's output at
 * this instance's Shown writer and opens one page as the active document. Commands are then found
 * by ID in CommandSet and either queried for visibility or invoked, and Shown is compared with the
 * expected "Browser:" or "Editor:" text. Other tests call FoxProInterop directly through
 * InitializedFox. xUnit makes a new instance of the class for each test, so Shown and Root are
 * fresh each time while the static DevEnv and package are shared.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Threading;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using VisualStudio;
using WebConnection_Addin;
using WebConnectionAddin;
using Xunit;

namespace WebConnection.Tests
{
    /// <summary>
    /// The package as the stand-in Visual Studio loads it, over web projects made for each test.
    /// One Visual Studio runs for all: the package keeps the first DTE it is given.
    /// </summary>
    public class VisualStudioPackageTests
    {
        /// <summary>
        /// Declared before AddinPackage because static initializers run in textual order, and the
        /// next line loads the package through this instance.
        /// </summary>
        static readonly DevEnv VisualStudio = new DevEnv(TextWriter.Null);
        static readonly Package AddinPackage = VisualStudio.Load(typeof(ViewInBrowserPackage));
        /// <summary>
        /// Command group GUID; Command pairs it with a numeric ID to form the CommandID that is
        /// queried.
        /// </summary>
        static readonly Guid CommandSet = new Guid("9c64d2d0-eb5d-4a66-8b14-46ea2429963f");

        /// <summary>
        /// FoxProPath is relative to the Web folder, so it reaches the FoxPro folder that Open
        /// creates beside it, and WebsiteUrl is the prefix the browse test expects.
        /// </summary>
        const string WebConfig = "<configuration><appSettings>" +
            "<add key=\"WebsiteUrl\" value=\"http://localhost/wconnect/\" /><add key=\"FoxProPath\" value=\"../FoxPro\" />" +
            "</appSettings></configuration>";
        /// <summary>
        /// GeneratedSourceFile names Default_page.prg, the file Open writes into FoxPro, which is
        /// what makes the Show Code commands apply to this page.
        /// </summary>
        const string TemplatePage = "<%@ Page Language=\"C#\" %>\n<div><ww:wwWebPage runat=\"server\" GeneratedSourceFile=\"Default_page.prg\" /></div>";

        /// <summary>
        /// Receives everything the DTE writes for this test, because Open assigns it as the DTE's
        /// output.
        /// </summary>
        readonly StringWriter Shown = new StringWriter();
        /// <summary>
        /// Set by Open; tests build the expected PRG paths from it.
        /// </summary>
        string Root;

        /// <summary>
        /// Makes a new folder with Web/, holding the web.config (when given) and the page at pagePath, and FoxPro/
        /// with Default_page.prg, then opens the page in Visual Studio.
        /// </summary>
        string Open(string webConfig, string pagePath, string page)
        {
            // A 32-hex-digit GUID folder name keeps every call's project apart, even when one test
            // calls Open several times.
            Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string web = Path.Combine(Root, "Web");
            Directory.CreateDirectory(Path.Combine(Root, "FoxPro"));
            Directory.CreateDirectory(web);
            // Covers page paths with subfolders such as "orders/list.aspx"; for "../page.html" the
            // folder is Root itself, which already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(web, pagePath)));
            // A null webConfig leaves the project without one, the case in which View in Browser
            // hides and LoadActiveDocumentClass fails.
            if (webConfig != null)
                File.WriteAllText(Path.Combine(web, "web.config"), webConfig);
            File.WriteAllText(Path.Combine(web, pagePath), page);
            File.WriteAllText(Path.Combine(Root, "FoxPro", "Default_page.prg"), "DEFINE CLASS Default_Page AS Custom\nENDDEFINE\n");
            // Reassigned on every Open because the DTE is shared by all tests while Shown belongs
            // to this instance.
            VisualStudio.Dte.Output = Shown;
            VisualStudio.Dte.Open(web, Path.Combine(web, pagePath));
            return web;
        }

        /// <summary>
        /// Queries the status again on each call, so Visible and Enabled reflect whatever page the
        /// last Open made active.
        /// </summary>
        static MenuCommand Command(int id)
        {
            return VisualStudio.QueryStatus(new CommandID(CommandSet, id));
        }

        /// <summary>
        /// Takes the DTE from the global service provider and the loaded package, and calls
        /// Initialize before the tests use BrowseActivePage or LoadActiveDocumentClass.
        /// </summary>
        static FoxProInterop InitializedFox()
        {
            var fox = new FoxProInterop((DTE2)ServiceProvider.GlobalProvider.GetService(typeof(EnvDTE.DTE)), AddinPackage);
            fox.Initialize();
            return fox;
        }

        [Fact]
        public void PackageRegistersTheThreeCommandsOfItsMenuResource()
        {
            var buttons = VisualStudio.GetButtons(typeof(ViewInBrowserPackage)).ToList();

            Assert.Equal(new[] { "View in Browser", "Show Code", "Show Code Externally" }, buttons.Select(button => button.Caption));
            // The IDs come in the same order as the captions, so 0x0100 is View in Browser, 0x1021
            // Show Code and 0x1022 Show Code Externally, the IDs the other tests pass to Command.
            Assert.Equal(new[] { 0x0100, 0x1021, 0x1022 }, buttons.Select(button => button.ID.ID));
            Assert.All(buttons, button => Assert.NotNull(VisualStudio.Commands.FindCommand(button.ID)));
            Assert.StartsWith("Web Connection Add-in: ", VisualStudio.GetProduct(typeof(ViewInBrowserPackage)));
        }

        [Fact]
        public void ViewInBrowserShowsForMarkupOnlyWhenTheProjectHasAWebConfig()
        {
            Open(WebConfig, "page.html", "<body>Hello</body>");
            Assert.True(Command(0x0100).Visible && Command(0x0100).Enabled);

            Open(null, "page.html", "<body>Hello</body>");
            Assert.False(Command(0x0100).Visible || Command(0x0100).Enabled);

            // A file outside the project's folder belongs to no project.
            Open(WebConfig, "../page.html", "<body>Hello</body>");
            // "../page.html" lands in Root beside the Web folder, not inside it.
            Assert.False(Command(0x0100).Visible || Command(0x0100).Enabled);
        }

        [Fact]
        public void ViewInBrowserNavigatesToThePagesPathBelowWebsiteUrl()
        {
            Open(WebConfig, "orders/list.aspx", "<body>Orders</body>");

            Command(0x0100).Invoke();

            Assert.Equal("Browser: http://localhost/wconnect/orders/list.aspx\n", Shown.ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void BrowseActivePageFailsWithoutWebsiteUrl()
        {
            // appSettings is present but has no WebsiteUrl key.
            Open("<configuration><appSettings /></configuration>", "page.html", "<body>Hello</body>");

            Assert.False(InitializedFox().BrowseActivePage(false));
            // The failed browse writes nothing to the output.
            Assert.Equal("", Shown.ToString());
        }

        [Fact]
        public void ShowCodeShowsForATemplatePageOnly()
        {
            Open(WebConfig, "Default.aspx", TemplatePage);
            Assert.True(Command(0x1021).Visible && Command(0x1022).Visible);

            // A plain text file has none of the template markup.
            Open(WebConfig, "notes.txt", "plain text");
            Assert.False(Command(0x1021).Visible || Command(0x1022).Visible);
        }

        [Fact]
        public void ShowCodeOpensThePrgThatGeneratedSourceFileNames()
        {
            Open(WebConfig, "Default.aspx", TemplatePage);

            Command(0x1021).Invoke();

            // The expected path joins the Web folder and FoxProPath without normalizing the "..",
            // followed by the PRG's first line.
            Assert.Equal("Editor: " + Path.Combine(Root, "Web", "../FoxPro", "Default_page.prg") + "\nDEFINE CLASS Default_Page AS Custom\n",
                Shown.ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void LoadActiveDocumentClassTakesSourceFileAndFailsForAMissingPrgOrWebConfig()
        {
            // A user control names its PRG through SourceFile rather than GeneratedSourceFile.
            Open(WebConfig, "control.ascx", "<ww:wwWebUserControl runat=\"server\" SourceFile=\"Default_page.prg\" />");
            Assert.True(InitializedFox().LoadActiveDocumentClass(false));

            // missing.prg is never written, so the lookup fails even though web.config is present.
            Open(WebConfig, "Default.aspx", "<%@ Page %><ww:wwWebPage runat=\"server\" GeneratedSourceFile=\"missing.prg\" />");
            Assert.False(InitializedFox().LoadActiveDocumentClass(false));

            Open(null, "Default.aspx", TemplatePage);
            Assert.False(InitializedFox().LoadActiveDocumentClass(false));
        }

        [Fact]
        public void ShowCodeExternallyHandsThePrgToProcessStart()
        {
            // Mono opens an executable file with itself: this PRG records the path it was opened with.
            string web = Open(WebConfig, "Default.aspx", TemplatePage);
            string prg = Path.Combine(Root, "FoxPro", "Default_page.prg");
            // Replaces the PRG with a shell script that writes the path it was started with into a
            // file beside itself.
            File.WriteAllText(prg, "#!/bin/sh\necho \"$0\" > \"$0.opened\"\n");
            // WaitForExit makes sure the execute bit is set before the command runs.
            System.Diagnostics.Process.Start("chmod", "+x " + prg).WaitForExit();

            Command(0x1022).Invoke();

            string opened = Path.Combine(web, "../FoxPro", "Default_page.prg.opened");
            // Polls up to 100 times at 100 ms, about ten seconds, because the script runs
            // separately and may finish after Invoke returns.
            for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
                Thread.Sleep(100);
            // The script echoes its own path; Trim drops echo's trailing newline.
            Assert.Equal(Path.Combine(web, "../FoxPro", "Default_page.prg"), File.ReadAllText(opened).Trim());
            // Opening externally writes nothing to the DTE's output.
            Assert.Equal("", Shown.ToString());
        }
    }
}
