using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Westwind.WebConnection.WebControls
{
	/// <summary>
	/// Error information for the hover panel.
	/// </summary>
	[Serializable]
	public class wwHoverPanelException
	{
		/// <summary>
		/// Determines whether the a callback or a an Http Error occurred
		/// </summary>
		public bool isCallbackError = true;

		/// <summary>
		/// The message to show in the error display window
		/// </summary>
		public string message = "";
	}
}
