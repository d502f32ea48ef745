using System;

namespace Borland.Delphi
{
	/// <summary>
	/// The element type of a set type.
	/// </summary>
	public sealed class TSetElementType : Attribute
	{
		public readonly Type ElementType;

		public TSetElementType (Type AElementType)
		{
			ElementType = AElementType;
		}
	}
}
