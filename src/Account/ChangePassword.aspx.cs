using System;
using System.Web;  
using System.Web.Security;

namespace IG14TestControls.Account
{
	/// <summary>
	/// Summary description for ChangePassword
	/// </summary>
	public class ChangePassword : System.Web.UI.Page
	{
		/// <summary>
		/// The ChangePassword control performs the change through the membership provider, and this
		/// page adds no logic of its own.
		/// </summary>
		protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;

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
