using Borland.Delphi;
using Global.Units;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Borland.Delphi.Units;

namespace UserControlLogin.Units
{
	public sealed class UserControlLogin
	{
		public static void Initialization()
		{
		}

		/// <summary>
		/// Same pattern as the other units: runtime unit first, then the empty Initialization hook.
		/// </summary>
		static UserControlLogin()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		private static class UnitTypes
		{
			/// <summary>
			/// References TWebUserControl1 from this unit; nothing reads the field.
			/// </summary>
			private static TWebUserControl1 TWebUserControl1;
		}
	}
}
