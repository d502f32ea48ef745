using Borland.Delphi;
using Global.Units;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Borland.Delphi.Units;

namespace Welcom.Units
{
	public sealed class Welcom
	{
		public static void Initialization()
		{
		}

		/// <summary>
		/// The runtime System unit is initialized before Initialization runs.
		/// </summary>
		static Welcom()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		private static class UnitTypes
		{
			/// <summary>
			/// Only references Welcom.TWebForm2; ErrorPage has its own TWebForm2.
			/// </summary>
			private static TWebForm2 TWebForm2;
		}
	}
}
