namespace Borland.Delphi.Units
{
	/// <summary>
	/// The runtime unit; every unit and type forces its class constructor first.
	/// </summary>
	public sealed class System
	{
		public static global::System.Text.Encoding AnsiEncoding;

		static System ()
		{
			AnsiEncoding = global::System.Text.Encoding.Default;
		}
	}
}
