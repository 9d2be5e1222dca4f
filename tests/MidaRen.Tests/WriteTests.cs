/*
 * Posts messages through the Write page and checks the list returned after each save, including
 * rules that refuse a post.
 */
using Xunit;

namespace MidaRen.Tests
{
	[Collection("site")]
	public class WriteTests
	{
		private readonly Browser browser;

		public WriteTests(Site site)
		{
			site.Reset();
			browser = new Browser(site);
		}

		[Fact]
		public void PostedMessagesAreListedNewestFirst()
		{
			// Optional homepage, email and TextBox4 fields, plus bold markup in the body, which
			// the list keeps as HTML.
			browser.Write("张三", "第一条", "<b>你好</b>", "TextBox2", "http://example.com", "TextBox3", "zs@example.com", "TextBox4", "12345");
			string html = browser.Write("李四", "第二条", "再见");

			Assert.Contains("一共2条留言", html);
			Assert.True(html.IndexOf("第二条") < html.IndexOf("第一条"));
			Assert.Contains("张三", html);
			Assert.Contains("<b>你好</b>", html);
			Assert.Contains("href=\"http://example.com\"", html);
			Assert.Contains("href=\"mailto:zs@example.com\"", html);
			Assert.Contains(">12345<", html);

			// The title's markup is removed and a javascript: homepage is not made a link.
			html = browser.Write("王五", "<i>第三条</i>", "三", "TextBox2", "javascript:alert(1)");
			Assert.DoesNotContain("<i>", html);
			Assert.DoesNotContain("href=\"javascript:alert", html);
		}

		[Theory]
		[InlineData("", 10, "对不起，您的用户名不能为空！")]
		[InlineData("张三", 1000, "对不起，您输入的字数太多！")]
		public void WriteRefusesAMessageThatBreaksItsRules(string name, int length, string alert)
		{
			Assert.Contains("alert('" + alert + "')", browser.Write(name, "标题", new string('字', length)));
			// A refused post saves nothing, so the index still counts zero messages.
			Assert.Contains("一共0条留言", browser.Get("index.aspx"));
		}
	}
}
