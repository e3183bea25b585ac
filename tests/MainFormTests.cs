/*
 * Checks the main form end to end: start-up from config.ini, and the lines btnGo writes to
 * lstResult for numbered and named groups. It also covers which RegexOptions a run uses, the error
 * for a bad pattern, the timing Report, the clear menu item, and the About and exit buttons. Go
 * sets both rich text boxes and clicks btnGo inside Run, returning the messages Run collected.
 * Results copies the list box lines.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace RegexTester.Tests
{
	public class MainFormTests : FormTest
	{
		private ArrayList Go(string pattern, string text)
		{
			((RichTextBox)Field(this.main, "txtRegexString")).Text = pattern;
			((RichTextBox)Field(this.main, "txtSourceText")).Text = text;
			return Run(delegate { ((Button)Field(this.main, "btnGo")).PerformClick(); }, null, null);
		}

		private ArrayList Results()
		{
			// The items are copied, so a later run that clears lstResult does not change a list
			// already taken.
			return new ArrayList(((ListBox)Field(this.main, "lstResult")).Items);
		}

		[Test]
		public void StartOpensDatabaseFromConfigIniOrSaysItIsMissing()
		{
			// Start-up opens the database named in config.ini and puts its name in the title after
			// a dash.
			StringAssert.StartsWith("正则表达式测试器-work.mdb", this.main.Text);
			Assert.IsTrue(this.main.Visible);

			File.Delete(Path.Combine(Application.StartupPath, "config.ini"));
			frmRegexTester second = null;
			// Without config.ini the constructor shows exactly one message, yet the form is still
			// built and can be shown.
			ArrayList messages = Run(delegate { second = new frmRegexTester(); }, null, null);
			CollectionAssert.AreEqual(new string[] {"提示:打开配置文件失败"}, messages);
			second.Show();
			Assert.IsTrue(second.Visible);
		}

		[Test]
		public void GoListsEveryNumberedGroupWithoutNamedGroups()
		{
			// Each match gives a header, a separator, a position line for the whole match and one
			// for each group, then a separator. In "a 10-20 b 3-4", 10-20 starts at index 2 with
			// 20 at 5, and 3-4 starts at 10 with 4 at 12.
			Go(@"(\d+)-(\d+)", "a 10-20 b 3-4");
			CollectionAssert.AreEqual(new string[] {
				"结果:", "-------------------------------",
				"位置 2 : \r10-20", "位置 2 : \r10", "位置 5 : \r20",
				"-------------------------------",
				"结果:", "-------------------------------",
				"位置 10 : \r3-4", "位置 10 : \r3", "位置 12 : \r4",
				"-------------------------------"}, Results());
		}

		[Test]
		public void GoListsOnlyNamedGroupsByName()
		{
			// When a named group is present, only named groups are listed, each with its name and
			// index: 2004 at 3 and 01 at 11 in "on 2004-05-01". The unnamed (\d+) is left out.
			Go(@"(?<y>\d{4})-(\d+)-(?<d>\d+)", "on 2004-05-01");
			CollectionAssert.AreEqual(new string[] {
				"结果:", "-------------------------------",
				"组 y(位置3) : \r2004", "组 d(位置11) : \r01",
				"-------------------------------"}, Results());
		}

		[Test]
		public void GoAppliesOnlyTheOptionsCheckedForThisRun()
		{
			CheckBox ignoreCase = (CheckBox)Field(this.main, "chkIgnoreCase");
			CheckBox compiled = (CheckBox)Field(this.main, "chkCompiled");
			ignoreCase.Checked = true;
			compiled.Checked = true;
			// Ignoring case, "ab AB" has two matches of four lines each, which makes 8 lines.
			// Case-sensitive, only the first matches, which makes 4 lines.
			Go("ab", "ab AB");
			Assert.AreEqual(RegexOptions.IgnoreCase | RegexOptions.Compiled, Field(this.main, "Options"));
			Assert.AreEqual(8, Results().Count);

			ignoreCase.Checked = false;
			compiled.Checked = false;
			Go("ab", "ab AB");
			// Options is rebuilt for each run, so unchecking both boxes gives None instead of
			// keeping the earlier flags.
			Assert.AreEqual(RegexOptions.None, Field(this.main, "Options"));
			Assert.AreEqual(4, Results().Count);
		}

		[Test]
		public void GoShowsTheErrorOfABadPatternAndStillReports()
		{
			// An unclosed group yields one message that quotes the pattern. No lines are listed,
			// but the report still opens.
			ArrayList messages = Go("(a", "a");
			Assert.AreEqual(1, messages.Count);
			StringAssert.Contains("(a", (string)messages[0]);
			CollectionAssert.IsEmpty(Results());
			Assert.IsNotNull(Open(typeof(Report)));
		}

		[Test]
		public void ReportListsTheTimedStepsAndClosesOnOK()
		{
			Go("(?<x>a)", "aa");
			Report report = (Report)Open(typeof(Report));
			ArrayList lines = new ArrayList();
			foreach(ListViewItem item in ((ListView)Field(report, "lstReport")).Items)
			{
				lines.Add(item.Text);
			}
			Assert.AreEqual(6, lines.Count);
			Assert.AreEqual("开始分析正则表达式\n\r", lines[0]);
			StringAssert.IsMatch(@"^用去\d+毫秒:组名:x", (string)lines[1]);
			StringAssert.IsMatch(@"^用去\d+毫秒:初始化正则表达式", (string)lines[3]);
			StringAssert.IsMatch(@"^用去\d+毫秒:完成匹配检索,检索到2个结果", (string)lines[4]);
			Assert.AreEqual("完成\n\r", lines[5]);

			((Button)Field(report, "btnOK")).PerformClick();
			Assert.IsTrue(report.IsDisposed);
		}

		[Test]
		public void ClearEmptiesOnlyTheControlLastRightClicked()
		{
			Go("a", "a");
			RichTextBox pattern = (RichTextBox)Field(this.main, "txtRegexString");
			RichTextBox text = (RichTextBox)Field(this.main, "txtSourceText");
			MenuItem clear = (MenuItem)Field(this.main, "meuReset");

			// Before any right-click the clear item changes nothing, and a left mouse-up does not
			// make a box its target.
			clear.PerformClick();
			Raise(text, "OnMouseUp", Mouse(MouseButtons.Left));
			clear.PerformClick();
			Assert.AreEqual("a", pattern.Text);
			Assert.AreEqual("a", text.Text);

			// A right mouse-up picks the target: only the source text is emptied, and the 4 result
			// lines of "a" on "a" stay.
			Raise(text, "OnMouseUp", Mouse(MouseButtons.Right));
			clear.PerformClick();
			Assert.AreEqual("a", pattern.Text);
			Assert.AreEqual("", text.Text);
			Assert.AreEqual(4, Results().Count);

			// Right-clicking the result list makes the same item empty the list instead, leaving
			// the pattern alone.
			Raise((Control)Field(this.main, "lstResult"), "OnMouseUp", Mouse(MouseButtons.Right));
			clear.PerformClick();
			Assert.AreEqual("a", pattern.Text);
			CollectionAssert.IsEmpty(Results());

			Raise(pattern, "OnMouseUp", Mouse(MouseButtons.Right));
			clear.PerformClick();
			Assert.AreEqual("", pattern.Text);
		}

		[Test]
		public void AboutClosesOnOKAndExitEndsTheProgram()
		{
			ArrayList messages = Run(delegate { ((Button)Field(this.main, "btnAbout")).PerformClick(); },
				delegate(Form about) { ((Button)Field(about, "btnOK")).PerformClick(); }, null);
			// Run closes the About form by clicking its btnOK through the second delegate; the
			// About button produces exactly one message.
			CollectionAssert.AreEqual(new string[] {"关于:"}, messages);

			((Button)Field(this.main, "btnExit")).PerformClick();
			// btnExit disposes the main form.
			Assert.IsTrue(this.main.IsDisposed);
		}
	}
}
