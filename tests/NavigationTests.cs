using System.Text.RegularExpressions;
using Xunit;

namespace IG14TestControls.Tests
{
	/// <summary>
	/// The content pages within the master, and the webNavigation bar.
	/// </summary>
	public class NavigationTests
	{
		/// <summary>
		/// Every content page renders its title inside the master with the bar and the menu.
		/// </summary>
		[Theory]
		[InlineData("Default"), InlineData("Default1"), InlineData("Default2"), InlineData("Main"), InlineData("About")]
		[InlineData("AnotherPage"), InlineData("AnotherPage1"), InlineData("AnotherPage1a"), InlineData("AnotherPage2"), InlineData("AnotherPage2a")]
		public void ContentPageOpensWithinTheMaster(string page)
		{
			string html = new Browser().Get(page + ".aspx").Html;
			Assert.Matches("<title>\\s*" + page + "\\s*</title>", html);
			Assert.Contains("<h2>" + page + "</h2>", html);
			Assert.Contains("id=\"ctl00_webNavigation\"", html);
			Assert.Contains("id=\"ctl00_NavigationMenu\"", html);
		}

		/// <summary>
		/// An item whose Value is a page redirects there, and that page shows the item selected,
		/// linked and styled, inside a styled group: the state came back from the session.
		/// </summary>
		[Fact]
		public void SelectingAPageItemRedirectsAndTheBarShowsIt()
		{
			Browser browser = new Browser().Get("Default.aspx").Click("Main");
			Assert.Equal(new[] { "/Main.aspx" }, browser.Redirects);
			Assert.Contains("<li class=\"igeb_Item igeb_ItemSelected\" aria-selected=\"true\"><a href=\"/Main.aspx\">Main</a></li>", browser.Html);
			Assert.Contains("<li class=\"igeb_Group igeb_GroupSelected\" aria-selected=\"true\"><a href=\"javascript:__doPostBack(&#39;ctl00$webNavigation&#39;,&#39;0&#39;)\">Home</a>", browser.Html);
		}

		/// <summary>
		/// The item with an empty Value only selects and expands; a leaf two levels below it is
		/// then reached, and its group is styled from the deep selection.
		/// </summary>
		[Fact]
		public void ItemWithoutValueStaysOnThePageAndExpands()
		{
			Browser browser = new Browser().Get("About.aspx");
			Assert.DoesNotContain(">AnotherPage</a>", browser.Html);

			browser.Click("Other Pages");
			Assert.Empty(browser.Redirects);
			Assert.Contains("<h2>About</h2>", browser.Html);
			Assert.Matches("<li aria-selected=\"true\"><a [^>]*>Other Pages</a><ul>\\s*<li><a [^>]*>AnotherPage</a>", browser.Html);

			browser.Click("AnotherPage2");
			Assert.Equal(new[] { "/AnotherPage2.aspx" }, browser.Redirects);
			browser.Click("AnotherPage2a");
			Assert.Equal(new[] { "/AnotherPage2a.aspx" }, browser.Redirects);
			Assert.Contains("<li class=\"igeb_Item igeb_ItemSelected\" aria-selected=\"true\"><a href=\"/AnotherPage2a.aspx\">AnotherPage2a</a>", browser.Html);
			Assert.Matches("<li class=\"igeb_Group igeb_GroupSelected\" aria-selected=\"true\"><a [^>]*>More</a>", browser.Html);
			Assert.Single(Regex.Matches(browser.Html, "aria-selected=\"true\"><a href=\"/"));
		}
	}
}
