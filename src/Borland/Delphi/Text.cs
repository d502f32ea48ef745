using System.IO;

namespace Borland.Delphi
{
	/// <summary>
	/// A text file: Mode is 55216 when closed, 55217 for reading, 55218 for rewrite and 55219
	/// for append.
	/// </summary>
	public class Text
	{
		public ushort Mode;

		public string Filename;

		public TextReader Reader;

		public TextWriter Writer;
	}
}
