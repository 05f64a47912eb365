using System;

namespace IG14TestControls
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : System.Web.UI.Page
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
