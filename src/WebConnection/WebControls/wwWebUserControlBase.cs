using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;


namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// Base Control Wrapper class for a Web Connection UserControl.
    /// This class is the base for a FoxPro User Control and can 
    /// be used as a base for other UserControls with this class type
    /// as a base. It provides the FoxPro Control wrappers along with
    /// a .NET UserControl base for the functionality.
    /// 
    /// Other custom UserControls can derive from this class to get the
    /// same functionality as your FoxPro controls do. 
    /// </summary>
    [ToolboxItem(false)]
    [System.Web.UI.ToolboxData(@"
<{0}:wwWebUserControl runat=""server"" id=""t1"" ControlClass=""*** PUT YOUR CLASSNAME HERE ***""
              GeneratedSourceFile=""*** put your PRG file path here (Demo/helloworld_page.prg) ***"" />
<!-- 
     * Set the name of your generated class in ControlClass
     * Set the GeneratedSourceFile at a PRG file in your FoxPro project directory
     * Remove this block of comment text
-->
")]
    public class wwWebUserControlBase : System.Web.UI.UserControl
	{
        /// <summary>
        /// The location of the source PRG file to be used to call NewObject to create
        /// the UserControl source in Web Connection. Relative to the Web Connection
        /// directory.
        /// </summary>
        [Description("The location of the PRG file that contains this class. Uses NewObject with this file relative to the application path"),
        DefaultValue("")]
        public string SourceFile
        {
            // The same settings as wwWebUserControl, on a UserControl base so that .ascx-style
            // controls can derive from it.
            get { return _SourceFile; }
            set { _SourceFile = value; }
        }
        private string _SourceFile = "";


        /// <summary>
        /// An optional Script File to use for generating script code on the web control
        /// based on settings. Not currently required.
        /// </summary>
        [Description("The location of the Script file that contains the marku for this control."),
        DefaultValue("")]
        public string ScriptFile
        {
            // Optional and not required for generation.
            get { return _ScriptFile; }
            set { _ScriptFile = value; }            
        }
        private string _ScriptFile = "";



        #region Cache Settings
        /// <summary>
        /// The cache duration in seconds. Caching is off by default unless you set this value.
        /// </summary>
        [Description("If this control item can be cached specify the time for the cache"),
        DefaultValue("")]
        public int CacheDuration
        {
            // In seconds; 0, the field's initial value, disables caching.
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
            get { return _CacheKey;}
            set { _CacheKey = value; }
        }
        /// <summary>
        /// Empty unless content is shared between sites.
        /// </summary>
        private string _CacheKey = "";

        #endregion


        /// <summary>
        /// Hidden from the property sheet; the value still passes through to UserControl.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        /// <summary>
        /// Hidden like EnableTheming. Reads and writes still reach the base view state setting
        /// unchanged.
        /// </summary>
        [Browsable(false)]
        public override bool EnableViewState
        {
            get { return base.EnableViewState;  }
            set { base.EnableViewState = value;}
        }
	}
}
