/*
 * Groups the working state of one parse: three ints, the input string, a digit and two doubles,
 * with field order left to the runtime.
 */
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
	[StructLayout (LayoutKind.Auto)]
	internal struct ValParseState
	{
		public int I;

		public int Len;

		public int K;

		public double LDouble;

		public string S;

		public int Digit;

		public double LResult;
	}
}
