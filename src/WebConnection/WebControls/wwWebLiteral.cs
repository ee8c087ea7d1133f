using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// wwWebLiteral is an extended version of the Literal control. It
	/// supports a FoxPro format statement for the Text along with various
	/// format properties to format date and numbers into nicely formatted
	/// control.
	/// 
	/// The wwWebLiteral supports binding the Text value of the control
	/// to a given database field, variable or property.
	/// </summary>
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.TextBox))]
	[ToolboxData("<{0}:wwWebLiteral runat=\"server\"></{0}:wwWebLiteral>")]
	[DefaultProperty("Text")]  
	public class wwWebLiteral :  System.Web.UI.Control
	{
        /// <summary>
        /// Expression to format the Literals text.
        /// If starting with = it's treated as a function in FoxPro:
        /// =MyFormat
        /// </summary>
        [Category("Data"), DefaultValue(""),
        Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        public string ControlSourceFormat
		{
			// A value starting with = names a FoxPro function that takes the bound value and
			// returns a string; anything else is used as a VFP format string.
			get	{ return _ControlSourceFormat; }
			set { _ControlSourceFormat = value; }
		}
		/// <summary>
		/// Empty rather than null, so the generator can treat "no format" as an empty string
		/// without a null check.
		/// </summary>
		private string _ControlSourceFormat="";


        /// <summary>
        /// The Control Source field, property expression to be bound to this control for data output display
        /// </summary>
        [Category("Data"), DefaultValue(""),
        Description("Database field, variable or property that this control is bound to")]
        public string ControlSource
		{
			get	{ return _ControlSource; }
			set { _ControlSource = value; }
		}
		/// <summary>
		/// Empty means the literal is not bound and its Text is emitted as is.
		/// </summary>
		private string _ControlSource="";


        /// <summary>
        /// Forces interpretation of data in the controlsource. By default it  works on string input
        /// only since this data is displayed or used to populate a textbox. If the string data
        /// in the ControlSource is of a different format you can set this return and have the text be interpreted as
        /// that return type. Default is Unspecified.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("The FoxPro type of the Control Source expression")]
        public string ControlSourceType
		{
			// Holds a FoxPro type name for the generator; it is stored as a plain string and not
			// checked here.
			get { return _ControlSourceType; }
			set { _ControlSourceType = value; }
		}
		/// <summary>
		/// Empty leaves the type unspecified, so the bound data is treated as string input.
		/// </summary>
		private string _ControlSourceType="";

        /// <summary>
        /// The optional Unbind Expression used to unbind a control source. If not present
        /// ControlSource is used.
        /// </summary>
        [Category("Data Binding"), DefaultValue(""),
        Description("The optional unbind expression used to unbind a control source. If not specified ControlSource is used.")]
        public string ControlSourceUnbindExpression
        {
            // When empty, unbinding falls back to ControlSource.
            get { return _ControlSourceUnbindExpression; }
            set { _ControlSourceUnbindExpression = value; }
        }
        private string _ControlSourceUnbindExpression = "";


        /// <summary>
        ///  When enabled, the control can automatically participate in a Web page's theme. 
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            // Overridden only to hide it from the property sheet; the value still passes through
            // to the base control.
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }


        /// <summary>
        /// Hidden from the property sheet - not supported.
        /// </summary>
        [Browsable(false)]
        public override string SkinID
        {
            // Hidden like EnableTheming; skins are not applied by the FoxPro generator.
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }

		/// <summary>
		/// Rendering defers to Control, so at run time only child controls render; all the
		/// properties above serve only the code generator.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			base.Render (writer);
		}
	}
}
