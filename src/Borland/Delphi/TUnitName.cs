using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Names the unit that declares a type.
	/// </summary>
	public sealed class TUnitName : Attribute
	{
		public readonly string UnitName;

		public TUnitName (string AUnitName)
		{
			UnitName = AUnitName;
		}
	}
}
