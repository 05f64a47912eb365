using System;
using System.Web;
using System.Web.Security;

namespace IG14TestControls.Account
{
	/// <summary>
	/// Summary description for Login
	/// </summary>
	public class Login : System.Web.UI.Page
	{
		/// <summary>
		/// Points the user at registration, carrying along the page they were sent from so sign-up
		/// can return them there.
		/// </summary>
		protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
		protected System.Web.UI.WebControls.Login LoginUser;

		/// <summary>
		/// Initializes the web form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The return URL is encoded so that its own query string stays inside this single
			// parameter; a missing value becomes an empty parameter.
			RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
		}
	}
}
