using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using Westwind.Tools.Addins;

namespace WebConnectionAddin
{
    /// <summary>
    /// Joins the active document to its Web site and to the FoxPro code behind it,
    /// through the appSettings of its project's web.config.
    /// </summary>
    public class FoxProInterop
    {
        private DTE2 _DTE;
        private Package _Package;

        /// <summary>
        /// Full path of the active document; null when none is open.
        /// </summary>
        private string _DocumentPath;

        /// <summary>
        /// Text of the active document's editor buffer.
        /// </summary>
        private string _DocumentText;

        /// <summary>
        /// Full path of the project's web.config; null when the project has none.
        /// </summary>
        private string _WebConfigPath;

        /// <summary>
        /// The appSetting WebsiteUrl: the site's base Url.
        /// </summary>
        private string _WebsiteUrl;

        /// <summary>
        /// The appSetting FoxProPath: the FoxPro code's folder, relative to the web.config's
        /// folder when not rooted.
        /// </summary>
        private string _FoxProPath;

        public FoxProInterop(DTE2 dte, Package package)
        {
            _DTE = dte;
            _Package = package;
        }

        /// <summary>
        /// Reads the active document and its project's settings anew.
        /// </summary>
        public void Initialize()
        {
            _DocumentPath = null;
            _DocumentText = null;
            _WebConfigPath = null;
            _WebsiteUrl = null;
            _FoxProPath = null;

            Document doc = _DTE.ActiveDocument;
            if (doc == null)
                return;

            vsAddInHelper vsh = new vsAddInHelper(_DTE, _Package);
            _DocumentPath = doc.FullName;
            _DocumentText = vsh.GetDocumentText();

            ProjectItem webConfig = vsh.GetProjectItem("web.config");
            if (webConfig == null)
                return;

            _WebConfigPath = webConfig.get_FileNames(1);
            XmlDocument config = new XmlDocument();
            config.Load(_WebConfigPath);
            _WebsiteUrl = GetAppSetting(config, "WebsiteUrl");
            _FoxProPath = GetAppSetting(config, "FoxProPath");
        }

        /// <summary>
        /// Opens the active document's Url, WebsiteUrl joined with its path below the
        /// web.config's folder. False when there is no document or no WebsiteUrl.
        /// </summary>
        public bool BrowseActivePage(bool external)
        {
            if (_DocumentPath == null || string.IsNullOrEmpty(_WebsiteUrl))
                return false;

            string relativePath = _DocumentPath.Substring(Path.GetDirectoryName(_WebConfigPath).Length);
            string url = _WebsiteUrl.TrimEnd('/') + "/" + relativePath.Replace('\\', '/').TrimStart('/');

            if (external)
                System.Diagnostics.Process.Start(url);
            else
                _DTE.ItemOperations.Navigate(url);

            return true;
        }

        /// <summary>
        /// Opens the PRG file that the page's GeneratedSourceFile or SourceFile attribute
        /// names, relative to FoxProPath. False when the page names none or it does not exist.
        /// </summary>
        public bool LoadActiveDocumentClass(bool external)
        {
            if (_DocumentText == null || _WebConfigPath == null)
                return false;

            Match match = Regex.Match(_DocumentText, "GeneratedSourceFile=\"([^\"]+)\"");
            if (!match.Success)
                match = Regex.Match(_DocumentText, "\\bSourceFile=\"([^\"]+)\"");
            if (!match.Success)
                return false;

            string foxProPath = _FoxProPath ?? "";
            if (!Path.IsPathRooted(foxProPath))
                foxProPath = Path.Combine(Path.GetDirectoryName(_WebConfigPath), foxProPath);

            string sourceFile = Path.Combine(foxProPath, match.Groups[1].Value);
            if (!File.Exists(sourceFile))
                return false;

            if (external)
                System.Diagnostics.Process.Start(sourceFile);
            else
                _DTE.ItemOperations.OpenFile(sourceFile);

            return true;
        }

        private static string GetAppSetting(XmlDocument config, string key)
        {
            XmlElement setting = config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']") as XmlElement;
            return setting == null ? null : setting.GetAttribute("value");
        }
    }
}
