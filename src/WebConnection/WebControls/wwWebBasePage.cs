using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// Base page class for generated pages.
	/// </summary>
	[ToolboxBitmap(typeof(PageCatalogPart))]
	public class wwWebBasePage : Page 
	{
		/// <summary>
		/// Name of the file that is to be generated
		/// This value is only read when you use the 
		/// aspx.cmd utility to pre-compile pages.
		/// </summary>
		[Description("The name of the generated FoxPro PRG file. Path should be relative to the current FoxPro Path (ie. 'webcontrols\\Default_page.prg').")]
		public string GeneratedSourceFile 
		{
			// This property is read only when pages are pre-compiled, as the summary says. A
			// relative path is interpreted against the FoxPro path.
			get { return _GeneratedSourceFile;  }
			set { _GeneratedSourceFile = value;  }
		}
		private string _GeneratedSourceFile = "";

		/// <summary>
		/// The Url of the image that is used to warn
		/// about errors in the form.
		/// </summary>
		[Description("The Url of the image that is used to display errors next to controls.")]
		public string ErrorIconUrl 
		{
			get { return _ErrorIconUrl;  }
			set { _ErrorIconUrl = value;  }
		}
		/// <summary>
		/// The constructor assigns the same value again, so both places must be changed together.
		/// </summary>
		private string _ErrorIconUrl = "~images/warning.gif";


		/// <summary>
		/// Sets Session state. If false the session state is made read only.
		/// </summary>
		public bool EnableSessionState
		{
			get {   return _EnableSessionState; }
			set { _EnableSessionState = value; }

		}
		/// <summary>
		/// This field initializer and the constructor both leave the value false.
		/// </summary>
		private bool _EnableSessionState =false;


		/// <summary>
		/// If this control item can be cached specify the time for the cache
		/// </summary>
		[Description("If this control item can be cached specify the time for the cache"),
		DefaultValue("")]
		public int CacheDuration
		{
			// The DefaultValue attribute is "" while the type is int, so it never equals the
			// stored value of 0.
			get{  return this._CacheDuration; }
			set { this._CacheDuration = value;  }
		} 
		private int _CacheDuration;

		/// <summary>
		/// The key to use in the cache
		/// </summary>
		[Description("If a CacheTimeout is specified you can also specify a CacheKey to allow sharing the content of the control"),
		DefaultValue("")]
		public string CacheKey
		{
			get{  return this._CacheKey; }
			set { this._CacheKey = value;  }
		} 
		/// <summary>
		/// This field has no initializer and is null until the constructor assigns "".
		/// </summary>
		private string _CacheKey;



		/// <summary>
		/// Sets authentication mode. Basic or IntegratedSecurity (the default)
		/// 
		/// Basic returns the UserName and Password from the browser
		/// 
		/// IntegratedSecurity uses the LOGON_USER server variable to retrieve
		/// the Windows user name and equivalent from the IIS user pool.
		/// </summary>
		[Description("Determines how the Authenticate method checks for authentication of the user")]
		public AuthenticationModes AuthenticationMode
		{
			get { return _AuthenticationMode;  }
			set { _AuthenticationMode = value;  }
		}
		/// <summary>
		/// This field has no initializer, so it starts at the enum's zero value; the constructor
		/// then sets Basic explicitly.
		/// </summary>
		private AuthenticationModes _AuthenticationMode;


		/// <summary>
		/// Default Constructor. Serves to set some defaults.
		///
   		///  Sets the following vars:
		///
		///  AuthenticationMode = Basic
		///  EnableSession      = False
		///  CacheKey           = ""
		///  ErrorIconUrl       = "~images/warning.gif";
		///  GeneratedSource    = "";
		/// </summary>
		public wwWebBasePage()
		{
			// The constructor makes Basic the effective default whatever the enum's first member
			// is.
			this.AuthenticationMode = AuthenticationModes.Basic;
			this.EnableSessionState = false;
			this.CacheKey ="";
			this.ErrorIconUrl = "~images/warning.gif";
			this.GeneratedSourceFile = "";
		}


		/// <summary>
		/// Override to suppress Page Render since
		/// we're not rendering anything through the
		/// Page Processing pipeline.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
			// nothing here...
		}

	} // END CLASS 
}
