/*
 * Runs the site end to end: one Site fixture starts the FastCGI server and nginx before the
 * SiteTests run and stops them afterwards. Each test drives the pages over HTTP, and Login posts
 * the start page's form back with its hidden state fields. Redirect turns the 302 answer into a
 * page name, so the tests compare where each attempt lands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace UCLogin.Tests
{
	/// <summary>
	/// Starts the site as ./start does: fastcgi-mono-server4 on src/ and nginx in front of it.
	/// </summary>
	public sealed class Site : IDisposable
	{
		public const string Url = "http://127.0.0.1:8080/";

		/// <summary>
		/// A fresh directory for this run, given to nginx as its prefix and deleted recursively in
		/// Dispose.
		/// </summary>
		private readonly string run = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());

		private readonly List<Process> processes = new List<Process> ();

		public Site ()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries to the first directory holding nginx.conf; the
			// trailing slash is trimmed because otherwise GetDirectoryName would only strip it and
			// return the same directory.
			while (!File.Exists (Path.Combine (root, "nginx.conf")))
				root = Path.GetDirectoryName (root.TrimEnd ('/'));
			Directory.CreateDirectory (Path.Combine (run, "tmp"));
			Start ("fastcgi-mono-server4", "/applications=/:" + Path.Combine (root, "src") + " /socket=tcp:127.0.0.1:9000");
			Start ("nginx", "-p " + run + " -e stderr -c " + Path.Combine (root, "nginx.conf"));
			var client = new HttpClient ();
			// The first request compiles the pages; the tests fail on their own if it never answers.
			for (var until = DateTime.Now.AddMinutes (2); DateTime.Now < until; Thread.Sleep (500)) {
				try {
					// .Result wraps a refused connection in AggregateException, which is swallowed
					// so polling goes on every 500 ms until an OK or two minutes pass.
					if (client.GetAsync (Url + "WebForm1.aspx").Result.StatusCode == HttpStatusCode.OK)
						return;
				} catch (AggregateException) {
				}
			}
		}

		private void Start (string file, string arguments)
		{
			processes.Add (Process.Start (new ProcessStartInfo (file, arguments) { UseShellExecute = false }));
		}

		public void Dispose ()
		{
			// nginx's master stops its workers on TERM; a KILL would leave them serving.
			foreach (var p in processes) {
				Process.Start ("kill", p.Id.ToString ()).WaitForExit ();
				p.WaitForExit ();
			}
			// Deleted only after every process has exited, so nothing is still writing into it.
			Directory.Delete (run, true);
		}
	}

	/// <summary>
	/// xUnit builds one Site for all tests of this class, while each test gets a new instance and
	/// so a new client.
	/// </summary>
	public class SiteTests : IClassFixture<Site>
	{
		/// <summary>
		/// Redirects are not followed, so Redirect sees the 302 itself; the default handler keeps
		/// cookies, which carries what the site sets on to later requests of the same test.
		/// </summary>
		private readonly HttpClient client = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri (Site.Url) };

		private string Get (string page)
		{
			return client.GetAsync (page).Result.Content.ReadAsStringAsync ().Result;
		}

		private string Redirect (HttpResponseMessage response)
		{
			Assert.Equal (HttpStatusCode.Found, response.StatusCode);
			return response.Headers.Location.OriginalString.TrimStart ('/');
		}

		private string Login (string userName, string password)
		{
			string form = Get ("WebForm1.aspx");
			// Pulls the value of a hidden input from the freshly fetched form, so every post sends
			// the state that page issued.
			Func<string, string> hidden = name => Regex.Match (form, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
			var fields = new FormUrlEncodedContent (new Dictionary<string, string> {
				{ "__VIEWSTATE", hidden ("__VIEWSTATE") },
				{ "__EVENTVALIDATION", hidden ("__EVENTVALIDATION") },
				{ "Login1$tbUserName", userName },
				{ "Login1$tbPassword", password },
				{ "Login1$LoginButton", "Login" },
			});
			return Redirect (client.PostAsync ("WebForm1.aspx", fields).Result);
		}

		[Fact]
		public void StartPageShowsTheLoginControl ()
		{
			string page = Get ("WebForm1.aspx");
			Assert.Contains ("name=\"Login1$tbUserName\"", page);
			Assert.Contains ("type=\"password\" name=\"Login1$tbPassword\"", page);
			Assert.Contains ("value=\"Login\"", page);
		}

		[Fact]
		public void RightPairLeadsToTheWelcomePage ()
		{
			Assert.Equal ("Welcom.aspx", Login ("USERNAME", "Password"));
			Assert.Contains ("Welcome!", Get ("Welcom.aspx"));
		}

		[Fact]
		public void WrongPairOrEmptyFieldsLeadToTheErrorPage ()
		{
			// The right letters with the case swapped must fail; after that failure Welcom.aspx
			// still sends the visitor back to the start page.
			Assert.Equal ("ErrorPage.aspx", Login ("Username", "password"));
			Assert.Contains ("user name or password was wrong", Get ("ErrorPage.aspx"));
			Assert.Equal ("WebForm1.aspx", Redirect (client.GetAsync ("Welcom.aspx").Result));
			Assert.Equal ("ErrorPage.aspx", Login ("", ""));
		}

		[Fact]
		public void WelcomePageSendsVisitorsToTheStartPage ()
		{
			Assert.Equal ("WebForm1.aspx", Redirect (client.GetAsync ("Welcom.aspx").Result));
		}
	}
}
