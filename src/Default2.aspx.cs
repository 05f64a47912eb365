using System;

namespace IG14TestControls
{
	/// <summary>
	/// Summary description for Default2.
	/// </summary>
	public class Default2 : System.Web.UI.Page
	{
		/// <summary>
		/// Initializes the web form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
