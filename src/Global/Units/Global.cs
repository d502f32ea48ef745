/*
 * Unit class whose static constructor initializes the runtime System unit first, then calls the
 * empty Initialization hook.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Global.Units
{
	public sealed class Global
	{
		public static void Initialization()
		{
		}

		static Global()
		{
			// An initializer that has already run is not repeated.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		private static class UnitTypes
		{
			private static TGlobal TGlobal;
		}
	}
}
