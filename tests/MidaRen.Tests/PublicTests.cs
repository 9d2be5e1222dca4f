/*
 * Exercises the visitor pages: search, whisper messages, the index sidebar, address bans and the
 * board lock, and help. Each test rebuilds the database first and sets up content through the
 * Write page and the admin pages before reading the public output.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace MidaRen.Tests
{
	[Collection("site")]
	public class PublicTests
	{
		private readonly Browser browser;

		public PublicTests(Site site)
		{
			site.Reset();
			browser = new Browser(site);
		}

		[Fact]
		public void SearchListsJustTheMatchingMessage()
		{
			browser.Write("张三", "春天的花", "内容一");
			browser.Write("李四", "夏天的雨", "内容二");

			browser.Get("Search.aspx");
			string found = browser.Post("Button1", "TextBox1", "春天");
			Assert.Contains("内容一", found);
			Assert.DoesNotContain("内容二", found);

			browser.Get("Search.aspx");
			found = browser.Post("Button1", "TextBox1", "李四");
			Assert.Contains("内容二", found);
			Assert.DoesNotContain("内容一", found);

			// The search text holds a space and an ampersand, and only the third message's title
			// matches it, so one result proves both are matched literally.
			browser.Write("王五", "春天 & 夏天", "内容三");
			browser.Get("Search.aspx");
			Assert.Contains("一共1条留言", browser.Post("Button1", "TextBox1", "& 夏"));
			browser.Login();
			browser.Post("Button1", "TextBox7", "1");
			browser.Get("index.aspx?querystring=" + Uri.EscapeDataString("春天"));
			// The link is site-rooted and HTML-encoded, so the leading slash is dropped for
			// Site.Url and the entities are decoded before the request.
			string next = Regex.Match(browser.Html, "id=\"lnkNext\" href=\"/([^\"]*)\"").Groups[1].Value;
			// With one message per page, the newest match is on page 1, so the next link, which
			// keeps the search, leads to the first message.
			Assert.Contains("内容一", browser.Get(WebUtility.HtmlDecode(next)));
			Assert.Contains("一共2条留言", browser.Html);
		}

		[Fact]
		public void WhisperReplyOpensWithItsCode()
		{
			// CheckBox1 marks a whisper with the code in TextBox6, whose ampersand checks the URL
			// encoding later, and the markup in the title checks escaping.
			browser.Write("张三", "<i>悄悄话</i>", "秘密内容", "CheckBox1", "on", "TextBox6", "a&c");
			Assert.DoesNotContain("秘密内容", browser.Get("index.aspx"));
			Assert.Contains("未被回复", browser.Html);
			browser.Login();
			browser.Get("Reply.aspx?ID=1");
			browser.Post("Button1", "Summary", "秘密回复");

			browser.Get("index.aspx");
			Assert.Contains("已被回复", browser.Html);
			Assert.Contains("alert('查看码错误,无法查看')", browser.Post(browser.Names("Button1")[0], browser.Names("TextBox1")[0], "xyz"));
			browser.Get("index.aspx");
			// The right code opens the reply window, with the ampersand in the code encoded as
			// %26.
			Assert.Contains("window.open('whisperreply.aspx?ID=1&Password=a%26c'", browser.Post(browser.Names("Button1")[0], browser.Names("TextBox1")[0], "a&c"));

			string whisper = browser.Get("whisperreply.aspx?ID=1&Password=a%26c");
			Assert.Contains("秘密内容", whisper);
			Assert.Contains("&lt;i&gt;悄悄话", whisper);
			Assert.Contains("秘密回复", whisper);
		}

		[Fact]
		public void SidebarListsRepliesUnrepliedAndAnnouncements()
		{
			browser.Write("张三", "甲", "内容甲");
			browser.Write("张三", "乙", "内容乙");
			// Pauses over a second keep the write and reply times distinct, because the stored
			// times are kept to whole seconds.
			Thread.Sleep(1100);
			browser.Write("张三", "丙", "内容丙");
			Thread.Sleep(1100);
			browser.Write("张三", "丁", "内容丁");
			browser.Login();
			browser.Get("Reply.aspx?ID=2");
			browser.Post("Button1", "Summary", "回复乙");
			Thread.Sleep(1100);
			browser.Get("Reply.aspx?ID=1");
			browser.Post("Button1", "Summary", "回复甲");
			browser.Get("Admin_bulletin.aspx");
			browser.Post("Button1", "TextBox2", "公告一", "Summary", "公告内容");

			string index = browser.Get("index.aspx");
			// Each section is cut from inside the one before, so each IndexOf below checks both
			// order and which list a title is in.
			string replied = index.Substring(index.IndexOf("最新回复"));
			string unreplied = replied.Substring(replied.IndexOf("未回复留言"));
			string announced = unreplied.Substring(unreplied.IndexOf("最新公告"));
			// The later reply to the first message lists it above the second message, and
			// unreplied messages also run newest first.
			Assert.True(replied.IndexOf(">甲<") < replied.IndexOf(">乙<") && replied.IndexOf(">乙<") < replied.IndexOf("未回复留言"));
			Assert.True(unreplied.IndexOf(">丁<") < unreplied.IndexOf(">丙<") && unreplied.IndexOf(">丙<") < unreplied.IndexOf("最新公告"));
			// The reply date appears as month/day without zero padding.
			Assert.Contains("(" + DateTime.Now.Month + "/" + DateTime.Now.Day + ")", replied);
			Assert.Contains("公告一", announced);

			string answer = browser.Get("Admin_answer.aspx?ID=2");
			Assert.Contains("内容乙", answer);
			Assert.Contains("回复乙", answer);
			// Message 3 has no reply, so its answer page lacks the reply heading.
			Assert.DoesNotContain("回复（", browser.Get("Admin_answer.aspx?ID=3"));
		}

		[Fact]
		public void BannedAddressAndLockKeepVisitorsOut()
		{
			browser.Write("张三", "早先的留言", "内容");
			browser.Login();
			// The banned list holds two entries, including localhost, and the index then redirects
			// to the error page with errorid=1.
			browser.Post("Button1", "TextBox10", "10.0.0.1, localhost");
			Assert.Contains("对不起，您的IP无法访问", browser.Get("index.aspx"));
			Assert.Equal("?errorid=1", browser.Address.Query);
			browser.Get("Write.aspx");
			Assert.EndsWith("/Error.aspx", browser.Address.AbsolutePath);

			browser.Get("Admin_Main.aspx");
			// Clearing the ban and setting RadioButtonList1 to 1 locks the board: writing gives
			// errorid=2, yet the index still lists old messages.
			browser.Post("Button1", "TextBox10", "", "RadioButtonList1", "1");
			Assert.Contains("对不起，留言板已锁定，您暂时无法留言", browser.Get("Write.aspx"));
			Assert.Equal("?errorid=2", browser.Address.Query);
			Assert.Contains("早先的留言", browser.Get("index.aspx"));
		}

		[Fact]
		public void HelpShowsTheSiteName()
		{
			Assert.Contains("<title>MidaRen留言板</title>", browser.Get("help.aspx"));
		}
	}
}
