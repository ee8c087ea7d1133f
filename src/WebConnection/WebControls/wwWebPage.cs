using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// The markup in ToolboxData is dropped onto the page as is; its placeholder ID and file path
	/// must be replaced, because the ID becomes the FoxPro class name.
	/// </summary>
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.WebParts.PageCatalogPart))]
	[ToolboxData(@"
<{0}:wwWebPage runat=""server"" id=""PUT_YOUR_CLASS_NAME_HERE""
              GeneratedSourceFile=""*** put your PRG file path here (Demo/helloworld_page.prg) ***"" />

<!-- 
     * Set the name of your class in the ID property
     * Set the GeneratedSourceFile at a PRG file in your FoxPro project directory
     * Remove this block of comment text
-->
")]
	public class wwWebPage : System.Web.UI.Control
	{
        /// <summary>
        /// Generated source FoxPro PRG file. Can be set here or it's automatically
        /// set by the Web Connection Visual Studio Add-in. Required!
        /// </summary>
        [Browsable(true), 
        Description("The name of the generated FoxPro PRG file. Path should be relative to the current FoxPro Path (ie. 'webcontrols\\Default_page.prg').")]
        public string GeneratedSourceFile
        {
            // The path is relative to the FoxPro path, for example webcontrols\Default_page.prg.
            // The add-in may overwrite a value set here.
            get { return _GeneratedSourceFile; }
            set { _GeneratedSourceFile = value; }
        }
        private string _GeneratedSourceFile = "";

        /// <summary>
        /// Url to use for error images. By default looks for '~images/warning.gif'.
        /// </summary>
        [Browsable(true),
        Description("The Url of the image that is used to display errors next to controls.")]
        public string ErrorIconUrl
        {
            // The ~ prefix is kept as typed; it is stored verbatim and not resolved by this
            // control.
            get { return _ErrorIconUrl; }
            set { _ErrorIconUrl = value; }
        }
        private string _ErrorIconUrl = "~images/warning.gif";


        /// <summary>
        /// Determines whether ASP.NET session state should be generated in the FoxPro class. This creates a Session property.
        /// </summary>
        public bool EnableSessionState
        {
            get { return _EnableSessionState; }
            set { _EnableSessionState = value; }
        }
        /// <summary>
        /// False means no Session property is generated in the FoxPro class.
        /// </summary>
        private bool _EnableSessionState = false;


        /// <summary>
        /// The cache duration in seconds. Caching is off by default unless you set this value.
        /// </summary>
        [Browsable(true),
        Description("If this control item can be cached specify the time for the cache"), 
        DefaultValue(""), 
        Category("Caching")]
        public int CacheDuration
        {
            get { return _CacheDuration; }
            set { _CacheDuration = value; }
        }
        /// <summary>
        /// 0 means the page is not cached; a positive value is the cache time in seconds, so 600
        /// keeps output for ten minutes.
        /// </summary>
        private int _CacheDuration = 0;


        /// <summary>
        /// Optional Cache key that can be used to specify a custom key used when caching this
        /// content. Use this cache key if you need to share the cache across multiple site instances.
        /// </summary>
        [Browsable(true),
        Description("If a CacheTimeout is specified you can also specify a CacheKey to allow sharing the content of the control"), 
        DefaultValue(""), 
        Category("Caching")]
        public string CacheKey
        {
            get { return _CacheKey; }
            set { _CacheKey = value; }
        }
        /// <summary>
        /// Empty lets a key be assigned; set it only to share cached output across site instances.
        /// </summary>
        private string _CacheKey = "";


        /// <summary>
        /// Name of the FoxPro class generated for this page
        /// </summary>
        [Browsable(true)]
        public override string ID
        {
            // Overridden to stay browsable because the ID doubles as the generated FoxPro class
            // name.
            get { return base.ID; }
            set { base.ID = value; }
        }
        private string _ID = "";


        /// <summary>
        /// Determines how the web page decides whether the user is authorized.
        /// </summary>
        [Description("Determines how the Authenticate method checks for authentication of the user")]
        public AuthenticationModes AuthenticationMode
        {
            get { return _AuthenticationMode; }
            set { _AuthenticationMode = value; }
        }
        /// <summary>
        /// Left unset, this is the enum's first member, value 0.
        /// </summary>
        private AuthenticationModes _AuthenticationMode;


        /// <summary>
        /// The page tag renders no markup at run time.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
