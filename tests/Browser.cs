using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace IG14TestControls.Tests
{
	/// <summary>
	/// One visitor of the site under test (SITE_URL): keeps its cookies, follows redirects and
	/// posts forms back with their hidden fields, as a browser does.
	/// </summary>
	public class Browser
	{
		/// <summary>
		/// The root of the site under test.
		/// </summary>
		public static readonly Uri Root = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090/");

		private readonly CookieContainer _cookies = new CookieContainer();
		private readonly HttpClient _client;

		/// <summary>
		/// The address of the page last shown.
		/// </summary>
		public Uri Url;

		/// <summary>
		/// The HTML of the page last shown.
		/// </summary>
		public string Html;

		/// <summary>
		/// The redirects that the last request went through.
		/// </summary>
		public List<string> Redirects = new List<string>();

		/// <summary>
		/// Creates a visitor with no cookies.
		/// </summary>
		public Browser()
		{
			_client = new HttpClient(new HttpClientHandler { CookieContainer = _cookies, AllowAutoRedirect = false });
		}

		/// <summary>
		/// Whether the forms authentication cookie is set.
		/// </summary>
		public bool SignedIn
		{
			get { return _cookies.GetCookies(Root).Cast<Cookie>().Any(c => c.Name == ".MONOAUTH" && c.Value != ""); }
		}

		/// <summary>
		/// Opens a page by its path.
		/// </summary>
		public Browser Get(string path)
		{
			Redirects.Clear();
			return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Root, path)));
		}

		/// <summary>
		/// Posts the page's form with its hidden fields and the given fields.
		/// </summary>
		public Browser Post(IDictionary<string, string> fields)
		{
			Dictionary<string, string> form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
				.ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			foreach (KeyValuePair<string, string> field in fields)
				form[field.Key] = field.Value;
			string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value);
			Redirects.Clear();
			return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(form) });
		}

		/// <summary>
		/// Follows a javascript:__doPostBack link whose text is given.
		/// </summary>
		public Browser Click(string text)
		{
			Match link = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\">" + Regex.Escape(text) + "</a>");
			Assert.True(link.Success, "no postback link " + text);
			return Post(new Dictionary<string, string> { { "__EVENTTARGET", link.Groups[1].Value }, { "__EVENTARGUMENT", link.Groups[2].Value } });
		}

		/// <summary>
		/// Sends a request and follows its redirects.
		/// </summary>
		private Browser Send(HttpRequestMessage request)
		{
			HttpResponseMessage response = _client.SendAsync(request).Result;
			Url = request.RequestUri;
			if ((int)response.StatusCode == 302)
			{
				Uri location = new Uri(Url, response.Headers.Location);
				Redirects.Add(location.PathAndQuery);
				return Send(new HttpRequestMessage(HttpMethod.Get, location));
			}
			Html = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + Url + "\n" + Html);
			return this;
		}
	}
}
