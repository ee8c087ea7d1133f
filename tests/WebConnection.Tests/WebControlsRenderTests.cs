/*
 * Renders the WebControlsExample pages through Program.Render and checks fragments of the HTML.
 * Default.aspx is rendered once into a static field that every test reads. The example folder is
 * found relative to this source file's path, so the sources must be on disk when the tests run.
 */
using System.IO;
using System.Runtime.CompilerServices;
using WebControlsExample;
using Xunit;

namespace WebConnection.Tests
{
    /// <summary>
    /// The example's pages as ASP.NET parses and renders them, hosted in-process.
    /// </summary>
    public class WebControlsRenderTests
    {
        /// <summary>
        /// Two levels up from the test source folder, then into examples/WebControls.
        /// </summary>
        static readonly string Example = Path.Combine(SourceFolder(), "..", "..", "examples", "WebControls");
        /// <summary>
        /// Rendered once, when the class is first used, and shared by all tests.
        /// </summary>
        static readonly string DefaultPage = Program.Render(Example, "Default.aspx");

        /// <summary>
        /// CallerFilePath fills in the path of the calling source file at build time.
        /// </summary>
        static string SourceFolder([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }

        [Fact]
        public void InputControlsRenderAsTheirAspNetControlsWithTheirValues()
        {
            Assert.Contains("<input type=\"text\" value=\"Alice Smith\" name=\"txtName\" id=\"txtName\" />", DefaultPage);
            Assert.Contains("<input id=\"chkActive\" type=\"checkbox\" name=\"chkActive\" checked=\"checked\" /><label for=\"chkActive\">Active</label>", DefaultPage);
            Assert.Contains("<select name=\"lstCity\" id=\"lstCity\">", DefaultPage);
            Assert.Contains("<option selected=\"selected\" value=\"LIS\">Lisbon</option>", DefaultPage);
            Assert.Contains("<select name=\"lstTags\" size=\"4\" id=\"lstTags\">", DefaultPage);
            Assert.Contains("<input type=\"hidden\" id=\"hidId\" name=\"hidId\" value=\"42\" />", DefaultPage);
            Assert.Contains("<img id=\"imgPhoto\" src=\"images/photo.png\" />", DefaultPage);
            // \s* allows any whitespace around the formatted number 1,234.50 inside the panel.
            Assert.Matches("<div id=\"pnlDetails\">\\s*1,234.50\\s*</div>", DefaultPage);
            // The binding attributes are the controls' own properties, not HTML attributes.
            Assert.DoesNotContain("ControlSource", DefaultPage);
            Assert.DoesNotContain("IsRequired", DefaultPage);
        }

        [Fact]
        public void LabelShowsItsTextOrElseItsID()
        {
            Assert.Contains("<span id=\"lblTitle\">Customer</span>", DefaultPage);
            // lblNoText has no text, so its ID is rendered instead.
            Assert.Contains("<span id=\"lblNoText\">lblNoText</span>", DefaultPage);
        }

        [Fact]
        public void RepeaterRendersItsBoundItemsOrElseItsID()
        {
            // The three bound rows come out in order, each as its own div.
            Assert.Contains("<div>Alice Smith (Oslo)</div><div>Bruno Costa (Lisbon)</div><div>Chen Wei (Taipei)</div>", DefaultPage);
            // repOrders renders its ID in brackets inside a 40-wide div.
            Assert.Contains("<div style='width:40'>[repOrders]</div>", DefaultPage);
        }

        [Fact]
        public void PageTagsRenderNothingOrALineBreak()
        {
            // BasePage.aspx renders to an empty string.
            Assert.Equal("", Program.Render(Example, "BasePage.aspx"));
            Assert.DoesNotContain("\0", DefaultPage);
            Assert.DoesNotContain("GeneratedSourceFile", DefaultPage);
            // The paragraph contains exactly a CRLF, the line break the test's name refers to.
            Assert.Contains("<p>\r\n</p>", DefaultPage);
        }
    }
}
