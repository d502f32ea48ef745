using System;

namespace Borland.Delphi
{
	/// <summary>
	/// The kind of method, as a code, that a static helper stands for.
	/// </summary>
	public sealed class TMethod : Attribute
	{
		public readonly uint Kind;

		public TMethod (uint AKind)
		{
			Kind = AKind;
		}
	}
}
