using System;
using System.Collections.Generic;
using Xunit;

namespace IG14TestControls.Tests
{
	/// <summary>
	/// Registering, logging in and out, and changing the password.
	/// </summary>
	public class AccountTests
	{
		private const string Wizard = "ctl00$MainContent$RegisterUser$";
		private const string LoginForm = "ctl00$MainContent$LoginUser$";
		private const string ChangeForm = "ctl00$MainContent$ChangeUserPassword$";

		/// <summary>
		/// A user name that no earlier run has taken.
		/// </summary>
		private static string NewUserName()
		{
			return "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		/// <summary>
		/// Fills in and sends Register.aspx, opened with the given ReturnUrl query, as a new visitor.
		/// </summary>
		private static Browser Register(string userName, string query)
		{
			return new Browser().Get("Account/Register.aspx" + query).Post(new Dictionary<string, string>
			{
				{ Wizard + "ctl02$UserName", userName },
				{ Wizard + "ctl02$Password", "Secret#1" },
				{ Wizard + "ctl02$ConfirmPassword", "Secret#1" },
				{ Wizard + "ctl02$Email", Guid.NewGuid().ToString("N") + "@example.com" },
				{ Wizard + "CustomNavigationTemplateContainerID0$StepNextButtonButton", "Create User" },
			});
		}

		/// <summary>
		/// Fills in and sends Login.aspx.
		/// </summary>
		private static Browser LogIn(string userName, string password)
		{
			return new Browser().Get("Account/Login.aspx").Post(new Dictionary<string, string>
			{
				{ LoginForm + "UserName", userName },
				{ LoginForm + "Password", password },
				{ LoginForm + "LoginButton", "Log In" },
			});
		}

		/// <summary>
		/// A new user is created, signed in and sent to the local ReturnUrl.
		/// </summary>
		[Fact]
		public void RegisterSignsInAndReturns()
		{
			string userName = NewUserName();
			Browser browser = Register(userName, "?ReturnUrl=%2fAbout.aspx");
			Assert.Equal(new[] { "/About.aspx" }, browser.Redirects);
			Assert.True(browser.SignedIn);
			Assert.Contains(userName, browser.Html);
		}

		/// <summary>
		/// A ReturnUrl that is not local sends the new user to the site root.
		/// </summary>
		[Theory]
		[InlineData("//example.com/x"), InlineData("/\\example.com/x"), InlineData("http://example.com/x"), InlineData(" /About.aspx")]
		public void RegisterRefusesNonLocalReturnUrl(string returnUrl)
		{
			Browser browser = Register(NewUserName(), "?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
			Assert.Equal(new[] { "/" }, browser.Redirects);
			Assert.True(browser.SignedIn);
		}

		/// <summary>
		/// A taken user name shows the wizard's error and signs nobody in.
		/// </summary>
		[Fact]
		public void RegisterRefusesTakenName()
		{
			string userName = NewUserName();
			Register(userName, "");
			Browser browser = Register(userName, "");
			Assert.Empty(browser.Redirects);
			Assert.Contains("Please enter a different user name.", browser.Html);
			Assert.False(browser.SignedIn);
		}

		/// <summary>
		/// The right password signs in; a wrong one shows the failure text.
		/// </summary>
		[Fact]
		public void LogInChecksThePassword()
		{
			string userName = NewUserName();
			Register(userName, "");
			Assert.True(LogIn(userName, "Secret#1").SignedIn);
			Browser browser = LogIn(userName, "Wrong#1");
			Assert.False(browser.SignedIn);
			Assert.Contains("Your login attempt was not successful.", browser.Html);
		}

		/// <summary>
		/// The Register link carries the ReturnUrl, query string and all, in one parameter.
		/// </summary>
		[Fact]
		public void LoginRegisterLinkCarriesReturnUrl()
		{
			string html = new Browser().Get("Account/Login.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2").Html;
			Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2\"", html);
		}

		/// <summary>
		/// Anonymous visitors are sent to log in; a signed-in user changes the password, after
		/// which only the new one logs in.
		/// </summary>
		[Fact]
		public void ChangePasswordNeedsSignInAndReplacesThePassword()
		{
			Assert.StartsWith("/Account/Login.aspx?ReturnUrl=", new Browser().Get("Account/ChangePassword.aspx").Redirects[0]);

			string userName = NewUserName();
			Browser browser = Register(userName, "").Get("Account/ChangePassword.aspx").Post(new Dictionary<string, string>
			{
				{ ChangeForm + "ChangePasswordContainerID$CurrentPassword", "Secret#1" },
				{ ChangeForm + "ChangePasswordContainerID$NewPassword", "Secret#2" },
				{ ChangeForm + "ChangePasswordContainerID$ConfirmNewPassword", "Secret#2" },
				{ ChangeForm + "ChangePasswordContainerID$ChangePasswordPushButton", "Change Password" },
			});
			browser.Post(new Dictionary<string, string> { { ChangeForm + "SuccessContainerID$ContinuePushButton", "Continue" } });
			Assert.Equal(new[] { "/Account/ChangePasswordSuccess.aspx" }, browser.Redirects);
			Assert.Contains("Your password has been changed.", browser.Html);
			Assert.True(LogIn(userName, "Secret#2").SignedIn);
			Assert.False(LogIn(userName, "Secret#1").SignedIn);
		}

		/// <summary>
		/// The master's LoginStatus logs out, and the Log In link shows again.
		/// </summary>
		[Fact]
		public void LogOutThroughTheMaster()
		{
			Browser browser = Register(NewUserName(), "");
			Assert.DoesNotContain(">Log In</a>", browser.Html);
			browser.Click("Logout");
			Assert.False(browser.SignedIn);
			Assert.Contains(">Log In</a>", browser.Html);
		}
	}
}
