using System;
using System.Web;
using System.Web.SessionState;

namespace IG14TestControls
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// Invoked when application is started.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Application_Start(object sender, System.EventArgs e)
		{

		}
 
		/// <summary>
		/// Invoked when the application shuts down or recycles.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Application_End(object sender, System.EventArgs e)
		{

		}
        
		
		/// <summary>
		/// Invoked when an unhandled exception escapes the ASP.NET application.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Application_Error(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Invoked when ASP.NET session begins.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Session_Start(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Invoked when ASP.NET session ends.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Session_End(object sender, System.EventArgs e)
		{

		}
	}
}
