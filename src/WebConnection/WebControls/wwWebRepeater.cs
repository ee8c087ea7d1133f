using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// Repeater control
	/// </summary>
	[ToolboxData("<{0}:wwWebRepeater runat='server'>\r\n<ItemTemplate>\r\n\r\n</ItemTemplate>\r\n</{0}:wwWebRepeater>"),
	ToolboxBitmap(typeof(Repeater))
	]
	public class wwWebRepeater : Repeater
	{

		/// <summary>
		/// Property: MaxItems
		/// 
		/// Specifies the Max Rows to display in the list - if the 
		/// data bound data source has more items no additional rows will be
		/// displayed beyond this count.
		/// 
		/// </summary>
		[Description("Maximum Items to display in the list"),
		DefaultValue(0)]
		public int MaxItems
		{
			// Zero, the default, is stored as is. This class does not enforce the limit, so it
			// applies only where the value is read.
			get { return _MaxItems;  }
			set { _MaxItems = value;  }
		}
		private int _MaxItems;



		/// <summary>
		/// Property: NoDataHtml
		/// 
		/// Optional Text to display when there are no data rows returned
		/// with this query.
		/// 
		/// This gives you a chance to show something other than an empty
		/// grid.
		/// 
		/// </summary>
		[Description("Optional text/html to display when there is no data available"),
		DefaultValue("")]
		public string NoDataHtml
		{
			// Stored HTML is not encoded here; whatever renders it decides on encoding.
			get
			{
				return _NoDataHtml;
			}
			set
			{
				_NoDataHtml = value;
			}
		}
		private string _NoDataHtml ="";

		
  
		/// <summary>
		/// Renders a placeholder when no ItemTemplate is defined
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{		
			// When no ItemTemplate exists, the bracketed ID is written in its place so the control
			// stays visible and identifiable on the design surface. Header, footer and items are
			// then not rendered at all.
			if (ItemTemplate == null)
			{
				// If ID is null, the concatenation yields "[]".
				writer.Write( "<div style='width:40'>[" + this.ID + "]</div>" );
				return;
			}

			base.Render (writer);
		}



	    /// <summary>
		/// Event that gets fired when a new item is about to be rendered immediately
		/// after the item is loaded.
		/// </summary>
		[Description("Event that gets fired when a new item is about to be rendered immediately after the item is loaded."),
		Category("Web Connection Events"),
		DefaultValue("")]
		public string ItemChanged
		{
			// ItemChanged and ItemDataBind hold handler method names as strings. They are not .NET
			// events, and nothing in this class invokes them.
			get
			{
				return _ItemChanged; 
			}
			
			set
			{
				_ItemChanged = value; 
			}
		}
		private string _ItemChanged = "";



		/// <summary>
		/// Event that gets fired when an item is bound to the Template. Fired after the DataBind()
		/// of the template and so allows overriding of databound values.
		/// </summary>
		[Description("Event that gets fired when an item is bound to the template. Fired after the DataBind() of the template and so allows overriding of databound values."),
		Category("Web Connection Events"),
		DefaultValue("")]
		public string ItemDataBind
		{
			get
			{
				return _ItemDataBind; 
			}
			
			set
			{
				_ItemDataBind = value; 
			}
		}
		private string _ItemDataBind = "";

 		/// <summary>
 		/// Hidden from the grid; the accessors still reach the base.
 		/// </summary>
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

	} // EOC
}
