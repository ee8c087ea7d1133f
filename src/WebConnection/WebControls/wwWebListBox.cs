using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// Used for binding controls that don't support
	/// the DataBinder mechanism.
	/// 
	/// Used for Combo Boxes primarily.
	/// </summary>

	[ToolboxData("<{0}:wwWebListBox runat='server' />"),
	DefaultProperty("SelectedValue"),
	ToolboxBitmap(typeof(ListBox))
	]
	public class wwWebListBox : ListBox
	{
		/// <summary>
		/// Optional text for item at the end of the list - Value
		/// </summary>
		[Category("Data"),
		Description("Value for an item added at the end of the list")]
		public string LastItemValue
		{
			// Same stored-only pattern as the drop-down list: nothing in this class inserts a
			// first or last item.
			get { return _LastItemValue;  }
			set { _LastItemValue = value;  }
		}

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
		[Category("Data"),Description("Value for an item added at the beginning of the list")]
		public string FirstItemValue
		{
			get { return _FirstItemValue;  }
			set { _FirstItemValue = value;  }
		}

		private string _FirstItemValue = "";
     	  
		/// <summary>
		/// Optional text for item at the beginning of the list - Display text.
		/// </summary>
		[Category("Data"),Description("Text for an item added at the beginning of the list")]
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
		/// Formatting of the value to display in the Textbox.
		/// Use a format string as <=99.99? Or a UDF (=udfName)
		/// </summary>
		[Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string."),
		DefaultValue(""),
		Category("Data Binding")]
		public string ControlSourceFormat 
		{
			// The "=" prefix selects a function expression instead of a VFP format string.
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
		/// Used for binding to any of the following data sources:
		/// 
		/// Form Properties
		/// FoxPro Variables
		/// UDFs
		/// WWStablieClass entities
		/// 
		/// Determines both the source for the data and its ultimate
		/// destination. The data retrieved from this source is used for
		/// display purposes and the result of the entered data is also
		/// written back to this source.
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
			// The DefaultValue attribute and the field initializer must agree, or TwoWay will be
			// written into the markup explicitly.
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
		[Description("Determines if this field can be left blank. Triggered when SelectedValue is empty"),
		DefaultValue("false")]
		public bool IsRequired 
		{
			// Unlike the drop-down list, this IsRequired carries no Category, so the grid lists it
			// under Misc.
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
			// Zero means no caching.
			get{  return _CacheDuration; }
			set { _CacheDuration = value;  }
		} 
		private int _CacheDuration;

		/// <summary>
		/// The key to use in the cache. Simply a string that maps to a unique cached item
		/// </summary>
		[Description("If a CacheDuration is specified you can also specify a CacheKey to allow sharing the content of the control"),
		DefaultValue("")]
		public string CacheKey
		{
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
			// The overrides below change only designer visibility; every accessor delegates to the
			// base unchanged.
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
		/// AppendDataBoundItems and the data-source members are hidden because list content is
		/// expected to come from ControlSource binding.
		/// </summary>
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
