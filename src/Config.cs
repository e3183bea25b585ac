namespace RegexTester
{
	/// <summary>
	/// Config 的摘要说明。
	/// </summary>
	public class Config
	{
		/// <summary>
		/// Static, so one database path is shared by every form in the process. The main form
		/// reads it from the first line of config.ini.
		/// </summary>
		public static string DBName;
		public Config()
		{
		}
	}
}
