using Borland.Delphi;
using Global.Units;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Borland.Delphi.Units;

namespace ErrorPage.Units
{
	public sealed class ErrorPage
	{
		public static void Initialization()
		{
		}

		/// <summary>
		/// Same initialization order as Welcom: runtime unit, then the empty Initialization hook.
		/// </summary>
		static ErrorPage()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		private static class UnitTypes
		{
			private static TWebForm2 TWebForm2;
		}
	}
}
