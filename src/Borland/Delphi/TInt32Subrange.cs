using System;

namespace Borland.Delphi
{
	/// <summary>
	/// The bounds of a subrange and the type that holds it.
	/// </summary>
	public sealed class TInt32Subrange : Attribute
	{
		public readonly int MinValue;

		public readonly int MaxValue;

		public readonly Type BaseType;

		public TInt32Subrange (int AMinValue, int AMaxValue, Type ABaseType)
		{
			MinValue = AMinValue;
			MaxValue = AMaxValue;
			BaseType = ABaseType;
		}
	}
}
