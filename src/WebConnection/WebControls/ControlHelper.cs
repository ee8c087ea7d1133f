using System;
using System.Web.UI;
using System.Web.UI.Design;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// Design time helper functions for the controls.
	/// </summary>
	public class ControlHelper
	{
		/// <summary>
		/// Maps a Url that might contain the ~ references to the web into a 
		/// physical path that starts with a drive letter.
		/// 
		/// I couldn't find this function anywhere as a static so I ended up 
		/// using the same method as ASP.Net does for the server controls which 
		/// is to use the IWebApplication service to retrieve a project item
		/// (ie. an item from the web project) and from it map the path 
		/// to a physical path.
		/// </summary>
		/// <param name="imageUrl"></param>
		/// <param name="control"></param>
		/// <returns></returns>
		public static string GetImageUrl(string imageUrl, Control control) 
		{
			// imageUrl must not be null, since StartsWith is called on it. Any URL without a
			// leading "~" is returned unchanged, without a project lookup.
			if (!imageUrl.StartsWith("~"))
				return imageUrl; 
          
			// *** This must be a project item so resolve the image reference to a physical path
			IWebApplication webApp = (IWebApplication) control.Site.GetService (typeof(IWebApplication) );
			
			// *** Check to make sure the url is part of the project so it can be mapped
			IProjectItem item = webApp.GetProjectItemFromUrl(imageUrl);
			// URLs that start with "~" but are not in the project fall through and come back
			// unchanged.
			if (item!=null)
				return item.PhysicalPath;
			
			return imageUrl;
		}
	}
}
