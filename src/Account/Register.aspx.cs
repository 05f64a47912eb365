/*
 * Reads ReturnUrl from the query string and keeps it as the wizard's continue destination only if
 * IsLocalUrl accepts it. After the wizard creates a user, it signs that user in with a
 * non-persistent cookie and redirects, falling back to "~/".
 */
using System;
using System.Web;
using System.Web.Security;

namespace IG14TestControls.Account
{
	/// <summary>
	/// Summary description for Register.
	/// </summary>
	public class Register : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.CreateUserWizard RegisterUser;
		protected System.Web.UI.WebControls.CreateUserWizardStep RegisterUserWizardStep;

		/// <summary>
		/// Initializes the web form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string returnUrl = Request.QueryString["ReturnUrl"];
			if (IsLocalUrl(returnUrl))
			{
				RegisterUser.ContinueDestinationPageUrl = returnUrl;
			}
		}

		protected void RegisterUser_CreatedUser(object sender, EventArgs e)
		{
			FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);
            
			string continueUrl = RegisterUser.ContinueDestinationPageUrl;
			// Checked again because the destination keeps any value it had when Page_Load rejected
			// the query string.
			if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl))
			{
				continueUrl = "~/";
			}
			Response.Redirect(continueUrl);
		}

		private static bool IsLocalUrl(string url)
		{
			if (String.IsNullOrEmpty(url) || Char.IsWhiteSpace(url[0]))
				return false;
			foreach (char c in url)
			{
				if (Char.IsControl(c))
					return false;
			}
			if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
				return false;
			Uri uri;
			return Uri.TryCreate(url, UriKind.Relative, out uri);
		}
	}
}
