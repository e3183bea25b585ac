using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

namespace RegexTester.Tests
{
	/// <summary>
	/// Runs every test of this assembly on this one thread, prints each failure and closes with
	/// "N passed, N failed"; the exit code is the number failed.
	/// </summary>
	public class Program
	{
		[STAThread]
		static int Main()
		{
			// The program's own folder, where it keeps config.ini and RegexDB.mdb, as when started from there.
			Environment.CurrentDirectory = Application.StartupPath;
			Dictionary<string, object> settings = new Dictionary<string, object>();
			settings[FrameworkPackageSettings.RunOnMainThread] = true;
			NUnitTestAssemblyRunner runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
			runner.Load(typeof(Program).Assembly, settings);
			ITestResult result = null;
			// Inside a message loop, as in the program, so that timers tick while a menu or a dialog is open.
			Timer start = new Timer();
			start.Tick += delegate
			{
				start.Stop();
				result = runner.Run(TestListener.NULL, TestFilter.Empty);
				Application.ExitThread();
			};
			start.Start();
			Application.Run();
			PrintFailures(result);
			Console.WriteLine(result.PassCount + " passed, " + result.FailCount + " failed");
			return result.FailCount;
		}

		static void PrintFailures(ITestResult result)
		{
			if(result.HasChildren)
			{
				foreach(ITestResult child in result.Children)
				{
					PrintFailures(child);
				}
			}
			else if(result.ResultState.Status != TestStatus.Passed)
			{
				Console.WriteLine(result.ResultState + " " + result.FullName + ": " + result.Message + "\n" + result.StackTrace);
			}
		}
	}
}
