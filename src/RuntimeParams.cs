namespace RegexTester
{
	/// <summary>
	/// RuntimeParams 的摘要说明。
	/// </summary>
	public class RuntimeParams
	{
		/// <summary>
		/// Static, so one value is shared by every form in the process. It starts false.
		/// </summary>
		public static bool Refresh = false;
		public RuntimeParams()
		{
		}
	}
}
