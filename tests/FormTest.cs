using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace RegexTester.Tests
{
	public delegate void Answer(Form dialog);

	/// <summary>
	/// Starts the main form as the program does, on a fresh copy of RegexDB.mdb named in
	/// config.ini, and drives the forms through their own controls and events.
	/// </summary>
	public class FormTest
	{
		protected frmRegexTester main;

		[SetUp]
		public void StartMain()
		{
			File.Copy("RegexDB.mdb", "work.mdb", true);
			WriteConfig("work.mdb");
			CollectionAssert.IsEmpty(Run(delegate { this.main = new frmRegexTester(); }, null, null));
			this.main.Show();
		}

		[TearDown]
		public void CloseForms()
		{
			foreach(Form f in new ArrayList(Application.OpenForms))
			{
				f.Dispose();
			}
		}

		protected static void WriteConfig(string line)
		{
			File.WriteAllText(Path.Combine(Application.StartupPath, "config.ini"), line + "\n");
		}

		protected static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Raises an event of a control, such as MouseUp, through its protected On method.
		/// </summary>
		protected static void Raise(Control c, string onMethod, EventArgs e)
		{
			c.GetType().GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] {e});
		}

		protected static MouseEventArgs Mouse(MouseButtons button)
		{
			return new MouseEventArgs(button, 1, 2, 2, 0);
		}

		/// <summary>
		/// Runs action while a timer hands each modal form that opens to answer (null closes it)
		/// and hides the context menu, which Mono shows modally. Returns "title:message" of each
		/// modal form.
		/// </summary>
		protected static ArrayList Run(ThreadStart action, Answer answer, ContextMenu menu)
		{
			ArrayList seen = new ArrayList();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				if(menu != null)
				{
					typeof(ContextMenu).GetMethod("Hide", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
				}
				foreach(Form f in new ArrayList(Application.OpenForms))
				{
					if(!f.Modal || seen.Contains(f))
						continue;
					seen.Add(f);
					if(answer != null)
						answer(f);
					else
						f.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			ArrayList texts = new ArrayList();
			foreach(Form f in seen)
			{
				FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				texts.Add(f.Text + ":" + (message == null ? "" : message.GetValue(f)));
			}
			return texts;
		}

		/// <summary>
		/// Releases the left button on the picture button, as a click does, and returns the
		/// captions of the menu it showed, with the messages shown on the way.
		/// </summary>
		protected ArrayList OpenMenu(frmRegexTester form, ArrayList messages)
		{
			ContextMenu menu = (ContextMenu)Field(form, "RegexMenu");
			menu.MenuItems.Clear();
			messages.AddRange(Run(delegate { Raise((Control)Field(form, "btnSelectRegexString"), "OnMouseUp", Mouse(MouseButtons.Left)); }, null, menu));
			ArrayList captions = new ArrayList();
			foreach(MenuItem item in menu.MenuItems)
			{
				captions.Add(item.Text);
			}
			return captions;
		}

		protected void Pick(string caption)
		{
			foreach(MenuItem item in ((ContextMenu)Field(this.main, "RegexMenu")).MenuItems)
			{
				if(item.Text == caption)
					item.PerformClick();
			}
		}

		protected string FieldText(string name)
		{
			return ((RichTextBox)Field(this.main, name)).Text;
		}

		protected static Form Open(Type type)
		{
			foreach(Form f in Application.OpenForms)
			{
				if(f.GetType() == type)
					return f;
			}
			return null;
		}
	}
}
