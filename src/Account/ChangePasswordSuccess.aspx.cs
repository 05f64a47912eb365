using System;
using System.Web;
using System.Web.Security;

namespace IG14TestControls.Account
{
	/// <summary>
	/// Summary description for ChangePasswordSuccess.
	/// </summary>
	public class ChangePasswordSuccess : System.Web.UI.Page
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
