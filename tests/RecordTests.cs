/*
 * Checks saving, editing and deleting pattern records through RecordForm and ManageDB, and checks
 * that the main form's menu follows each change. Save fills the name and pattern, clicks btnSave
 * and expects the form to be disposed. Names reads the first column of ManageDB's list. Select
 * opens ManageDB and selects only the item with the given name, which btnEdit and btnDelete then
 * act on.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NUnit.Framework;

namespace RegexTester.Tests
{
	public class RecordTests : FormTest
	{
		private static void Save(RecordForm rf, string name, string pattern)
		{
			((TextBox)Field(rf, "txtName")).Text = name;
			((TextBox)Field(rf, "txtRegexString")).Text = pattern;
			((Button)Field(rf, "btnSave")).PerformClick();
			Assert.IsTrue(rf.IsDisposed);
		}

		private static ArrayList Names(ManageDB md)
		{
			ArrayList names = new ArrayList();
			foreach(ListViewItem item in ((ListView)Field(md, "lstRecords")).Items)
			{
				names.Add(item.Text);
			}
			return names;
		}

		private static ManageDB Select(string name)
		{
			ManageDB md = (ManageDB)Open(typeof(ManageDB));
			foreach(ListViewItem item in ((ListView)Field(md, "lstRecords")).Items)
			{
				// Every item is set, so any earlier selection is cleared and only the match stays
				// selected.
				item.Selected = item.Text == name;
			}
			return md;
		}

		[Test]
		public void AddSavesTheCurrentPatternUnderAName()
		{
			((RichTextBox)Field(this.main, "txtRegexString")).Text = @"\d{3}-\d{4}";
			((RichTextBox)Field(this.main, "txtSourceText")).Text = "tel 555-1234";
			OpenMenu(this.main, new ArrayList());
			Pick("添加到数据库");
			Save((RecordForm)Open(typeof(RecordForm)), "Phone", @"\d{3}-\d{4}");

			CollectionAssert.Contains(OpenMenu(this.main, new ArrayList()), "Phone");
			((RichTextBox)Field(this.main, "txtRegexString")).Text = "";
			((RichTextBox)Field(this.main, "txtSourceText")).Text = "";
			Pick("Phone");
			Assert.AreEqual(@"\d{3}-\d{4}", FieldText("txtRegexString"));
			// The sample text was never typed into RecordForm, so it came from the main form's
			// source box when the add form opened.
			Assert.AreEqual("tel 555-1234", FieldText("txtSourceText"));
		}

		[Test]
		public void EditUpdatesTheOpenListAndTheMenu()
		{
			OpenMenu(this.main, new ArrayList());
			Pick("维护数据库");
			ManageDB md = Select("Date");
			((Button)Field(md, "btnEdit")).PerformClick();
			RecordForm rf = (RecordForm)Open(typeof(RecordForm));
			Assert.AreEqual("日期 yyyy-mm-dd", ((TextBox)Field(rf, "txtDescription")).Text);
			Save(rf, "Year", @"\d{4}");
			// Saving only sets the flag; ManageDB reloads when it is activated and then clears the
			// flag.
			Assert.IsTrue(RuntimeParams.Refresh);
			Raise(md, "OnActivated", EventArgs.Empty);
			Assert.IsFalse(RuntimeParams.Refresh);
			// The renamed record keeps its place between Email and IP.
			CollectionAssert.AreEqual(new string[] {"Email", "Year", "IP"}, Names(md));

			CollectionAssert.DoesNotContain(OpenMenu(this.main, new ArrayList()), "Date");
			Pick("Year");
			Assert.AreEqual(@"\d{4}", FieldText("txtRegexString"));
			// Only the name and pattern changed, so the old sample text remains.
			Assert.AreEqual("2004-05-01 至 2004-10-1", FieldText("txtSourceText"));
		}

		[Test]
		public void DeleteRemovesTheRecordFromTheListAndTheMenu()
		{
			OpenMenu(this.main, new ArrayList());
			Pick("维护数据库");
			ManageDB md = Select("IP");
			((Button)Field(md, "btnDelete")).PerformClick();
			// The delete reloads the list at once, without waiting for an activation.
			CollectionAssert.AreEqual(new string[] {"Email", "Date"}, Names(md));
			CollectionAssert.AreEqual(new string[] {"<-选择数据库->", "添加到数据库", "维护数据库", "-", "Email", "Date"},
				OpenMenu(this.main, new ArrayList()));
		}
	}
}
