using System;

namespace Borland.Delphi
{
	/// <summary>
	/// The declared type that a parameter or return value stands for.
	/// </summary>
	public sealed class TAliasType : Attribute
	{
		public readonly Type AliasType;

		public TAliasType (Type AAliasType)
		{
			AliasType = AAliasType;
		}
	}
}
