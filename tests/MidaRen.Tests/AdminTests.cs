/*
 * Drives the admin pages over HTTP through a Browser against the shared Site, then checks that the
 * public pages show what was saved. xUnit builds the class anew for each test, so each test starts
 * on a freshly reset database. A Post always reads its form from the page fetched last, so each
 * test loads a page before it posts. Stranger() copies that page into a browser without the
 * admin's cookie, so its post shows that a form sent without a login changes nothing.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace MidaRen.Tests
{
	[Collection("site")]
	public class AdminTests
	{
		private readonly Site site;
		private readonly Browser browser;

		public AdminTests(Site site)
		{
			// The database file is shared by every test in the collection, so it is rebuilt here
			// before this test's browser makes any request.
			site.Reset();
			this.site = site;
			browser = new Browser(site);
		}

		[Fact]
		public void LoginGuardsTheAdminPages()
		{
			browser.Get("Admin_Index.aspx");
			// The browser follows redirects, so an unauthenticated request for the admin list ends
			// on the login page.
			Assert.EndsWith("/Admin_Login.aspx", browser.Address.AbsolutePath);

			Assert.Contains("alert('密码有误！')", browser.Post("Button1", "TextBox1", "admin", "TextBox2", "wrong"));
			Assert.EndsWith("/Admin_Login.aspx", browser.Address.AbsolutePath);

			// A correct login lands on the settings page, whose site-name field still holds the
			// default name.
			Assert.Contains("value=\"MidaRen留言板\"", browser.Login());
			Assert.EndsWith("/Admin_Main.aspx", browser.Address.AbsolutePath);
		}

		[Fact]
		public void SavedSettingsShowOnThePages()
		{
			browser.Write("张三", "第一条", "一");
			browser.Write("李四", "第二条", "二");
			browser.Login();
			// With TextBox7 set to 1 and two messages, the index shows two pages, the newer
			// message on page 1 and the older on page 2.
			browser.Post("Button1", "TextBox1", "新站名", "TextBox7", "1", "TextBox8", "50", "TextBox9", "欢迎留言");
			// The title checked below is the admin's, so this post from a page without a session
			// must not overwrite it.
			browser.Stranger().Post("Button1", "TextBox1", "冒名站名");

			string index = browser.Get("index.aspx");
			// The text is cut before the sidebar, whose lists of titles could otherwise satisfy or
			// break the checks on the main list.
			index = index.Substring(0, index.IndexOf("最新回复"));
			Assert.Contains("<title>新站名</title>", index);
			Assert.Contains("一共是2页", index);
			Assert.Contains("第二条", index);
			Assert.DoesNotContain("第一条", index);
			Assert.Contains("第一条", browser.Get("index.aspx?Page=2"));
			string write = browser.Get("Write.aspx");
			Assert.Contains(">欢迎留言<", write);
			Assert.Contains(">50<", write);
		}

		[Theory]
		[InlineData("TextBox5", "other", "两次输入的密码不一样！")]
		[InlineData("TextBox7", "ten", "请输入数字")]
		[InlineData("TextBox7", "0", "请输入大于0的数字")]
		public void SettingsThatBreakTheRulesAreNotSaved(string field, string value, string alert)
		{
			browser.Login();
			Assert.Contains("alert('" + alert + "')", browser.Post("Button1", "TextBox1", "新站名", field, value));
			// The site name sent with the bad field is absent from the title, so the whole post is
			// refused, not just the faulty field.
			Assert.Contains("<title>MidaRen留言板</title>", browser.Get("index.aspx"));
		}

		[Fact]
		public void SavedVisitCountSurvivesARestart()
		{
			browser.Login();
			// The upper bound lets the count grow past 500 with the requests made since the save,
			// while proving the saved value came back after the restart.
			browser.Post("Button1", "TextBox11", "500");
			site.Stop();
			site.Start();
			browser.Login();
			// The regex expects the value attribute before the name attribute, as the settings
			// page renders it.
			Assert.InRange(int.Parse(Regex.Match(browser.Html, "value=\"(\\d+)\" name=\"TextBox11\"").Groups[1].Value), 500, 510);
		}

		[Fact]
		public void MessageWaitsForApprovalThenIsDeleted()
		{
			browser.Login();
			// After this setting, a new message stays off the public index until it is approved.
			browser.Post("Button1", "RadioButtonList2", "0");
			browser.Write("张三", "待审核", "内容");
			Assert.DoesNotContain("待审核", browser.Get("index.aspx"));
			Assert.Contains("待审核", browser.Get("Admin_Index.aspx"));
			// Names gives the posted name of Button1 in each row, so index 0 is the first row's
			// approve button, pressed here without a session.
			browser.Stranger().Post(browser.Names("Button1")[0]);
			Assert.DoesNotContain("待审核", browser.Get("index.aspx"));
			// The last page was the index, so the admin list is reloaded before a Stranger copies
			// it and Names reads it.
			browser.Get("Admin_Index.aspx");
			browser.Stranger().Post(browser.Names("Button2")[0]);
			Assert.Contains("待审核", browser.Get("Admin_Index.aspx"));

			browser.Post(browser.Names("Button1")[0]);
			Assert.Contains("待审核", browser.Get("index.aspx"));

			browser.Get("Admin_Index.aspx");
			// The delete leaves the message neither in the returned admin list nor on the index.
			Assert.DoesNotContain("待审核", browser.Post(browser.Names("Button2")[0]));
			Assert.DoesNotContain("待审核", browser.Get("index.aspx"));
		}

		[Fact]
		public void ReplyShowsUnderTheMessage()
		{
			browser.Write("张三", "提问", "内容");
			browser.Login();
			browser.Get("Reply.aspx?ID=1");
			// A reply of only a space counts as empty.
			Assert.Contains("alert('回复不能为空！')", browser.Post("Button1", "Summary", " "));
			browser.Post("Button1", "Summary", "已经收到");
			browser.Stranger().Post("Button1", "Summary", "冒名回复");

			string index = browser.Get("index.aspx");
			Assert.True(index.IndexOf("提问") < index.IndexOf("已经收到"));
			Assert.DoesNotContain("冒名回复", index);
		}

		[Fact]
		public void EditChangesTitleAndText()
		{
			browser.Write("张三", "旧标题", "旧内容");
			browser.Login();
			browser.Get("Admin_edit.aspx?ID=1");
			browser.Stranger().Post("Button1", "TextBox1", "冒名标题", "Summary", "冒名内容");
			Assert.Contains("旧标题", browser.Get("index.aspx"));
			// The index fetch replaced the page, so the edit form is reloaded before the admin
			// posts it.
			browser.Get("Admin_edit.aspx?ID=1");
			browser.Post("Button1", "TextBox1", "新标题", "Summary", "新内容");

			string index = browser.Get("index.aspx");
			Assert.Contains("新标题", index);
			Assert.Contains("新内容", index);
			// No trace of the old title or old text remains, so both were replaced.
			Assert.DoesNotContain("旧", index);
		}

		[Fact]
		public void AnnouncementHeadsTheAdminListOnly()
		{
			browser.Write("张三", "普通留言", "内容");
			browser.Login();
			browser.Get("Admin_bulletin.aspx");
			Assert.Contains("alert('标题不能为空')", browser.Post("Button1", "Summary", "公告内容"));
			browser.Stranger().Post("Button1", "TextBox2", "冒名公告", "Summary", "公告内容");
			// A saved announcement redirects to the admin list, where it sits above ordinary
			// messages with its label.
			string list = browser.Post("Button1", "TextBox2", "公告标题", "Summary", "公告内容");

			Assert.EndsWith("/Admin_Index.aspx", browser.Address.AbsolutePath);
			Assert.True(list.IndexOf("公告标题") < list.IndexOf("普通留言"));
			Assert.Contains("管理员公告", list);
			Assert.DoesNotContain("冒名公告", list);
			// The announcement body never reaches the public index.
			Assert.DoesNotContain("公告内容", browser.Get("index.aspx"));
		}
	}
}
