/*
 * Sbyte-backed boolean where MaxValue is -1, every bit set, and MinValue is zero.
 */
namespace Borland.Delphi
{
	[TSubrange]
	[TInt32Subrange (-2147483648, 2147483647, typeof (ByteBool))]
	public enum ByteBool : sbyte
	{
		MinValue = 0,
		MaxValue = -1
	}
}
