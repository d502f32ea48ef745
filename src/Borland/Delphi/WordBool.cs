/*
 * Short-backed boolean where MaxValue is -1, all sixteen bits set, and MinValue is zero.
 */
namespace Borland.Delphi
{
	[TSubrange]
	[TInt32Subrange (-2147483648, 2147483647, typeof (WordBool))]
	public enum WordBool : short
	{
		MinValue = 0,
		MaxValue = -1
	}
}
