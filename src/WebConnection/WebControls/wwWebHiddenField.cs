using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// An HiddenField Control that is used within Repeaters and pages to manage
	/// hidden fields on a single page when more complex objects might have been
	/// overkill.
	/// </summary>
	[ToolboxData("<{0}:wwWebHiddenField runat='server' />"),
	DefaultProperty("Text"),
	ToolboxBitmap(typeof(HiddenField)),
	ToolboxItem(true)
	]
	public class wwWebHiddenField : HiddenField
	{

		/// <summary>
		/// A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.
		/// </summary>
		[Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string."),
		DefaultValue("")]
		public string ControlSourceFormat 
		{
			get
			{
				return _ControlSourceFormat;
			}
			set
			{
				_ControlSourceFormat = value;
			}
		}
		private string _ControlSourceFormat ="";


		/// <summary>
		/// Database Source Field
		/// 
		/// If set the Data Binding to this control will automatically set bind the
		/// Control Source property to the value in data source.
		/// </summary>
		[Description("Database field, variable or property that this control is bound to"),
		DefaultValue("")]
		public string ControlSource 
		{
			// ControlSource names the binding target, while Text below holds the bound value.
			get
			{
				return _ControlSource;
			}
			set
			{
				_ControlSource = value;
			}
		}
		private string _ControlSource = "";


		/// <summary>
		/// The value of the control. This string value
		/// is typically the data bound property to this
		/// control.
		/// </summary>
		[Description("The value of the control"),
		DefaultValue("")]
		public string Text
		{
			// Text is a separate stored field. It is not linked to Value or to what the
			// HiddenField base posts.
			get { return _Text;  }
			set { _Text = value;  }
		}
		private string _Text = "";


		/// <summary>
		/// Retrieve Value on the Post of the Control
		/// </summary>
		[Browsable(false)]
		public override string Value
		{
			// Value is overridden only to hide it from the grid; HiddenField keeps it in view
			// state, which its post data is compared with.
			get { return base.Value; }
			set { base.Value = value; }
		}

    
  	} // END CONTROL
} // END NAMESPACE
