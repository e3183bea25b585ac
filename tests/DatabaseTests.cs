/*
 * Drives the main form's pattern menu to check its layout, the loading of a record into the
 * pattern and text boxes, switching to another database file, and the fall-back when the
 * configured file cannot be read. Each test reads the menu through OpenMenu, which returns the
 * entry texts and collects messages into the list it is given.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace RegexTester.Tests
{
	public class DatabaseTests : FormTest
	{
		[Test]
		public void MenuListsTheCommandsThenEveryRecordName()
		{
			Raise((Control)Field(this.main, "btnSelectRegexString"), "OnMouseUp", Mouse(MouseButtons.Right));
			// A right mouse-up on the button by itself does not fill RegexMenu.
			Assert.AreEqual(0, ((ContextMenu)Field(this.main, "RegexMenu")).MenuItems.Count);

			// The menu holds three commands, a separator, then the record names in stored order.
			CollectionAssert.AreEqual(new string[] {"<-选择数据库->", "添加到数据库", "维护数据库", "-", "Email", "Date", "IP"},
				OpenMenu(this.main, new ArrayList()));
		}

		[Test]
		public void PickingARecordLoadsItsPatternAndSampleText()
		{
			OpenMenu(this.main, new ArrayList());
			Pick("Date");
			Assert.AreEqual(@"(?<y>\d{4})-(?<m>\d{1,2})-(?<d>\d{1,2})", FieldText("txtRegexString"));
			Assert.AreEqual("2004-05-01 至 2004-10-1", FieldText("txtSourceText"));
		}

		[Test]
		public void ChoosingAnotherDatabaseListsItsRecordsAndKeepsItForTheNextStart()
		{
			string other = Path.GetFullPath("other.mdb");
			// A copy of RegexDB.mdb with one extra record lets the menu show which file is open.
			File.Copy("RegexDB.mdb", other, true);
			new DataBase(other).AddRecord("Other", "o", "", "o");

			OpenMenu(this.main, new ArrayList());
			Run(delegate { Pick("<-选择数据库->"); }, delegate(Form dialog)
			{
				foreach(Control c in dialog.Controls)
				{
					if(c.GetType() == typeof(ComboBox) && c.Text == "")
						c.Text = other;
				}
				foreach(Control c in dialog.Controls)
				{
					if(c is Button && c.Text == "Open")
						((Button)c).PerformClick();
				}
			}, null);

			Assert.AreEqual("正则表达式测试器-" + other, this.main.Text);
			Assert.AreEqual(other, File.ReadAllLines(Path.Combine(Application.StartupPath, "config.ini"))[0]);
			CollectionAssert.Contains(OpenMenu(this.main, new ArrayList()), "Other");
			// A new main form reads config.ini and starts on the same file, so the choice
			// persists.
			StringAssert.StartsWith("正则表达式测试器-" + other, new frmRegexTester().Text);
		}

		[Test]
		public void AnUnreadableDatabaseFallsBackToRegexDB()
		{
			File.WriteAllText("bad.mdb", "not a database");
			// A missing file and a file that is not a database must behave alike.
			foreach(string path in new string[] {"missing.mdb", "bad.mdb"})
			{
				WriteConfig(path);
				frmRegexTester form = new frmRegexTester();
				ArrayList messages = new ArrayList();
				// The first read fails: it shows no entries and one message, and it resets both
				// the title and config.ini to RegexDB.mdb.
				CollectionAssert.IsEmpty(OpenMenu(form, messages));
				CollectionAssert.AreEqual(new string[] {"提示:无法读取当前数据库,请检查数据库是否正确.系统将还原到初始数据库"}, messages);
				Assert.AreEqual("正则表达式测试器-RegexDB.mdb", form.Text);
				Assert.AreEqual("RegexDB.mdb", File.ReadAllLines(Path.Combine(Application.StartupPath, "config.ini"))[0]);
				// The seven entries are the four command lines and the three records of
				// RegexDB.mdb, as in the first test.
				Assert.AreEqual(7, OpenMenu(form, messages).Count);
			}
		}
	}
}
