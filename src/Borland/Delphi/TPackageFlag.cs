/*
 * Ordinals 0 to 3 of four package options; each one's TPackageFlags bit is 1 shifted left by this
 * ordinal.
 */
namespace Borland.Delphi
{
	public enum TPackageFlag : byte
	{
		pf_NeverBuild = 0,
		pf_DesignOnly = 1,
		pf_RunOnly = 2,
		pfDuplicateEnable = 3
	}
}
