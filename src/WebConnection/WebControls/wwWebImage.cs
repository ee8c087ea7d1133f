using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// An Image Control whose value can be bound to a data member.
	/// </summary>
	[ToolboxData("<{0}:wwWebImage runat='server' />"),
	DefaultProperty("ImageUrl"),
	ToolboxBitmap(typeof(System.Web.UI.WebControls.Image))
	]
	public class wwWebImage : System.Web.UI.WebControls.Image
	{
		/// <summary>
		/// Control Source for the Text property of the control
		/// </summary>
		[Description("Control Source for the Text property of the control")]
		public string ControlSource
		{
			// The Description mentions Text, but this class only stores the name. ImageUrl is not
			// changed by anything here.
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
	}

	/// <summary>
	/// A Label Control can can point to another Web control. If the
	/// control does not have a layout container (ie. a Panel or similar)
	/// clicking the label will set focus to the control specified in
	/// for. If a layout container is specified clicking on the label
	/// will toggle the Visible property of the layout container.
	/// 
	/// Note that the Label control automatically updates itself when
	/// clicked on so that the caption changes. ie. Show Details
	/// becomes Hide Details when clicked.
	///
	/// Note you will also need to use the wwWebScripts::PreRender()
	/// method to wire up the script code that makes this all work. It
	/// calls the clientside .js script stored in Scripts\wwscripts.js
	/// </summary>
	[ToolboxData("<{0}:wwWebLabel runat=\"server\" />"),
	DefaultProperty("Text"),
	ToolboxBitmap(typeof(Label))
	]
	public class wwWebLabel : Label
	{

		#region ServerControl Extras


		/// <summary>
		/// A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.
		/// </summary>
		[Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string."),
		Category("Data Binding"),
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
		/// Determines the member of the component being used as the Control Source
		/// for data binding.
		/// 
		/// Can be a database field or a property.
		/// </summary>
		[Category("Data Binding"),
		Description("Database field, variable or property that this control is bound to"),
		DefaultValue("")]
		public string ControlSource 
		{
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
		/// Determines the direction of the binding for the control source.
		/// 
		/// One Way = Binds to data only
		/// Two Way - Binds to data and control and keeps them in sync
		/// </summary>
		[Description("Determines the binding direction against which controlsource binding is applied"),
		Category("Data Binding"),
		DefaultValue(typeof(ControlSourceModes),"TwoWay")]
		public ControlSourceModes ControlSourceMode 
		{
			get
			{
				return _ControlSourceMode;
			}
			set
			{
				_ControlSourceMode = value;
			}
		}
		/// <summary>
		/// This field has no initializer, so the label starts at the enum's zero value. The other
		/// controls initialize it to TwoWay, which the DefaultValue attribute also states.
		/// </summary>
		private ControlSourceModes _ControlSourceMode;


		/// <summary>
		/// The FoxPro type of the Control Source
		/// 
		/// A value of:
		/// 
		/// L - Logical
		/// D - Date
		/// N - Number
		/// M - Memo - treated as character
		/// C - Character
		/// 
		/// Often autodetected - ie. .Text is a string
		/// But required when .Text is empty.
		/// </summary>
		[Description("The FoxPro type of the Control Source expression"),
		Category("Data Binding"),
		DefaultValue("")]
		public string ControlSourceType 
		{
			get
			{
				return _ControlSourceType;
			}
			set
			{
				_ControlSourceType = value;
			}
		}
		private string _ControlSourceType = "";

		/// <summary>
		/// Optional unbind expression. If specified uses this expression to unbind rather than
		/// the ControlSource property. If no expression is specified uses ControlSource as default.
		/// </summary>
		[Description("The optional unbind expression used to unbind a control source. If not specified ControlSource is used."),
		Category("Data Binding"),
		DefaultValue("")]
		public string ControlSourceUnbindExpression 
		{
			get
			{
				return _ControlSourceUnbindExpression; 
			}
			set
			{
				_ControlSourceUnbindExpression = value; 
			}
		}
		private string _ControlSourceUnbindExpression = "";

		/// <summary> 
		/// Optionally specify the ID of a control this control is related to.
		/// 
		/// For text boxes this property allowes turning off the clicking of the 
		///  label, an other control types, such as buttons the property sets the
		/// ID of the control that is automatically "clicked" the the label is
		/// clicked.
		/// 
		/// Note that you should pass the fully qualified ID of the control.
		/// 
		/// Examples:
		///     ctrlName, grdCustomer:ctl01:ctrlName
		/// </summary>
		[Description("Optionally specify a control ID that this control is related to."),
		Category("Behavior"),
		DefaultValue("")]
		public string For
		{
			// Pass the fully qualified ID, for example grdCustomer:ctl01:ctrlName, because the
			// value is stored as given.
			get { return _For;  }
			set { _For = value;  }
		}
		private string _For = "";


		protected override void Render(HtmlTextWriter writer)
		{
			// An empty caption is replaced by the control's ID. Assigning Text persists it for
			// later reads, not just for this render. A null Text does not equal "" and is left as
			// is.
			if (Text == "")
				Text = this.ID;

			base.Render (writer);
		}
		#endregion

		[Browsable(false)]
		public override string SkinID
		{
			get
			{
				return base.SkinID;
			}
			set
			{
				base.SkinID = value;
			}
		} 
    
		[Browsable(false)]
		public override Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		} 
		

		[Browsable(false)]
		public override short TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		} 
		

		[Browsable(false)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		} 
		
		
		[Browsable(false)]
		public override Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		} 
		/// <summary>
		/// Font has only a getter, matching the base, so there is nothing to forward on set.
		/// </summary>
		[Browsable(false)]
		public override FontInfo Font
		{
			get
			{
				return base.Font;
			}
		} 

		/// <summary>
		/// Hiding EnableViewState leaves the base behavior in place; only grid visibility changes.
		/// </summary>
		[Browsable(false)]
		public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}
			set
			{
				base.EnableViewState = value;
			}
		} 

 		[Browsable(false)]
		public override bool EnableTheming
		{
			get
			{
				return base.EnableTheming;
			}
			set
			{
				base.EnableTheming = value;
			}
		} 
   

    
	}
}
