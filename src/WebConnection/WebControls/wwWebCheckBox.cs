using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// A CheckBox Control that can submit the state differently from the standard
	/// browser submit. The CheckedValue allows for a string value to be returned
	/// instead of 'on' as is default.
	/// 
	/// Also supports the FoxPro Data Binding mechanism.
	/// </summary>
	[ToolboxData("<{0}:wwWebCheckBox runat='server' />"),
	DefaultProperty("Checked"),
	ToolboxBitmap(typeof(CheckBox)),
	ToolboxItem(true)
	]
	public class wwWebCheckBox : CheckBox 
	{

		/// <summary>
		/// Where the Error Message should be placed relative to the control
		/// 1 - Icon to right
		/// 2 - Icon and text below
		/// 3 - Text below
		/// </summary>
		[Description("1 - Icon to right  2 - Icon and text below  3 - Text below"),
		Category("Data Binding")]	
		public int ErrorMessageLocation
		{
			// Accepts any int; 1 to 3 are the documented placements.
			get { return _ErrorMessageLocation;  }
			set { _ErrorMessageLocation = value;  }
		}
		private int _ErrorMessageLocation = 1;

     
		/// <summary>
		/// Determines the name that is used in Error Messages to identify the field that
		/// has the error associated with it.
		/// </summary>
		[Description("The name the user sees if there's a problem with this field."),
		DefaultValue(""),
		Category("Data Binding")]
		public string UserFieldName 
		{
			get
			{
				return _UserFieldName;
			}
			set
			{
				_UserFieldName = value;
			}
		}
		private string _UserFieldName = "";


		/// <summary>
		/// 
		/// A formatting string that allows formatting the value. The format is
		/// similar to VFP's data format strings.
		/// 
		/// Numbers:
		/// 
		///      9  	Numeric positions
		///			.  	Decimal point
		///			,  	1000's serparator
		///			$  	Leading $
		///			$$  Floating $
		///			*  	Leading *
		///			** 	Floating *
		///			-      	Trailing '-'
		///         C   Trailing 'CR'
		///         DB  Trailing 'DB'
		/// 
		/// Dates:		
		///			 mm    Month
		///			 dd    Day
		///			 yy
		///			 yyyy  Year
		///			 hh     Hours
		///			 nn     Minutes
		///			 ss     Seconds
		///			 tt		a|p AM/PM indicator
		///			 ttt    am|pm AM/PM indicator
		///			 TTT    AM|PM AM/PM indicator
		///          M      Month
		///          M      Month
		///          MM     Month
		///          ddd    Weekday
		///          dddd   Weekday
		///			 mmmm   Full Month
		///          hh     Hours 12 Hour clock
		///          hh     Hours 12 Hour clock
		/// 
		///   
		///  Example 1:  
		///    
		///	   <img:wwWebTextBox ControlSourceFormat='9,999.99' ControlSource="lnCost">
		///  
		/// Formatting Format string !! - do not use if formatting dates!
		///
		///  E	- Forces European format
		///  R	- Right Justified
		/// 
		/// </summary>
		[Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string."),
		DefaultValue(""),
		Category("Data Binding")]
		public string ControlSourceFormat 
		{
			// A leading "=" turns the value into a function name instead of a format string.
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
		/// </summary>
		[Description("Database field, variable or property that this control is bound to"),
		DefaultValue(""),
		Category("Data Binding")]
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
		private string _ControlSource ="";

		/// <summary>
		/// 
		/// Determines the direction of the binding for the control source.
		/// 
		/// One Way = Binds to data only
		/// Two Way - Binds to data and control and keeps them in sync
		/// </summary>
		[Description("Determines the binding direction against which controlsource binding is applied"),
		DefaultValue(typeof(ControlSourceModes),"TwoWay"),
		Category("Data Binding")]
		public ControlSourceModes ControlSourceMode 
		{
			// The initializer keeps the stored value equal to the DefaultValue attribute, TwoWay.
			get
			{
				return _ControlSourceMode;
			}
			set
			{
				_ControlSourceMode = value;
			}
		}
		private ControlSourceModes _ControlSourceMode = ControlSourceModes.TwoWay;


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
		DefaultValue(""),
		Category("Data Binding")]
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
		DefaultValue(""),
		Category("Data Binding")]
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
		/// If true, the field validates that the value is not blank/false.
		/// </summary>
		[Description("Determines if this field can be left blank"),
		DefaultValue("false"),
		Category("Data Binding")]
		public bool IsRequired 
		{
			// For a check box, "blank" includes unchecked, so a required box fails validation when
			// it is false.
			get
			{
				return _IsRequired;
			}
			set
			{
				_IsRequired = value;
			}
		}
		private bool _IsRequired;


		/// <summary>
		/// Event fired when a select changes
		/// </summary>
		[Description("VFP Method that is fired when the checkbox is selected and AutoPostBack is true."),
		Category("Web Connection Events")]
		public string Click	
		{
			// The name of a VFP method rather than a .NET event. The Description ties it to
			// AutoPostBack being true.
			get
			{
				return _Click;
			}
			set
			{
				_Click = value;
			}
		}
		private string _Click = "";

 
  
 
 		/// <summary>
		/// Overridden to disable themes
		/// </summary>
		[Browsable(false)]
		public override bool EnableTheming
		{
			// The Browsable(false) overrides affect only the property grid; the accessors pass
			// through to the base.
			get
			{
				return base.EnableTheming;
			}
			set
			{
				base.EnableTheming = value;
			}
		} 
 
		[Browsable(false)]
		public override string ValidationGroup
		{
			get
			{
				return base.ValidationGroup;
			}
			set
			{
				base.ValidationGroup = value;
			}
		} 

 		[Browsable(false)]
		public override bool CausesValidation
		{
			get
			{
				return base.CausesValidation;
			}
			set
			{
				base.CausesValidation = value;
			}
		} 

 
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
		/// <summary>
		/// This override carries no Browsable attribute, so TabIndex stays visible in the grid,
		/// unlike the members above.
		/// </summary>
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
 
	}
}
