using System.Web;
using System.Web.UI;
using System.ComponentModel;

namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// This control wraps the features of the UserControl 
    /// along with FoxPro functionality for server side code
    /// generation.
    ///     
    /// The Control class should derive from Control not from
    /// Web.UI.UserControl
    /// </summary>
    [System.Web.UI.ToolboxData(@"
<{0}:wwWebUserControl runat=""server"" id=""t1"" ControlClass=""*** PUT YOUR CLASSNAME HERE ***""
              GeneratedSourceFile=""*** put your PRG file path here (Demo/helloworld_page.prg) ***"" />
<!-- 
     * Set the name of your generated class in ControlClass
     * Set the GeneratedSourceFile at a PRG file in your FoxPro project directory
     * Remove this block of comment text
-->
")]
[ToolboxItem(true)]
    public class wwWebUserControl : System.Web.UI.Control
	{

        /// <summary>
        /// Generated source FoxPro PRG file. Can be set here or it's automatically
        /// set by the Web Connection Visual Studio Add-in. Required!
        /// </summary>
        public string GeneratedSourceFile
        {
            // Required. The add-in may set it automatically; paths are relative to the FoxPro
            // project directory.
            get { return _GeneratedSourceFile; }
            set { _GeneratedSourceFile = value; }
        }
        private string _GeneratedSourceFile = "";


        /// <summary>
        /// Url to use for error images. By default looks for '~images/warning.gif'.
        /// </summary>
        public string ErrorIconUrl
        {
            // Kept verbatim, including the ~ prefix.
            get { return _ErrorIconUrl; }
            set { _ErrorIconUrl = value; }
        }
        private string _ErrorIconUrl = "~images/warning.gif";


        /// <summary>
        /// User defined Visual FoxPro Class name that implements a 
        ///  Web Connection UserControl class.
        /// </summary>
        [Description("The name of the Control Class that is to be inserted at this location.")]
        public string ControlClass
        {
            // Names the FoxPro class inserted at this spot, so the placeholder text from
            // ToolboxData must be replaced.
            get { return _ControlClass; }
            set { _ControlClass = value; }
        }
        private string _ControlClass = "";


        /// <summary>
        /// The location of the source PRG file to be used to call NewObject to create
        /// the UserControl source in Web Connection. Relative to the Web Connection
        /// directory.
        /// </summary>
        [Description("The location of the PRG file that contains this class. Uses NewObject with this file relative to the application path"), 
        DefaultValue("")]
        public string SourceFile
        {
            // Passed to NewObject relative to the application path. Empty means no source file is
            // specified.
            get { return _SourceFile; }
            set { _SourceFile = value; }
        }
        private string _SourceFile = "";


        /// <summary>
        /// Determines whether the UserControl uses its own code naming container. If true
        /// the NamingContainer is ignoring the Panel and each client control gets their
        /// own ClientID instead of using the Panel's ClientID as the base name.
        /// 
        /// In Web Pages within FoxPro this property is also used to determine if the 
        /// control name hierarchy is generated.
        /// </summary>
        [Category("Behavior"), DefaultValue(false),
        Description("Overrides the naming container generation for control ids and avoids names like Panel1_txtName for contained controls on a container.")]
        public bool OverrideNamingContainer
        {
            // When true, child ids are not prefixed with this control's id. It also decides
            // whether the generator emits the control name hierarchy.
            set; get;
        }


        /// <summary>
        /// An optional Script File to use for generating script code on the web control
        /// based on settings. Not currently required.
        /// </summary>
        [Description("The location of the Script file that contains the marku for this control."), 
        DefaultValue("")]
        public string ScriptFile
        {
            // Optional; the script file is stored for the generator and not required.
            set; get;
        }


        #region Cache Settings
        /// <summary>
        /// The cache duration in seconds. Caching is off by default unless you set this value.
        /// </summary>
        [Description("If this control item can be cached specify the time for the cache"),
        DefaultValue(0)]
        public int CacheDuration
        {
            // In seconds; 0 means no caching.
            get { return _CacheDuration; }
            set { _CacheDuration = value; }
        }
        private int _CacheDuration = 0;


        /// <summary>
        /// Optional Cache key that can be used to specify a custom key used when caching this
        /// content. Use this cache key if you need to share the cache across multiple site instances.
        /// </summary>
        [Description("If a CacheTimeout is specified you can also specify a CacheKey to allow sharing the content of the control"),
        DefaultValue("")]
        public string CacheKey
        {
            // An empty key lets one be assigned. A custom key shares cached content across site
            // instances.
            get { return _CacheKey; }
            set { _CacheKey = value; }
        }
        private string _CacheKey = "";

        #endregion

        /// <summary>
        /// At run time the user control renders only a line break, whatever its children are. The
        /// generated FoxPro class supplies the real output.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {    
            writer.Write("\r\n");
        }
    }
}
