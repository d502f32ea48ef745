using Borland.Delphi;
using Global.Units;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Borland.Delphi.Units;

namespace WebForm1.Units
{
	public sealed class WebForm1
	{
		public static void Initialization()
		{
		}

		/// <summary>
		/// Runs the runtime unit's initializer before Initialization, the same order every page unit uses.
		/// </summary>
		static WebForm1()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		private static class UnitTypes
		{
			/// <summary>
			/// Typed field that only references TWebForm1 from this unit.
			/// </summary>
			private static TWebForm1 TWebForm1;
		}
	}
}
