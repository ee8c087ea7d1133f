using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// A DropDown control that can be bound to the database individually 
	/// that is not dependent on the ListControl's AutoObjectBind mechanism.
	/// </summary>
	[ToolboxData("<{0}:wwWebDropDownList runat='server' width='200' />"),
	DefaultProperty("SelectedValue"),
	Description("Customized drop downlist whose Selected value property can be bound to a data member in addition to binding the list it displays."),
	ToolboxBitmap(typeof(DropDownList))
	]
	public class wwWebDropDownList : DropDownList 
	{

		/// <summary>
		/// Optional text for item at the end of the list - Value
		/// </summary>
		[Category("Data"),
		Description("Value for an item added at the end of the list")]
		public string LastItemValue
		{
			// The First/Last item properties are plain stored strings; nothing in this class adds
			// the items to Items, so whatever reads them has to do that.
			get { return _LastItemValue;  }
			set { _LastItemValue = value;  }
		}

		/// <summary>
		/// An empty string, rather than null, is the default for every string property here,
		/// matching the DefaultValue("") attributes used on the others.
		/// </summary>
		private string _LastItemValue = "";
   	  
		/// <summary>
		/// Optional text for item at the end of the list - Display text.
		/// </summary>
		[Category("Data"),
		Description("Text for an item added at the end of the list")]
		public string LastItemText
		{
			get { return _LastItemText;  }
			set { _LastItemText = value;  }
		}

		private string _LastItemText = "";

		/// <summary>
		/// Optional text for item at the beginning of the list - Value
		/// </summary>
		[Category("Data"),
		Description("Value for an item added at the beginning of the list")]
		public string FirstItemValue
		{
			get { return _FirstItemValue;  }
			set { _FirstItemValue = value;  }
		}

		private string _FirstItemValue = "";
     	  
		/// <summary>
		/// Optional text for item at the beginning of the list - Display text.
		/// </summary>
		[Category("Data"),
		Description("Text for an item added at the beginning of the list")]
		public string FirstItemText
		{
			get { return _FirstItemText;  }
			set { _FirstItemText = value;  }
		}

		private string _FirstItemText = "";
     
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
			// The value is not range-checked, so numbers outside 1 to 3 are stored as given.
			get { return _ErrorMessageLocation;  }
			set { _ErrorMessageLocation = value;  }
		}
		/// <summary>
		/// Defaults to 1, the icon to the right of the control.
		/// </summary>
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
		/// A formatting string that allows formatting the value. The format is
		/// similar to VFP's data format strings.
		/// 
		/// Numbers:
		/// 
		///		9		Numeric positions
		///		.		Decimal point
		///		,		1000's serparator
		///		$		Leading $
		///		$$		Floating $
		///		*		Leading *
		///		**		Floating *
		///		-		Trailing '-'
		///	  C		Trailing 'CR'
		///   DB	Trailing 'DB'
		///   
		/// Dates:		
		///		mm		Month
		///		dd		Day
		///		yy|yyyy	Year
		///		hh		Hours
		///		nn		Minutes
		///		ss		Seconds
		///		tt		a|p AM/PM indicator
		///	  ttt		am|pm AM/PM indicator
		///	 	TTT   AM|PM AM/PM indicator
		///   M|M|MM  Month
		///   ddd|dddd Weekday
		///   mmmm	Full Month
		///   hh/12  Hours 12 Hour clock
		///   
		///   
		/// Example 1:  
		///    
		///	<img:wwWebTextBox ControlSourceFormat='9,999.99' ControlSource="lnCost">
		/// 
		/// Formatting Format string !! - do not use if formatting dates!
		///
		///  E	- Forces European format
		///  R	- Right Justified
		/// 
		/// </summary>
		[Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string."),
		Category("Data Binding"),
		DefaultValue("")]
		public string ControlSourceFormat 
		{
			// A value starting with "=" names a function instead of giving a format string, as the
			// Description attribute states.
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
  		/// 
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
		private string _ControlSource ="";

		/// <summary>
		/// Determines the direction of the binding for the control source.
		/// 
		/// One Way = Binds to data only
		/// Two Way - Binds to data and control and keeps them in sync
		/// </summary>
		[Category("Data Binding"),
		Description("Determines the binding direction against which controlsource binding is applied"),
		DefaultValue(typeof(ControlSourceModes),"TwoWay")]
		public ControlSourceModes ControlSourceMode 
		{
			// The initializer below and the DefaultValue attribute must stay the same value so
			// that the designer omits the attribute from markup when it is TwoWay.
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
		/// Often autodetected - ie. .SelectedValue is a string
		/// But required when .SelectedValue is empty.
		/// </summary>
		[Category("Data Binding"),
		Description("The FoxPro type of the Control Source expression"),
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
		[Category("Data Binding"),
		Description("The optional unbind expression used to unbind a control source. If not specified ControlSource is used."),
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
		/// The value for the selected item in the list. 
		/// Typically bound to an external expression.
		/// </summary>
		[Category("Data Binding"),
		Description("Selected value for the lis Control"),
		DefaultValue("")]
		public string SelectedValue
		{
			// This declaration has neither override nor new, so it hides
			// ListControl.SelectedValue. Reads and writes made through this type reach only the
			// private field and never select an item in Items, while code holding a ListControl
			// reference still reaches the base property.
			get
			{
				return _SelectedValue;
			}
			set
			{
				_SelectedValue = value;
			}
		}
		private string _SelectedValue = "";


		/// <summary>
		/// Validation Expression evaluated - if not the same as the ControlSource value the
		/// value is set to this string.
		/// </summary>
		[Description("Validates the field after the ControlSource has been unbound."),
		Category("Data Binding")]
		public string ValidationExpression
		{
			get
			{
				return _ValidationExpression;
			}
			set
			{
				_ValidationExpression = value;
			}
		}
		private string _ValidationExpression = "";


		/// <summary>
		/// If true, the field validates that the value is not blank.
		/// </summary>
		[Description("Determines if this field can be left blank"),
		DefaultValue("false"),
		Category("Data Binding")]
		public bool IsRequired 
		{
			// The DefaultValue attribute is the string "false" while the property is a bool, so
			// the designer compares values of different types.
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
		/// Method that is called on change
		/// </summary>
		[Description("VFP Method that is fired the listbox selection is changed."),
		Category("Web Connection Events")]
		public string Change	
		{
			get
			{
				return _Change;
			}
			set
			{
				_Change = value;
			}
		}
		private string _Change = "";

 
		/// <summary>
		/// If this control item can be cached, specify the time for the cache. 0 = no caching
		/// </summary>
		[Description("If this control item can be cached specify the time for the cache. 0 means no caching"),
		DefaultValue(0)]
		public int CacheDuration
		{
			// Zero, the field's default, means no caching. The value is not checked for negatives.
			get{  return _CacheDuration; }
			set { _CacheDuration = value;  }
		} 
		private int _CacheDuration;

		/// <summary>
		/// The key to use in the cache
		/// </summary>
		[Description("If a CacheDuration is specified you can also specify a CacheKey to allow sharing the content of the control"),
		DefaultValue("")]
		public string CacheKey
		{
			// CacheKey is only meaningful when CacheDuration is non-zero.
			get{  return _CacheKey; }
			set { _CacheKey = value;  }
		} 
		private string _CacheKey = "";


 		/// <summary>
		/// Overridden to disable themes
		/// </summary>
		[Browsable(false)]
		public override bool EnableTheming
		{
			// Browsable(false) only hides the property from the designer's property grid. The
			// getter and setter pass straight through to the base, so runtime behavior is
			// unchanged.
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
 
		/// <summary>
		/// The data-source members are hidden from the grid because binding in this class goes
		/// through ControlSource, not the ASP.NET DataSource mechanism.
		/// </summary>
		[Browsable(false)]
		public override string DataMember
		{
			get
			{
				return base.DataMember;
			}
			set
			{
				base.DataMember = value;
			}
		} 
		[Browsable(false)]
		public override bool AppendDataBoundItems
		{
			get
			{
				return base.AppendDataBoundItems;
			}
			set
			{
				base.AppendDataBoundItems = value;
			}
		} 
		[Browsable(false)]
		public override string DataSourceID
		{
			get
			{
				return base.DataSourceID;
			}
			set
			{
				base.DataSourceID = value;
			}
		} 
	} // EOC
} // EON
