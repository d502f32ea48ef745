/*
 * Byte-backed choice between two line break styles, tlbsLF as 0 and tlbsCRLF as 1.
 */
namespace Borland.Delphi
{
	public enum TTextLineBreakStyle : byte
	{
		tlbsLF = 0,
		tlbsCRLF = 1
	}
}
