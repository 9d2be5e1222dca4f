using System.Net;
using System.Text.RegularExpressions;

namespace MidaRen.Tests
{
	// Drives the site as a browser does: keeps cookies, follows redirects, posts a page's form back with its fields
	public class Browser
	{
		public string Html;
		private readonly Site site;
		private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
		public Uri Address;

		public Browser(Site site)
		{
			this.site = site;
		}

		public string Get(string page)
		{
			return Read(client.GetAsync(site.Url(page)).Result);
		}

		// posts the form back as it stands, with the given fields changed and the named button pressed
		public string Post(string button, params string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
			{
				string type = Attribute(input.Value, "type");
				// Skipped as a browser skips them: unpressed buttons and unchecked radios or
				// checkboxes. A checked checkbox without a value sends "on".
				if (type == "submit" || type == "reset" || (type == "radio" || type == "checkbox") && !input.Value.Contains("checked"))
					continue;
				form[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
			}
			// A newline right after the opening tag is dropped, as HTML parsing drops it.
			foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>\\n?(.*?)</textarea>", RegexOptions.Singleline))
				form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
			// Fields come in name and value pairs; a null value removes the field.
			for (int i = 0; i < fields.Length; i += 2)
				if (fields[i + 1] == null)
					form.Remove(fields[i]);
				else
					form[fields[i]] = fields[i + 1];
			// The pressed button's name in the form is what raises its Click on the page.
			form[button] = "";
			// The action is resolved against the current address, which after redirects is the
			// final page.
			string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
			return Read(client.PostAsync(new Uri(Address, action), new FormUrlEncodedContent(form)).Result);
		}

		// the posted names of the inputs with this id, one for each item of a list
		public string[] Names(string id)
		{
			// The inputs of list items carry their containers' ids before a "$" and then the id.
			return Regex.Matches(Html, "name=\"([^\"]*\\$" + id + ")\"").Select(m => m.Groups[1].Value).ToArray();
		}

		public string Write(string name, string title, string text, params string[] fields)
		{
			Get("Write.aspx");
			return Post("Button1", new[] { "TextBox1", name, "TextBox5", title, "Summary", text }.Concat(fields).ToArray());
		}

		// a visitor without the admin's session, holding the page that this browser shows
		public Browser Stranger()
		{
			// A new HttpClient with its own cookie container, so no session comes along.
			return new Browser(site) { Html = Html, Address = Address };
		}

		public string Login()
		{
			Get("Admin_Login.aspx");
			return Post("Button1", "TextBox1", "admin", "TextBox2", "admin");
		}

		private string Read(HttpResponseMessage response)
		{
			// After redirects, this is the address of the final page.
			Address = response.RequestMessage.RequestUri;
			Html = response.Content.ReadAsStringAsync().Result;
			// Fails the test on an error status, with the page as the message.
			Xunit.Assert.True(response.IsSuccessStatusCode, Html);
			return Html;
		}

		private static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
		}
	}
}
