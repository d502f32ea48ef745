using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Base of every class reference: the type it describes and the parent's class reference,
	/// null at the root.
	/// </summary>
	public class TClass
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;

		protected internal TClass FClassParent;
	}
}
