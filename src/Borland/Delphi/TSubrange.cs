using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Marks a type as a subrange of an ordinal type.
	/// </summary>
	public sealed class TSubrange : Attribute
	{
	}
}
