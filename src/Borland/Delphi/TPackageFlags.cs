/*
 * Byte bitmask set of TPackageFlag, where ordinal n is bit 1<<n, so pf_DesignOnly with pf_RunOnly
 * gives 6.
 */
using System;

namespace Borland.Delphi
{
	[TSetElementType (typeof (TPackageFlag))]
	[Flags]
	[Serializable]
	public enum TPackageFlags : byte
	{
		pf_NeverBuild = 1,
		pf_DesignOnly = 2,
		pf_RunOnly = 4,
		pfDuplicateEnable = 8
	}
}
